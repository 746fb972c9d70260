/*
 * Lets managed code use any Java object that implements the BulkTransferDevice interface through
 * the managed IBulkTransferDevice interface. Construction first checks that the handle really is
 * such an object, then keeps a global reference to its concrete Java class. ReadFromDevice,
 * WriteToDevice and ResetDevice look up their JNI method IDs on that class once per invoker and
 * then call them on the wrapped object. The static n_ methods and their handler factories work the
 * other way, letting Java call a managed IBulkTransferDevice implementation.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer
{
    [global::Android.Runtime.Register("com/solletro/wormapi/usb/internal/scsibulktransfer/BulkTransferDevice", DoNotGenerateAcw = true)]
    internal class IBulkTransferDeviceInvoker : global::Java.Lang.Object, IBulkTransferDevice
    {
        /// <summary>
        /// Keyed to the Java interface itself rather than to any concrete class; Validate uses it
        /// for the instance-of check.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/solletro/wormapi/usb/internal/scsibulktransfer/BulkTransferDevice", typeof(IBulkTransferDeviceInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Unlike the other bindings here, the threshold class is the concrete class of the
            // wrapped object, captured in the constructor.
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the wrapped object's runtime class. This invoker owns it and frees
        /// it in Dispose, and the method IDs below are resolved against it.
        /// </summary>
        IntPtr class_ref;

        public static IBulkTransferDevice GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            // Wraps a handle as IBulkTransferDevice, either reusing an existing peer or creating a
            // new wrapper, as the runtime's lookup decides.
            return global::Java.Lang.Object.GetObject<IBulkTransferDevice>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // This runs before the base constructor takes the handle, so an object of the wrong
            // Java type is rejected with an InvalidCastException naming its class instead of being
            // wrapped.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.solletro.wormapi.usb.internal.scsibulktransfer.BulkTransferDevice'.");
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Deletes the global class reference and zeroes the field, so a second Dispose does
            // not delete it again; the base class then releases the object handle.
            if (class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);
            class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IBulkTransferDeviceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference. It is promoted to a global one, which
            // outlives the current JNI frame, and the local reference is deleted at once.
            IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Callback delegates for Java calls into a managed implementation, each created lazily by
        /// its Get...Handler method.
        /// </summary>
        static Delegate cb_readFromDevice_Ljava_nio_ByteBuffer_;

        static Delegate GetReadFromDevice_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_readFromDevice_Ljava_nio_ByteBuffer_ == null)
                cb_readFromDevice_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_ReadFromDevice_Ljava_nio_ByteBuffer_);
            return cb_readFromDevice_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Resolves the managed implementation and the buffer without taking ownership of either
        /// reference, then returns the implementation's int result to Java. A null buffer reference
        /// gives a null p0.
        /// </summary>
        static int n_ReadFromDevice_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IBulkTransferDevice>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.ReadFromDevice(p0);
        }

        /// <summary>
        /// Cached per instance, because method IDs are looked up on this instance's class_ref.
        /// </summary>
        IntPtr id_readFromDevice_Ljava_nio_ByteBuffer_;
        public unsafe int ReadFromDevice(global::Java.Nio.ByteBuffer p0)
        {
            // The first call resolves the method ID, and later calls reuse it.
            if (id_readFromDevice_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
                id_readFromDevice_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID(class_ref, "readFromDevice", "(Ljava/nio/ByteBuffer;)I");
            JValue* __args = stackalloc JValue[1];
            // A null buffer is passed to Java as null.
            __args[0] = new JValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            // Calls the interface method on the wrapped Java object and returns its int result
            // unchanged.
            return JNIEnv.CallIntMethod(Handle, id_readFromDevice_Ljava_nio_ByteBuffer_, __args);
        }

        static Delegate cb_resetDevice;

        static Delegate GetResetDeviceHandler()
        {
            if (cb_resetDevice == null)
                cb_resetDevice = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_ResetDevice);
            return cb_resetDevice;
        }

        static void n_ResetDevice(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<IBulkTransferDevice>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.ResetDevice();
        }

        IntPtr id_resetDevice;
        public void ResetDevice()
        {
            // Same one-time ID lookup as the other methods; resetDevice takes no arguments, so no
            // argument array is built.
            if (id_resetDevice == IntPtr.Zero)
                id_resetDevice = JNIEnv.GetMethodID(class_ref, "resetDevice", "()V");
            JNIEnv.CallVoidMethod(Handle, id_resetDevice);
        }

        static Delegate cb_writeToDevice_Ljava_nio_ByteBuffer_;

        static Delegate GetWriteToDevice_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_writeToDevice_Ljava_nio_ByteBuffer_ == null)
                cb_writeToDevice_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_I)n_WriteToDevice_Ljava_nio_ByteBuffer_);
            return cb_writeToDevice_Ljava_nio_ByteBuffer_;
        }

        static int n_WriteToDevice_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<IBulkTransferDevice>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            return __this.WriteToDevice(p0);
        }

        IntPtr id_writeToDevice_Ljava_nio_ByteBuffer_;
        public unsafe int WriteToDevice(global::Java.Nio.ByteBuffer p0)
        {
            // Same steps as ReadFromDevice, applied to writeToDevice.
            if (id_writeToDevice_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
                id_writeToDevice_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID(class_ref, "writeToDevice", "(Ljava/nio/ByteBuffer;)I");
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
            return JNIEnv.CallIntMethod(Handle, id_writeToDevice_Ljava_nio_ByteBuffer_, __args);
        }
    }
}
