// Stand-in for Mono.Android's Java.Lang.Throwable (and Exception, RuntimeException): the managed
// peer of a Java exception, thrown on the managed side when a Java call throws.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Throwable", typeof(Throwable));
        private IntPtr m_Handle;

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => m_Handle;

        public JniObjectReference PeerReference => new JniObjectReference(m_Handle);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>The Java exception's message.</summary>
        public override string Message => (m_Handle == IntPtr.Zero ? null : (JniEnvironment.GetJavaObject(m_Handle) as System.Exception)?.Message) ?? base.Message;

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
            {
                return;
            }

            // A transferred local reference is kept as it is here, while Mono.Android makes a
            // global reference and deletes the local one.
            m_Handle = transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewGlobalRef(value) : value;
            JniEnvironment.SetPeer(JniEnvironment.GetJavaObject(m_Handle), this);
        }

        ~Throwable()
        {
            JniEnvironment.DeleteRef(m_Handle);
        }

        public void Dispose()
        {
            Dispose(true);
            JniEnvironment.DeleteRef(m_Handle);
            m_Handle = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public partial class Exception : Throwable
    {
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    [Register("java/lang/RuntimeException", DoNotGenerateAcw = true)]
    public partial class RuntimeException : Exception
    {
        public RuntimeException(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
