// Stand-in for android.app.Application: the process-wide application object.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public partial class Application : Android.Content.Context
    {
        private static Android.Content.Context s_Context;
        private readonly List<IActivityLifecycleCallbacks> m_Callbacks = new List<IActivityLifecycleCallbacks>();

        /// <summary>The running application, once the host has created it.</summary>
        internal static Application Current => s_Context as Application;

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityDestroyed(Activity activity);
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            m_Callbacks.Add(callback);
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            m_Callbacks.Remove(callback);
        }

        internal void ForEachCallback(Action<IActivityLifecycleCallbacks> call)
        {
            foreach (var callback in m_Callbacks.ToArray())
                call(callback);
        }

        public Application()
        {
        }

        /// <summary>
        /// Both arguments are ignored here, whereas Mono.Android binds the instance to that Java
        /// handle.
        /// </summary>
        public Application(IntPtr javaReference, JniHandleOwnership transfer) : base()
        {
        }

        /// <summary>The application context: the running Application, else a plain context.</summary>
        public static Android.Content.Context Context
        {
            get => s_Context ??= new Android.Content.Context();
            internal set => s_Context = value;
        }

        public override Android.Content.Context ApplicationContext => Context;

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }
    }
}
