/*
 * Binds a Java class that is constructed around a BulkTransferDevice and sends SCSI commands, each
 * call returning a WormError. The public constructor passes the device's Java handle to the Java
 * constructor, and the protected constructor wraps a Java instance that already exists.
 * SendCommand forwards a command and a retry flag to Java's sendCommand and wraps the object it
 * returns. The static n_SendCommand path, reached through its handler factory, lets Java call a
 * managed override of SendCommand.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer
{
    [Android.Runtime.Register("com/solletro/wormapi/usb/internal/scsibulktransfer/SCSIBulkTransfer", DoNotGenerateAcw = true)]
    public class SCSIBulkTransfer : global::Java.Lang.Object
    {
        /// <summary>
        /// Caches the Java class and the constructor and method lookups used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/solletro/wormapi/usb/internal/scsibulktransfer/SCSIBulkTransfer", typeof(SCSIBulkTransfer));

        internal static IntPtr class_ref {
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an already existing Java instance; transfer says whether this peer takes over the
        /// reference.
        /// </summary>
        protected SCSIBulkTransfer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// device is cast to Java.Lang.Object to get its handle, so an implementation not derived
        /// from Java.Lang.Object throws InvalidCastException here; a null device becomes Java null.
        /// </summary>
        [Android.Runtime.Register(".ctor", "(Lcom/solletro/wormapi/usb/internal/scsibulktransfer/BulkTransferDevice;)V", "")]
        public unsafe SCSIBulkTransfer(global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.IBulkTransferDevice device) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means Java is activating this peer, so no new Java
            // object is made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((device == null) ? IntPtr.Zero : ((global::Java.Lang.Object)device).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/solletro/wormapi/usb/internal/scsibulktransfer/BulkTransferDevice;)V", GetType(), __args);
                // Binds the new Java object to this peer between the start and finish steps, as in
                // the other bound constructors.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lcom/solletro/wormapi/usb/internal/scsibulktransfer/BulkTransferDevice;)V", this, __args);
            }
            finally
            {
                // Keeps the device wrapper reachable until the Java constructor has run.
                GC.KeepAlive(device);
            }
        }

        static Delegate cb_sendCommand_Lcom_solletro_wormapi_usb_internal_scsibulktransfer_commands_SCSICommand_Z;
#pragma warning disable 0169
        /// <summary>
        /// Lazily builds and caches the delegate Java uses to reach a managed override of
        /// sendCommand.
        /// </summary>
        static Delegate GetSendCommand_Lcom_solletro_wormapi_usb_internal_scsibulktransfer_commands_SCSICommand_ZHandler()
        {
            if (cb_sendCommand_Lcom_solletro_wormapi_usb_internal_scsibulktransfer_commands_SCSICommand_Z == null)
                cb_sendCommand_Lcom_solletro_wormapi_usb_internal_scsibulktransfer_commands_SCSICommand_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLZ_L)n_SendCommand_Lcom_solletro_wormapi_usb_internal_scsibulktransfer_commands_SCSICommand_Z) ;
            return cb_sendCommand_Lcom_solletro_wormapi_usb_internal_scsibulktransfer_commands_SCSICommand_Z;
        }

        /// <summary>
        /// Resolves the peer and the command without owning their references, calls SendCommand,
        /// and hands the WormError back to Java as a new local reference.
        /// </summary>
        static IntPtr n_SendCommand_Lcom_solletro_wormapi_usb_internal_scsibulktransfer_commands_SCSICommand_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_command, bool retry)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.SCSIBulkTransfer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var command = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand> (native_command, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.SendCommand (command, retry));
        }

        /// <summary>
        /// Virtual, so a managed subclass can override it; the handler named in Register routes
        /// Java calls to that override.
        /// </summary>
        [Register("sendCommand", "(Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/SCSICommand;Z)Lcom/solletro/wormapi/WormError;", "GetSendCommand_Lcom_solletro_wormapi_usb_internal_scsibulktransfer_commands_SCSICommand_ZHandler")]
        public virtual unsafe WormError SendCommand(global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand command, bool retry)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((command == null) ? IntPtr.Zero : ((global::Java.Lang.Object) command).Handle);
                // retry is passed as a JNI boolean; what it does is decided by the Java method.
                __args [1] = new JniArgumentValue (retry);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("sendCommand.(Lcom/solletro/wormapi/usb/internal/scsibulktransfer/commands/SCSICommand;Z)Lcom/solletro/wormapi/WormError;", this, __args);
                // The returned local reference is adopted by the WormError wrapper; the ! only
                // silences the nullable warning.
                return global::Java.Lang.Object.GetObject<WormError> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                                // Keeps the command wrapper alive until the JNI call has returned,
                                // so its handle stays valid during the call.
                                GC.KeepAlive(command);
            }
        }
    }
}
