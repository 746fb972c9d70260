/*
 * Managed peer of the Java class WriteDataCommand, an ISCSICommand built from a block offset and a
 * ByteBuffer of data. Each property and WriteCommand forwards to the Java method with the same
 * name and JNI signature through the shared _members table. The paired static Get…Handler and n_…
 * methods work in the other direction: they give Java a cached delegate, so Java calls on a
 * managed subclass reach the C# override. The public constructor creates the Java object, while
 * the protected one only wraps an existing handle.
 */
using System;
using Android.Runtime;
using Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands;
using Java.Interop;
using Java.Nio;
using Java.Lang;

namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands {
// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='WriteDataCommand']"
[global::Android.Runtime.Register("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/WriteDataCommand", DoNotGenerateAcw=true)]
public class WriteDataCommand : global::Java.Lang.Object, global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand {
	/// <summary>
	/// JNI class reference owned by _members; it hides the base member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}
	/// <summary>
	/// Wraps an existing Java object handle with the given ownership; no Java constructor runs.
	/// </summary>
	protected WriteDataCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	/// <summary>
	/// Cached delegate for Java-to-managed calls of getCommandLength, filled in by
	/// GetGetCommandLengthHandler.
	/// </summary>
	static Delegate cb_getCommandLength;
#pragma warning disable 0169
	public unsafe virtual int CommandLength {
		[Register ("getCommandLength", "()I", "GetGetCommandLengthHandler")]
		get {
			const string __id = "getCommandLength.()I";
			try {
				// The __id key is the Java method name joined to its JNI signature, here a method
				// that takes no arguments and returns int.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}
#pragma warning restore 0169
	static Delegate cb_isTransferToDevice;
#pragma warning disable 0169
	public unsafe virtual bool IsTransferToDevice {
		[Register ("isTransferToDevice", "()Z", "GetIsTransferToDeviceHandler")]
		get {
			const string __id = "isTransferToDevice.()Z";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}
#pragma warning restore 0169
	static Delegate cb_getTransferData;
#pragma warning disable 0169
	public unsafe virtual global::Java.Nio.ByteBuffer TransferData {
		[Register ("getTransferData", "()Ljava/nio/ByteBuffer;", "GetGetTransferDataHandler")]
		get {
			const string __id = "getTransferData.()Ljava/nio/ByteBuffer;";
			try {
				// The returned local reference is handed to the ByteBuffer wrapper, which then
				// owns it.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
#pragma warning restore 0169
	static Delegate cb_writeCommand_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
	[Register ("writeCommand", "(Ljava/nio/ByteBuffer;)V", "GetWriteCommand_Ljava_nio_ByteBuffer_Handler")]
	public virtual unsafe void WriteCommand (global::Java.Nio.ByteBuffer buffer)
	{
		const string __id = "writeCommand.(Ljava/nio/ByteBuffer;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null buffer is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((buffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buffer).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the managed buffer wrapper reachable until the JNI call returns, so its handle
			// cannot be released during the call.
			GC.KeepAlive (buffer);
		}
	}
#pragma warning restore 0169
	[Register (".ctor", "(JLjava/nio/ByteBuffer;)V", "")]
	public unsafe WriteDataCommand (long blockOffset, global::Java.Nio.ByteBuffer data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A managed subclass may already have bound a Java object before this constructor body
		// runs; in that case no second object is created.
		if (Handle != IntPtr.Zero)
			return;
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// blockOffset goes to Java as a long, the J in the constructor signature.
			__args [0] = new JniArgumentValue (blockOffset);
			__args [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			// StartCreateInstance obtains a Java object for the runtime type, which may be a
			// subclass. SetHandle binds it to this wrapper and takes over its local reference.
			// FinishCreateInstance then completes construction with the same arguments, so the
			// handle must be set first.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JLjava/nio/ByteBuffer;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JLjava/nio/ByteBuffer;)V", this, __args);
		} finally {
			// Keeps the data wrapper alive until the Java constructor has read its handle.
			GC.KeepAlive (data);
		}
	}

#pragma warning disable 0169
/// <summary>
/// Creates the JNI-callable delegate on first use and reuses it afterwards; the Register attribute
/// on CommandLength names this method.
/// </summary>
static Delegate GetGetCommandLengthHandler ()
{
	if (cb_getCommandLength == null)
		cb_getCommandLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCommandLength);
	return cb_getCommandLength;
}

static int n_GetCommandLength (IntPtr jnienv, IntPtr native__this)
{
	// Wraps Java's this without taking ownership and reads the managed property, so a C# override
	// supplies the value.
	global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.WriteDataCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.WriteDataCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.CommandLength;
}
#pragma warning restore 0169

#pragma warning disable 0169
static Delegate GetIsTransferToDeviceHandler ()
{
	if (cb_isTransferToDevice == null)
		cb_isTransferToDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTransferToDevice);
	return cb_isTransferToDevice;
}

static bool n_IsTransferToDevice (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.WriteDataCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.WriteDataCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	return __this.IsTransferToDevice;
}
#pragma warning restore 0169

#pragma warning disable 0169
static Delegate GetGetTransferDataHandler ()
{
	if (cb_getTransferData == null)
		cb_getTransferData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransferData);
	return cb_getTransferData;
}

static IntPtr n_GetTransferData (IntPtr jnienv, IntPtr native__this)
{
	global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.WriteDataCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.WriteDataCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// Returns a new local reference, which the Java caller receives as the result.
	return JNIEnv.ToLocalJniHandle (__this.TransferData);
}
#pragma warning restore 0169

#pragma warning disable 0169
static Delegate GetWriteCommand_Ljava_nio_ByteBuffer_Handler ()
{
	if (cb_writeCommand_Ljava_nio_ByteBuffer_ == null)
		cb_writeCommand_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteCommand_Ljava_nio_ByteBuffer_);
	return cb_writeCommand_Ljava_nio_ByteBuffer_;
}

static void n_WriteCommand_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer)
{
	global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.WriteDataCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.WriteDataCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
	// The buffer is wrapped without taking ownership because the Java caller still holds the
	// reference.
	global::Java.Nio.ByteBuffer buffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_buffer, JniHandleOwnership.DoNotTransfer);
	__this.WriteCommand (buffer);
}
#pragma warning restore 0169

	/// <summary>
	/// Member table keyed by the Java class name and the managed type; every invocation,
	/// constructor call and class_ref lookup above goes through it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/WriteDataCommand", typeof (WriteDataCommand));
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}
	/// <summary>
	/// Class and type that the base Object uses for this binding, both taken from _members.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

}
}
