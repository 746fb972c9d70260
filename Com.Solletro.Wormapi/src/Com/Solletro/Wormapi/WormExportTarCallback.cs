/*
 * Wraps the Java class com/solletro/wormapi/WormExportTarCallback so managed code can create it,
 * call it, or subclass it and have Java call back into the subclass. Each public method forwards
 * to the Java method of the same name and JNI signature through the shared _members table. For
 * each overridable method a cached delegate (cb_*), a Get*Handler factory and an n_* entry point
 * form the route by which Java reaches a managed override. OnNewData carries a byte array across
 * the boundary: it is copied into the callee's side before the call and copied back afterwards, so
 * writes made by either side reach the caller. The swigCMemOwn field and the ownership and Delete
 * methods act on state held by the Java object, not by this wrapper.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Solletro.Wormapi
{
    #region Managed Peer
    [global::Android.Runtime.Register("com/solletro/wormapi/WormExportTarCallback", DoNotGenerateAcw = true)]
    public class WormExportTarCallback : global::Java.Lang.Object, global::Java.IO.ICloseable
    {


        /// <summary>
        /// Reads and writes the Java boolean field swigCMemOwn directly via its JNI signature Z, so
        /// every access is a JNI call and no copy is kept in managed code.
        /// </summary>
        [global::Android.Runtime.Register("swigCMemOwn")]
        protected bool SwigCMemOwn {
            get {
                return _members.InstanceFields.GetBooleanValue("swigCMemOwn.Z", this);
            }
            set {
                _members.InstanceFields.SetValue("swigCMemOwn.Z", this, value);
            }
        }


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
        /// runtime compares with the actual instance type to tell this class apart from managed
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
        /// Used by the runtime when wrapping a Java instance that already exists; transfer decides
        /// whether this peer takes over the passed reference.
        /// </summary>
        protected WormExportTarCallback(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe WormExportTarCallback() : base(
            global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists and this peer is being
            // attached to it, so no second instance is created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";

            // The handle is set before FinishCreateInstance runs the ()V constructor, so Java code
            // in that constructor that calls an overridden method finds this peer.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Runs the Java (JZ)V constructor, passing cPtr as a long and cMemoryOwn as a boolean; the
        /// values go straight to Java and this wrapper keeps neither.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(JZ)V", "")]
        protected unsafe WormExportTarCallback(long cPtr, bool cMemoryOwn) : base(
            global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "(JZ)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(cPtr);
            __args[1] = new JniArgumentValue(cMemoryOwn);

            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        /// <summary>
        /// Each cb_* delegate is created on first request by its Get*Handler and reused after that;
        /// the handler names are the connectors given in the Register attributes below.
        /// </summary>
        static Delegate cb_close;
        static Delegate GetCloseHandler()
        {
            if (cb_close is null)
                cb_close = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Close);
            return cb_close;
        }

        /// <summary>
        /// Entry point from Java: looks up the managed peer for native__this without taking
        /// ownership of the reference and calls its Close(), which may be an override.
        /// </summary>
        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close();
        }

        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close()
        {
            const string __id = "close.()V";

            // Close() implements ICloseable by calling the Java close() method; the Java method
            // decides what is released.
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate cb_delete;
        static Delegate GetDeleteHandler()
        {
            if (cb_delete is null)
                cb_delete = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Delete);
            return cb_delete;
        }

        static void n_Delete(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Delete();
        }

        /// <summary>
        /// Calls the Java delete() method; it does not dispose this managed wrapper or its JNI
        /// handle.
        /// </summary>
        [global::Android.Runtime.Register("delete", "()V", "GetDeleteHandler")]
        public virtual unsafe void Delete()
        {
            const string __id = "delete.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Static call to the Java getCPtr and returns its long result; a null obj is passed as a
        /// null Java reference.
        /// </summary>
        [global::Android.Runtime.Register("getCPtr", "(Lcom/solletro/wormapi/WormExportTarCallback;)J", "")]
        protected static unsafe long GetCPtr(global::Com.Solletro.Wormapi.WormExportTarCallback obj)
        {
            const string __id = "getCPtr.(Lcom/solletro/wormapi/WormExportTarCallback;)J";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
                return _members.StaticMethods.InvokeInt64Method (__id, __args);
            } finally {
                // KeepAlive keeps obj reachable until the Java call returns, so its handle is not
                // released while Java still reads it.
                global::System.GC.KeepAlive (obj);
            }
        }

        static Delegate cb_onNewData_arrayB;
        static Delegate GetOnNewData_arrayBHandler()
        {
            if (cb_onNewData_arrayB is null)
                cb_onNewData_arrayB = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_OnNewData_arrayB);
            return cb_onNewData_arrayB;
        }

        /// <summary>
        /// Entry point from Java for OnNewData: builds a managed copy of the Java byte array, runs
        /// the managed override, then writes the copy back into the Java array so changes made by
        /// the override reach the Java caller.
        /// </summary>
        static int n_OnNewData_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_data)
        {
            global::Com.Solletro.Wormapi.WormExportTarCallback __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] data = (byte[]) JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.OnNewData(data);
            // A null Java array gives a null managed array, and then nothing is copied back.
            if (data != null)
                JNIEnv.CopyArray(data, native_data);
            return __ret;
        }

        [global::Android.Runtime.Register("onNewData", "([B)I", "GetOnNewData_arrayBHandler")]
        public virtual unsafe int OnNewData(byte[] data)
        {
            const string __id = "onNewData.([B)I";
            IntPtr native_data = JNIEnv.NewArray(data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_data);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                // After the call the Java array contents are copied back into data, so bytes
                // written on the Java side appear in the caller's array; copy-back and deleting
                // the local reference happen only when data is non-null.
                if (data != null) {
                    JNIEnv.CopyArray (native_data, data);
                    JNIEnv.DeleteLocalRef (native_data);
                }

                global::System.GC.KeepAlive (data);
            }
        }

        static Delegate cb_swigDirectorDisconnect;
        static Delegate GetSwigDirectorDisconnectHandler()
        {
            if (cb_swigDirectorDisconnect is null)
                cb_swigDirectorDisconnect = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_SwigDirectorDisconnect);
            return cb_swigDirectorDisconnect;
        }

        /// <summary>
        /// Entry point from Java: finds the managed peer and calls its SwigDirectorDisconnect(),
        /// which may be an override.
        /// </summary>
        static void n_SwigDirectorDisconnect(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SwigDirectorDisconnect();
        }

        [global::Android.Runtime.Register("swigDirectorDisconnect", "()V", "GetSwigDirectorDisconnectHandler")]
        protected virtual unsafe void SwigDirectorDisconnect()
        {
            const string __id = "swigDirectorDisconnect.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate cb_swigReleaseOwnership;
        static Delegate GetSwigReleaseOwnershipHandler()
        {
            if (cb_swigReleaseOwnership is null)
                cb_swigReleaseOwnership = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_SwigReleaseOwnership);
            return cb_swigReleaseOwnership;
        }

        static void n_SwigReleaseOwnership(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SwigReleaseOwnership();
        }

        /// <summary>
        /// SwigReleaseOwnership and SwigTakeOwnership each call the Java method of the same name
        /// with no arguments; the shown code does not change SwigCMemOwn itself.
        /// </summary>
        [global::Android.Runtime.Register("swigReleaseOwnership", "()V", "GetSwigReleaseOwnershipHandler")]
        public virtual unsafe void SwigReleaseOwnership()
        {
            const string __id = "swigReleaseOwnership.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        static Delegate cb_swigTakeOwnership;
        static Delegate GetSwigTakeOwnershipHandler()
        {
            if (cb_swigTakeOwnership is null)
                cb_swigTakeOwnership = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_SwigTakeOwnership);
            return cb_swigTakeOwnership;
        }

        static void n_SwigTakeOwnership(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SwigTakeOwnership();
        }

        [global::Android.Runtime.Register("swigTakeOwnership", "()V", "GetSwigTakeOwnershipHandler")]
        public virtual unsafe void SwigTakeOwnership()
        {
            const string __id = "swigTakeOwnership.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Binds the Java class name to this managed type; method and field IDs are resolved by
        /// keys of the form name.signature, as in onNewData.([B)I.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/solletro/wormapi/WormExportTarCallback", typeof(WormExportTarCallback));
    }
    #endregion
}
