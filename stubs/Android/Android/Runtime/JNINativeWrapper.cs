// Stand-in for Mono.Android's Android.Runtime.JNINativeWrapper: the delegate is called as it is.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
