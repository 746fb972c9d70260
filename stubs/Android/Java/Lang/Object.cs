// Stand-in for Mono.Android's Java.Lang.Object: a managed peer identified by a handle of the Java VM
// stand-in (Java.Interop.JniEnvironment). A host stand-in object that no Java class stands behind is
// its own Java object.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        private IntPtr m_Handle;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                // A plain host object is its own Java object; a binding peer gets its handle from Java.
                if (m_Handle == IntPtr.Zero && ReferenceEquals(JniPeerMembers, _members))
                {
                    m_Handle = JniEnvironment.NewSelfRef(this);
                }

                return m_Handle;
            }
        }

        public JniObjectReference PeerReference => new JniObjectReference(Handle);

        /// <summary>The Java class of this object.</summary>
        public Class Class => new Class(JNIEnv.GetObjectClass(Handle), JniHandleOwnership.TransferLocalRef);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>Binds this peer to the Java object of the handle.</summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
            {
                return;
            }

            m_Handle = transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewGlobalRef(value) : value;
            JniEnvironment.SetPeer(JniEnvironment.GetJavaObject(m_Handle), this);
        }

        /// <summary>The peer of the Java object of the handle: the same managed object for the same Java object.</summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
            {
                return null;
            }

            return (T)JniEnvironment.GetOrCreatePeer(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        /// <summary>The Java object's toString().</summary>
        public override string ToString()
        {
            object javaObject = m_Handle == IntPtr.Zero ? null : JniEnvironment.GetJavaObject(m_Handle);
            return javaObject == null || ReferenceEquals(javaObject, this) ? base.ToString() : javaObject.ToString();
        }

        ~Object()
        {
            ReleaseHandle();
        }

        public void Dispose()
        {
            Dispose(true);
            ReleaseHandle();
            GC.SuppressFinalize(this);
        }

        /// <summary>Deletes this peer's reference; the Java object lives on while Java holds it.</summary>
        private void ReleaseHandle()
        {
            JniEnvironment.DeleteRef(m_Handle);
            m_Handle = IntPtr.Zero;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
