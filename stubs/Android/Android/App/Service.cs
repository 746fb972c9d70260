// Stand-in for android.app.Service.
using System;
using Android.Runtime;

namespace Android.App
{
    public abstract class Service : Android.Content.Context
    {
        protected Service(IntPtr javaReference, JniHandleOwnership transfer)
        {
            SetHandle(javaReference, transfer);
        }

        public abstract Android.OS.IBinder OnBind(Android.Content.Intent intent);
    }
}
