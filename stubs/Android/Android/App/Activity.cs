// Stand-in for android.app.Activity: lifecycle methods the host calls, and results handed back by the host.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public partial class Activity : Context
    {
        public virtual Android.Content.PM.ScreenOrientation RequestedOrientation { get; set; }

        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;

        /// <summary>True once the activity has finished (Back with nothing left to show).</summary>
        public bool IsFinishing { get; private set; }

        // As on Android, the base lifecycle methods tell the application's lifecycle callbacks.
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
            Application.Current?.ForEachCallback(c => c.OnActivityCreated(this, savedInstanceState));
        }

        protected virtual void OnStart()
        {
            Application.Current?.ForEachCallback(c => c.OnActivityStarted(this));
        }

        protected virtual void OnResume()
        {
            Application.Current?.ForEachCallback(c => c.OnActivityResumed(this));
        }

        protected virtual void OnPause()
        {
            Application.Current?.ForEachCallback(c => c.OnActivityPaused(this));
        }

        protected virtual void OnStop()
        {
            Application.Current?.ForEachCallback(c => c.OnActivityStopped(this));
        }

        protected virtual void OnDestroy()
        {
            Application.Current?.ForEachCallback(c => c.OnActivityDestroyed(this));
        }

        public virtual bool OnKeyDown([GeneratedEnum] Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            // Back calls OnBackPressed on key down here. Android only starts tracking on key down
            // and calls onBackPressed on key up.
            if (keyCode == Android.Views.Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        /// <summary>Passes a key-down on to OnKeyDown, as Android's default dispatch does.</summary>
        public virtual bool DispatchKeyEvent(Android.Views.KeyEvent e)
        {
            return e.Action == Android.Views.KeyEventActions.Down && OnKeyDown(e.KeyCode, e);
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
        }

        public virtual void SetTheme(int resid)
        {
        }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        /// <summary>Hands the intent to the host, which answers later through OnActivityResult.</summary>
        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            Host.StartActivityForResult(this, intent, requestCode);
        }

        internal void DispatchActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        public virtual void Finish()
        {
            // This only sets IsFinishing. Android also ends the activity and goes on to onDestroy.
            IsFinishing = true;
        }

        internal void Dispatch(string step, Bundle bundle = null)
        {
            switch (step)
            {
                case nameof(OnCreate): OnCreate(bundle); break;
                case nameof(OnStart): OnStart(); break;
                case nameof(OnResume): OnResume(); break;
                case nameof(OnPause): OnPause(); break;
                case nameof(OnStop): OnStop(); break;
                case nameof(OnDestroy): OnDestroy(); break;
            }
        }
    }
}
