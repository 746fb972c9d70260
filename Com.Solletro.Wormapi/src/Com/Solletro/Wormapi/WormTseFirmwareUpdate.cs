using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTseFirmwareUpdate']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormTseFirmwareUpdate", DoNotGenerateAcw=true)]
	public sealed class WormTseFirmwareUpdate : global::Java.Lang.Enum {
		/// <summary>
		/// Binds a Java enum. The JNI name must match, or the static field reads below fail at
		/// runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormTseFirmwareUpdate", typeof (WormTseFirmwareUpdate));

		internal static new IntPtr class_ref {
			get {
				// Hides Java.Lang.Enum's class_ref so the handle is this enum class.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		/// <summary>
		/// Internal, so managed code cannot create new values. Instances only come from the Java
		/// static fields.
		/// </summary>
		internal WormTseFirmwareUpdate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("WORM_FW_1_1_0_USB")]
		public static global::Com.Solletro.Wormapi.WormTseFirmwareUpdate WormFw110Usb {
			get {
				// Each get reads the Java static field again and wraps it. TransferLocalRef frees
				// the local reference, and ! suppresses the nullable warning.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormTseFirmwareUpdate> (_members.StaticFields.GetObjectValue ("WORM_FW_1_1_0_USB.Lcom/solletro/wormapi/WormTseFirmwareUpdate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("WORM_FW_NONE")]
		public static global::Com.Solletro.Wormapi.WormTseFirmwareUpdate WormFwNone {
			get {
				// The field id is the Java name plus its type descriptor. Both must match the Java
				// enum constant.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormTseFirmwareUpdate> (_members.StaticFields.GetObjectValue ("WORM_FW_NONE.Lcom/solletro/wormapi/WormTseFirmwareUpdate;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTseFirmwareUpdate']/method[@name='swigValue' and count(parameter)=0]"
		[global::Android.Runtime.Register ("swigValue", "()I", "")]
		public unsafe int SwigValue ()
		{
			const string __id = "swigValue.()I";
			// Called nonvirtually, which matches the sealed class: no override can exist.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}
	}
}
