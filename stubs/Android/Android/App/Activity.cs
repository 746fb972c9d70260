// Stand-in for android.app.Activity: lifecycle methods the host calls, and results handed back by the host.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public partial class Activity : Context
    {
        public virtual Intent Intent { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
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
        }
    }
}
