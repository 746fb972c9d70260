/*
 * Wraps the Java class com/solletro/wormapi/WormExportTarIncrementalCallback so managed code can
 * create it, call it, or subclass it and receive calls from Java. Its members match the
 * non-incremental export callback, except that onNewData takes a byte array plus two long
 * counters, processedBlocks and totalBlocks. Each public method forwards to the Java method with
 * the same name and JNI signature through the shared _members table. For each overridable method a
 * cached cb_* delegate, its Get*Handler factory and an n_* entry point form the route by which
 * Java reaches a managed override. Byte data is copied across the boundary both ways around a
 * call, and the swigCMemOwn flag lives in the Java object.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Solletro.Wormapi
{
    #region Managed Peer
    [global::Android.Runtime.Register("com/solletro/wormapi/WormExportTarIncrementalCallback", DoNotGenerateAcw = true)]
    public class WormExportTarIncrementalCallback : global::Java.Lang.Object, global::Java.IO.ICloseable
    {


        /// <summary>
        /// Reads and writes the Java boolean field swigCMemOwn through JNI on every access; nothing
        /// is cached in managed code, so concurrent Java writes are seen immediately.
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
        /// Used by the runtime to wrap a Java instance that already exists; transfer says whether
        /// this peer takes over the reference or leaves it with the caller.
        /// </summary>
        protected WormExportTarIncrementalCallback(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe WormExportTarIncrementalCallback() : base(
            global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means this peer is being attached to a Java object that already
            // exists, so creating another is skipped.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";

            // The order matters: StartCreateInstance allocates the Java object, SetHandle takes
            // over its local reference, and only then does FinishCreateInstance run the ()V
            // constructor, so callbacks from that constructor can find this peer.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Runs the Java (JZ)V constructor with cPtr as a long and cMemoryOwn as a boolean; neither
        /// value is stored in this wrapper.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "(JZ)V", "")]
        protected unsafe WormExportTarIncrementalCallback(long cPtr, bool cMemoryOwn) : base(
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
        /// Each cb_* delegate is built on first request by its Get*Handler and then reused; those
        /// handler names are the connectors given in the Register attributes.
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
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close();
        }

        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close()
        {
            const string __id = "close.()V";

            // Implements ICloseable by calling the Java close(); what it releases is decided on
            // the Java side.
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
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Delete();
        }

        /// <summary>
        /// Calls the Java delete(); the managed wrapper and its JNI handle stay in place
        /// afterwards.
        /// </summary>
        [global::Android.Runtime.Register("delete", "()V", "GetDeleteHandler")]
        public virtual unsafe void Delete()
        {
            const string __id = "delete.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Static call to the Java getCPtr that returns its long result; a null obj is sent as a
        /// null Java reference.
        /// </summary>
        [global::Android.Runtime.Register("getCPtr", "(Lcom/solletro/wormapi/WormExportTarIncrementalCallback;)J", "")]
        protected static unsafe long GetCPtr(global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback obj)
        {
            const string __id = "getCPtr.(Lcom/solletro/wormapi/WormExportTarIncrementalCallback;)J";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
                return _members.StaticMethods.InvokeInt64Method (__id, __args);
            } finally {
                // KeepAlive keeps obj reachable until the call returns, so its handle cannot be
                // released while Java is still using it.
                global::System.GC.KeepAlive (obj);
            }
        }

        static Delegate cb_onNewData_arrayBJJ;
        static Delegate GetOnNewData_arrayBJJHandler()
        {
            if (cb_onNewData_arrayBJJ is null)
                cb_onNewData_arrayBJJ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLJJ_I)n_OnNewData_arrayBJJ);
            return cb_onNewData_arrayBJJ;
        }

        /// <summary>
        /// Entry point from Java: copies the Java array into a managed array and passes it with
        /// both counters unchanged to the managed OnNewData. It then writes the managed array back
        /// into the Java array so the caller sees any bytes the override changed; a null array
        /// skips the copy-back.
        /// </summary>
        static int n_OnNewData_arrayBJJ(IntPtr jnienv, IntPtr native__this, IntPtr native_data, long processedBlocks, long totalBlocks)
        {
            global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] data = (byte[]) JNIEnv.GetArray(native_data, JniHandleOwnership.DoNotTransfer, typeof(byte));
            int __ret = __this.OnNewData(data, processedBlocks, totalBlocks);
            if (data != null)
                JNIEnv.CopyArray(data, native_data);
            return __ret;
        }

        [global::Android.Runtime.Register("onNewData", "([BJJ)I", "GetOnNewData_arrayBJJHandler")]
        public virtual unsafe int OnNewData(byte[] data, long processedBlocks, long totalBlocks)
        {
            const string __id = "onNewData.([BJJ)I";
            // data is copied into a new Java array, which is what the Java method reads and may
            // modify.
            IntPtr native_data = JNIEnv.NewArray(data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (native_data);
                __args [1] = new JniArgumentValue (processedBlocks);
                __args [2] = new JniArgumentValue (totalBlocks);
                return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
            } finally {
                // Java-side changes to the array are copied back into data before the local
                // reference is deleted; both steps are skipped when data is null.
                if (data != null) {
                    JNIEnv.CopyArray (native_data, data);
                    JNIEnv.DeleteLocalRef (native_data);
                }

                // KeepAlive keeps data reachable until the copy-back has finished.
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
        /// which is protected virtual so subclasses can override it.
        /// </summary>
        static void n_SwigDirectorDisconnect(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SwigDirectorDisconnect();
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
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SwigReleaseOwnership();
        }

        /// <summary>
        /// SwigReleaseOwnership and SwigTakeOwnership each call the Java method of the same name
        /// with no arguments; the shown code does not set SwigCMemOwn itself.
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
            Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SwigTakeOwnership();
        }

        [global::Android.Runtime.Register("swigTakeOwnership", "()V", "GetSwigTakeOwnershipHandler")]
        public virtual unsafe void SwigTakeOwnership()
        {
            const string __id = "swigTakeOwnership.()V";

            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Binds the Java class name to this managed type; IDs are resolved by name.signature keys
        /// such as onNewData.([BJJ)I, which keeps this overload apart from other onNewData
        /// signatures.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/solletro/wormapi/WormExportTarIncrementalCallback", typeof(WormExportTarIncrementalCallback));
    }
    #endregion
}
