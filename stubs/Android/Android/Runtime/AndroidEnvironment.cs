// Stand-in for Mono.Android's Android.Runtime.AndroidEnvironment: nothing on this machine raises Java exceptions.
using System;

namespace Android.Runtime
{
    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }
}
