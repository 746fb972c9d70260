/*
 * Exposes three Java command types to .NET through JNI: a proxy for Java objects known only by the
 * command interface, and two concrete command classes. Calls go out from .NET in one of two ways.
 * The proxy looks up method IDs by name and signature against the object's own Java class, while
 * each class routes through its static peer table keyed by "name.signature". Calls in the other
 * direction go through each Get...Handler, which lazily wraps a static n_ method; that method maps
 * the Java receiver back to its managed peer and reads or calls the managed member. A class
 * instance needs its Java object first: the public constructors create it and bind its handle in a
 * fixed start, set-handle, finish order.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands
{
    /// <summary>
    /// Wraps a Java object that implements the command interface when no more specific managed type
    /// fits it. DoNotGenerateAcw=true maps the type to the Java interface name without producing a
    /// Java callable wrapper for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/SCSICommand", DoNotGenerateAcw=true)]
    internal class ISCSICommandInvoker : global::Java.Lang.Object, ISCSICommand {
        // Metadata.xml XPath interface reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/interface[@name='SCSICommand']"
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
        static IntPtr java_class_ref {
#pragma warning disable IL2026
            // Handle of the Java interface class itself, resolved through _members. Validate
            // checks instances against it, whereas class_ref holds the wrapped object's concrete
            // runtime class.
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
#pragma warning restore IL2026
        }
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
            get {
                // Unlike the two classes below, this returns the per-instance class_ref captured
                // by the constructor rather than the class handle held in _members.
                return class_ref;
            }
#pragma warning restore IL2026
        }

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
            get {
                return _members.ManagedPeerType;
            }
#pragma warning restore IL2026
        }

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. The constructor creates
		/// it, every GetMethodID lookup below uses it, and Dispose releases it and leaves it at
		/// zero.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "The only way to get to this code is through 'Validate' which only allows a valid jnienv instance.")]
		public new static ISCSICommand GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Returns the managed peer for a raw JNI handle typed as the interface. transfer
			// states whether the peer takes over and releases the handle's reference or leaves it
			// to the caller (DoNotTransfer).
			return global::Java.Lang.Object.GetObject<ISCSICommand> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as an argument to the base constructor, so it runs before the handle is stored.
			// A Java object that does not implement the interface is rejected with an
			// InvalidCastException naming its actual class, and no peer is built around it.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.solletro.wormapi.usb.internal.scsibulktransfer.commands.SCSICommand"));
			return handle;
		}

        protected override void Dispose (bool disposing)
        {
            // The zero check keeps a second Dispose from deleting the same global reference again.
            // Resetting the field to zero before base disposal makes that second pass skip this
            // step.
            if (this.class_ref != IntPtr.Zero)
                global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
	public ISCSICommandInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
            // Handle is already set here because the base constructor ran first. GetObjectClass
            // returns a local reference that is valid only in the current native frame. Promoting
            // it to a global reference lets class_ref serve later calls, and the local reference
            // is then freed so it does not occupy a local-reference slot.
            IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
            class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
            global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Each static cb_ field caches one delegate for all instances, built on first request.
		/// Each id_ field caches a JNI method ID per instance, because the ID is looked up against
		/// that instance's class_ref.
		/// </summary>
		static Delegate cb_getCommandLength;
		IntPtr id_getCommandLength;
		static Delegate cb_isTransferToDevice;
		IntPtr id_isTransferToDevice;
		static Delegate cb_getTransferData;
		IntPtr id_getTransferData;
		static Delegate cb_writeCommand_Ljava_nio_ByteBuffer_;
		IntPtr id_writeCommand_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the native-callable wrapper around n_GetCommandLength only once. Storing it in
		/// the static field keeps the delegate referenced, so it is not collected while native code
		/// may still call it.
		/// </summary>
		static Delegate GetGetCommandLengthHandler ()
		{
			if (cb_getCommandLength == null)
				cb_getCommandLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCommandLength);
			return cb_getCommandLength;
		}

		/// <summary>
		/// Entry point for a Java caller. DoNotTransfer leaves the receiver reference owned by the
		/// Java frame, and the managed CommandLength value is returned as the Java int.
		/// </summary>
		static int n_GetCommandLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CommandLength;
		}
#pragma warning restore 0169

		public int CommandLength {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
			get {
				// Looked up lazily on the first read and then reused. "()I" means no arguments and
				// an int result; a wrong name or signature makes the lookup fail on that first
				// read.
				if (id_getCommandLength == IntPtr.Zero)
					id_getCommandLength = JNIEnv.GetMethodID (class_ref, "getCommandLength", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getCommandLength);
#pragma warning restore IL2026
			}
		}
#pragma warning disable 0169
		static Delegate GetIsTransferToDeviceHandler ()
		{
			if (cb_isTransferToDevice == null)
				cb_isTransferToDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTransferToDevice);
			return cb_isTransferToDevice;
		}

		/// <summary>
		/// Same pattern as n_GetCommandLength: the Java receiver is mapped to its managed peer, and
		/// that peer's boolean answers the call.
		/// </summary>
		static bool n_IsTransferToDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTransferToDevice;
		}
#pragma warning restore 0169

		public bool IsTransferToDevice {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
			get {
				// "()Z" is the JNI signature of a method with no arguments that returns a boolean.
				if (id_isTransferToDevice == IntPtr.Zero)
					id_isTransferToDevice = JNIEnv.GetMethodID (class_ref, "isTransferToDevice", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isTransferToDevice);
#pragma warning restore IL2026
			}
		}
#pragma warning disable 0169
		static Delegate GetGetTransferDataHandler ()
		{
			if (cb_getTransferData == null)
				cb_getTransferData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransferData);
			return cb_getTransferData;
		}

		/// <summary>
		/// Returns a fresh local reference to the managed peer's buffer, so the value can cross
		/// back to the Java caller as a raw handle.
		/// </summary>
		static IntPtr n_GetTransferData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TransferData);
		}
#pragma warning restore 0169

		public global::Java.Nio.ByteBuffer TransferData {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
			get {
				if (id_getTransferData == IntPtr.Zero)
					id_getTransferData = JNIEnv.GetMethodID (class_ref, "getTransferData", "()Ljava/nio/ByteBuffer;");
				// CallObjectMethod yields a local reference. TransferLocalRef gives GetObject
				// ownership of it, so it is released after wrapping and the caller does not delete
				// it.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_getTransferData), JniHandleOwnership.TransferLocalRef);
#pragma warning restore IL2026
			}
		}
#pragma warning disable 0169
		static Delegate GetWriteCommand_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_writeCommand_Ljava_nio_ByteBuffer_ == null)
				cb_writeCommand_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteCommand_Ljava_nio_ByteBuffer_);
			return cb_writeCommand_Ljava_nio_ByteBuffer_;
		}

		static void n_WriteCommand_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer argument is wrapped with DoNotTransfer because its reference belongs to
			// the calling Java frame, which releases it when the call returns.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteCommand (p0);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
		public unsafe void WriteCommand (global::Java.Nio.ByteBuffer p0)
		{
			// "(Ljava/nio/ByteBuffer;)V" means one ByteBuffer argument and no result.
			if (id_writeCommand_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_writeCommand_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "writeCommand", "(Ljava/nio/ByteBuffer;)V");
			// The argument block lives on the stack only for this call. A null buffer is sent as a
			// zero handle, which Java sees as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
#pragma warning disable IL2026
			JNIEnv.CallVoidMethod  (Handle, id_writeCommand_Ljava_nio_ByteBuffer_, __args);
#pragma warning restore IL2026
		}

		/// <summary>
		/// Static peer table bound to the Java interface name. java_class_ref, JniPeerMembers and
		/// ThresholdType read it, while the method calls here go through class_ref.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/SCSICommand", typeof (ISCSICommandInvoker));
    }

}

namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands
{
	/// <summary>
	/// Managed peer for a Java command built from a block offset and a buffer. Its members forward
	/// to the Java class named in Register, and a .NET subclass can override them for Java callers.
	/// </summary>
	[global::Android.Runtime.Register ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/ReadDataCommand", DoNotGenerateAcw=true)]
	public class ReadDataCommand : global::Java.Lang.Object, global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand {
		/// <summary>
		/// Class handle resolved from _members and shared by all instances, unlike the proxy's
		/// per-instance class_ref field.
		/// </summary>
		internal static IntPtr class_ref {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
#pragma warning restore IL2026
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            // ThresholdClass and ThresholdType identify the Java class and the managed type this
            // binding covers. The peer-member calls below compare an instance's runtime type
            // against this binding.
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
			get { return _members.JniPeerType.PeerReference.Handle; }
#pragma warning restore IL2026
        }
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
			get { return _members.ManagedPeerType; }
#pragma warning restore IL2026
        }

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer decides whether this peer
		/// takes ownership of javaReference.
		/// </summary>
		protected ReadDataCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Filled once by its handler builder and reused for every instance and every Java call.
		/// </summary>
		static Delegate cb_getCommandLength;
#pragma warning disable 0169
		static Delegate GetGetCommandLengthHandler ()
		{
			if (cb_getCommandLength == null)
				cb_getCommandLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCommandLength);
			return cb_getCommandLength;
		}

		/// <summary>
		/// CommandLength is virtual, so when the Java object belongs to a .NET subclass, that
		/// subclass's override answers the Java call.
		/// </summary>
		static int n_GetCommandLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ReadDataCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ReadDataCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CommandLength;
		}
#pragma warning restore 0169

		static Delegate cb_isTransferToDevice;
#pragma warning disable 0169
		static Delegate GetIsTransferToDeviceHandler ()
		{
			if (cb_isTransferToDevice == null)
				cb_isTransferToDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTransferToDevice);
			return cb_isTransferToDevice;
		}

		static bool n_IsTransferToDevice (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ReadDataCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ReadDataCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTransferToDevice;
		}
#pragma warning restore 0169

		static Delegate cb_getTransferData;
#pragma warning disable 0169
		static Delegate GetGetTransferDataHandler ()
		{
			if (cb_getTransferData == null)
				cb_getTransferData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransferData);
			return cb_getTransferData;
		}

		/// <summary>
		/// The property's buffer goes back to Java as a new local reference made from its handle.
		/// </summary>
		static IntPtr n_GetTransferData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ReadDataCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ReadDataCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TransferData);
		}
#pragma warning restore 0169

		static Delegate cb_writeCommand_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetWriteCommand_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_writeCommand_Ljava_nio_ByteBuffer_ == null)
				cb_writeCommand_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteCommand_Ljava_nio_ByteBuffer_);
			return cb_writeCommand_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Both the receiver and the buffer reference belong to the Java caller, so neither peer
		/// takes ownership.
		/// </summary>
		static void n_WriteCommand_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ReadDataCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ReadDataCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer buffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_buffer, JniHandleOwnership.DoNotTransfer);
			__this.WriteCommand (buffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='ReadDataCommand']/constructor[@name='ReadDataCommand' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.nio.ByteBuffer']]"
		[Register (".ctor", "(JLjava/nio/ByteBuffer;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "The native constructor for all managed subclasses is DynamicallyAccessed.")]
		public unsafe ReadDataCommand (long blockOffset, global::Java.Nio.ByteBuffer outData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the peer already has a Java handle, as when Java created the object and the
			// managed peer is being activated for it, this constructor makes no second Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// blockOffset is passed as a Java long ("J"). A null outData is passed as a zero
				// handle, which Java sees as null.
				__args [0] = new JniArgumentValue (blockOffset);
				__args [1] = new JniArgumentValue ((outData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) outData).Handle);
				// For exactly this type, StartCreateInstance constructs the Java object outright.
				// For a .NET subclass it only allocates the subclass's Java object, and
				// FinishCreateInstance then runs this constructor signature on it. SetHandle sits
				// between the two so the peer is bound before any Java constructor code can call
				// back into managed overrides.
				var __r = _members.InstanceMethods.StartCreateInstance ("(JLjava/nio/ByteBuffer;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JLjava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps outData reachable until the Java constructor returns. Only its raw handle
				// is in __args, so without this its peer could be collected and the handle
				// released mid-call.
				global::System.GC.KeepAlive (outData);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='ReadDataCommand']/method[@name='getCommandLength' and count(parameter)=0]"
		public virtual unsafe int CommandLength {
			[Register ("getCommandLength", "()I", "GetGetCommandLengthHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
			get {
				const string __id = "getCommandLength.()I";
				// The "name.signature" key selects the cached method. The call is virtual when the
				// instance is exactly this type and nonvirtual into this class's Java method
				// otherwise, so an override that calls base does not loop back into itself.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='ReadDataCommand']/method[@name='isTransferToDevice' and count(parameter)=0]"
		public virtual unsafe bool IsTransferToDevice {
			[Register ("isTransferToDevice", "()Z", "GetIsTransferToDeviceHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
			get {
				const string __id = "isTransferToDevice.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='ReadDataCommand']/method[@name='getTransferData' and count(parameter)=0]"
		public virtual unsafe global::Java.Nio.ByteBuffer TransferData {
			[Register ("getTransferData", "()Ljava/nio/ByteBuffer;", "GetGetTransferDataHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
			get {
				const string __id = "getTransferData.()Ljava/nio/ByteBuffer;";
				// The object result comes back as a local reference. GetObject takes it over with
				// TransferLocalRef and releases it after wrapping.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='ReadDataCommand']/method[@name='writeCommand' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("writeCommand", "(Ljava/nio/ByteBuffer;)V", "GetWriteCommand_Ljava_nio_ByteBuffer_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
		public virtual unsafe void WriteCommand (global::Java.Nio.ByteBuffer buffer)
		{
			// Same "name.signature" key scheme as the getters; the JNI part says one ByteBuffer in
			// and no result.
			const string __id = "writeCommand.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((buffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the buffer's raw handle sits in __args, so the buffer peer is kept
				// reachable until the Java call has returned.
				global::System.GC.KeepAlive (buffer);
			}
		}

        /// <summary>
        /// Static peer table naming the Java class. Every constructor and member call in this class
        /// resolves its JNI method through it by "name.signature".
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/ReadDataCommand", typeof (ReadDataCommand));
	}
}


namespace Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands
{
	/// <summary>
	/// Managed peer for a Java command that takes no constructor arguments. It forwards the same
	/// four interface members as ReadDataCommand.
	/// </summary>
	[global::Android.Runtime.Register ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/TestUnitReadyCommand", DoNotGenerateAcw=true)]
	public class TestUnitReadyCommand : global::Java.Lang.Object, global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.ISCSICommand {
		/// <summary>
		/// Class handle from _members, shared by all instances of this binding.
		/// </summary>
		internal static IntPtr class_ref {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
#pragma warning restore IL2026
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }
		/// <summary>
		/// Used by the peer-member calls to tell this exact type from .NET subclasses when choosing
		/// virtual or nonvirtual dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
			get { return _members.JniPeerType.PeerReference.Handle; }
#pragma warning restore IL2026
        }
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "It is expected that the Managed type will keep all its members.")]
#pragma warning disable IL2026
			get { return _members.ManagedPeerType; }
#pragma warning restore IL2026
        }

		/// <summary>
		/// Wraps an existing Java object handle; transfer sets whether this peer owns that
		/// reference.
		/// </summary>
		protected TestUnitReadyCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Cached once per process by its handler builder, then shared by every instance.
		/// </summary>
		static Delegate cb_getCommandLength;
#pragma warning disable 0169
		static Delegate GetGetCommandLengthHandler ()
		{
			if (cb_getCommandLength == null)
				cb_getCommandLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCommandLength);
			return cb_getCommandLength;
		}

		/// <summary>
		/// A .NET subclass override of CommandLength answers Java callers through this entry.
		/// </summary>
		static int n_GetCommandLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.TestUnitReadyCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.TestUnitReadyCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CommandLength;
		}
#pragma warning restore 0169

		static Delegate cb_isTransferToDevice;
#pragma warning disable 0169
		static Delegate GetIsTransferToDeviceHandler ()
		{
			if (cb_isTransferToDevice == null)
				cb_isTransferToDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTransferToDevice);
			return cb_isTransferToDevice;
		}

		static bool n_IsTransferToDevice (IntPtr jnienv, IntPtr native__this)
		{
			// The peer is looked up without taking the Java caller's receiver reference.
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.TestUnitReadyCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.TestUnitReadyCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTransferToDevice;
		}
#pragma warning restore 0169

		static Delegate cb_getTransferData;
#pragma warning disable 0169
		static Delegate GetGetTransferDataHandler ()
		{
			if (cb_getTransferData == null)
				cb_getTransferData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransferData);
			return cb_getTransferData;
		}

		/// <summary>
		/// The buffer crosses to Java as a new local reference made from the property's value.
		/// </summary>
		static IntPtr n_GetTransferData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.TestUnitReadyCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.TestUnitReadyCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TransferData);
		}
#pragma warning restore 0169

		static Delegate cb_writeCommand_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetWriteCommand_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_writeCommand_Ljava_nio_ByteBuffer_ == null)
				cb_writeCommand_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteCommand_Ljava_nio_ByteBuffer_);
			return cb_writeCommand_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// The receiver and the buffer reference both stay owned by the Java caller.
		/// </summary>
		static void n_WriteCommand_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer)
		{
			global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.TestUnitReadyCommand __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.Usb.Internal.Scsibulktransfer.Commands.TestUnitReadyCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer buffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_buffer, JniHandleOwnership.DoNotTransfer);
			__this.WriteCommand (buffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='TestUnitReadyCommand']/constructor[@name='TestUnitReadyCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "The native constructor for all managed subclasses is DynamicallyAccessed.")]
		public unsafe TestUnitReadyCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the Java side created the object and this peer is being activated for it, the
			// existing handle is kept and no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// The "()V" constructor takes no arguments, so null is passed as the argument block
			// and no KeepAlive is needed. The order matches ReadDataCommand: allocate or
			// construct, bind the handle, then finish construction for subclasses.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='TestUnitReadyCommand']/method[@name='getCommandLength' and count(parameter)=0]"
		public virtual unsafe int CommandLength {
			[Register ("getCommandLength", "()I", "GetGetCommandLengthHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
			get {
				// Resolved through _members by the "name.signature" key. Dispatch is virtual for
				// this exact type and nonvirtual for subclasses, so a base call from an override
				// reaches the Java method.
				const string __id = "getCommandLength.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='TestUnitReadyCommand']/method[@name='isTransferToDevice' and count(parameter)=0]"
		public virtual unsafe bool IsTransferToDevice {
			[Register ("isTransferToDevice", "()Z", "GetIsTransferToDeviceHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
			get {
				const string __id = "isTransferToDevice.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='TestUnitReadyCommand']/method[@name='getTransferData' and count(parameter)=0]"
		public virtual unsafe global::Java.Nio.ByteBuffer TransferData {
			[Register ("getTransferData", "()Ljava/nio/ByteBuffer;", "GetGetTransferDataHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
			get {
				const string __id = "getTransferData.()Ljava/nio/ByteBuffer;";
				// The returned local reference is owned and released by GetObject through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi.usb.internal.scsibulktransfer.commands']/class[@name='TestUnitReadyCommand']/method[@name='writeCommand' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("writeCommand", "(Ljava/nio/ByteBuffer;)V", "GetWriteCommand_Ljava_nio_ByteBuffer_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
		public virtual unsafe void WriteCommand (global::Java.Nio.ByteBuffer buffer)
		{
			const string __id = "writeCommand.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue ((buffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) buffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The buffer peer must stay reachable while Java holds only its raw handle from
				// __args.
				global::System.GC.KeepAlive (buffer);
			}
		}

        /// <summary>
        /// Static peer table bound to this command's Java class. The constructor and all four
        /// members resolve their JNI methods through it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamically accessing members, which can be removed when trimming is enabled.", Justification = "<Pending>")]
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/usb/internal/scsibulktransfer/commands/TestUnitReadyCommand", typeof (TestUnitReadyCommand));
	}
}
