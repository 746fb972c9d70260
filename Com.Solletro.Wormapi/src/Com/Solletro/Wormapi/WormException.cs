/*
 * Exposes the Java class com/solletro/wormapi/WormException to managed code as a subclass of
 * Java.Lang.RuntimeException, so it can be created from C# or wrapped when a Java instance reaches
 * managed code. Each member goes through the shared _members table, which holds the Java class
 * reference and looks up constructors and methods by name and JNI signature. The public
 * constructors first create the Java object and then bind it to this managed peer. Error() calls
 * the Java error() method and wraps its result as WormError, while n_Error and GetErrorHandler let
 * Java reach an override of Error() on a managed subclass.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Solletro.Wormapi
{
    #region Managed Peer
    [global::Android.Runtime.Register("com/solletro/wormapi/WormException", DoNotGenerateAcw = true)]
    public class WormException : global::Java.Lang.RuntimeException
    {
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }




        /// <summary>
        /// ThresholdClass and ThresholdType report the bound Java class and managed type, which the
        /// runtime compares against the actual instance type to tell this class apart from managed
        /// subclasses.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime when wrapping a Java instance that already exists; transfer says
        /// whether this peer takes over the passed reference or leaves it to the caller.
        /// </summary>
        protected WormException(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "(I)V", "")]
        public unsafe WormException(int errorCode) : base(
            global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists and this peer is being
            // attached to it, so creating a second instance is skipped.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(I)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(errorCode);

            // StartCreateInstance allocates the Java object, SetHandle binds it here taking over
            // the local reference, and only then does FinishCreateInstance run the (I)V
            // constructor with errorCode, so the peer is registered before any Java constructor
            // code can call back.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe WormException(string msg) : base(
            global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The Java string is a local reference and the finally block deletes it once the
            // constructor has run, whether or not it threw.
            IntPtr native_msg = JNIEnv.NewString(msg);
            const string __id = "(Ljava/lang/String;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_msg);

                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_msg);
            }
        }

        /// <summary>
        /// Delegate is built on first request and then reused; GetErrorHandler is the connector
        /// named in the Register attribute on Error().
        /// </summary>
        static Delegate cb_error;
        static Delegate GetErrorHandler()
        {
            if (cb_error is null)
                cb_error = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Error);
            return cb_error;
        }

        /// <summary>
        /// Entry point from Java: finds the managed peer for native__this without taking ownership,
        /// calls Error() on it and returns a new local JNI reference to the result.
        /// </summary>
        static IntPtr n_Error(IntPtr jnienv, IntPtr native__this)
        {
            return JNIEnv.ToLocalJniHandle(Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormException>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Error());
        }

        [global::Android.Runtime.Register("error", "()Lcom/solletro/wormapi/WormError;", "GetErrorHandler")]
        public virtual unsafe global::Com.Solletro.Wormapi.WormError Error()
        {
            const string __id = "error.()Lcom/solletro/wormapi/WormError;";

            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // The local reference from the call is handed to GetObject with TransferLocalRef, so
            // the wrapper owns it and releases it later.
            return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormError>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Binds the Java class name to this managed type; method IDs are resolved by keys of the
        /// form name.signature, as in error.()Lcom/solletro/wormapi/WormError;.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/solletro/wormapi/WormException", typeof(WormException));
    }
    #endregion
}
