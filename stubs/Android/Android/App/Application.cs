// Stand-in for android.app.Application: the process-wide application object.
using System;
using Android.Runtime;

namespace Android.App
{
    public partial class Application : Android.Content.Context
    {
        private static Android.Content.Context s_Context;

        public Application()
        {
        }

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
