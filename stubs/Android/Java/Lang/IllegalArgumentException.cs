// Stand-in for java.lang.IllegalArgumentException, and RuntimeException made from its cause.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class RuntimeException
    {
        /// <summary>
        /// The cause is dropped here, while Java keeps it as the cause and takes its text as the
        /// message.
        /// </summary>
        public RuntimeException(Throwable cause) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }
    }
}
