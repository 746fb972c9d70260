/*
 * Exposes a Java enum with three constants, WORM_INIT_DECOMMISSIONED, WORM_INIT_INITIALIZED and
 * WORM_INIT_UNINITIALIZED, as static properties. Each property reads the Java static field on
 * every access. SwigToEnum and SwigValue convert between a constant and an int by calling Java,
 * ValueOf looks a constant up by name, and Values returns all of them. The class is sealed and
 * only the runtime constructs it, so there are no callback handlers and every instance wraps an
 * existing Java constant.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Solletro.Wormapi {

// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormInitializationState']"
[global::Android.Runtime.Register ("com/solletro/wormapi/WormInitializationState", DoNotGenerateAcw=true)]
public sealed class WormInitializationState : global::Java.Lang.Enum {

	/// <summary>
	/// Reads the Java static field on each access and wraps it. TransferLocalRef hands the fetched
	/// local reference to GetObject to release.
	/// </summary>
	[global::Android.Runtime.Register ("WORM_INIT_DECOMMISSIONED")]
	public static global::Com.Solletro.Wormapi.WormInitializationState WormInitDecommissioned {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitializationState> (_members.StaticFields.GetObjectValue ("WORM_INIT_DECOMMISSIONED.Lcom/solletro/wormapi/WormInitializationState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("WORM_INIT_INITIALIZED")]
	public static global::Com.Solletro.Wormapi.WormInitializationState WormInitInitialized {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitializationState> (_members.StaticFields.GetObjectValue ("WORM_INIT_INITIALIZED.Lcom/solletro/wormapi/WormInitializationState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
	}

	[global::Android.Runtime.Register ("WORM_INIT_UNINITIALIZED")]
	public static global::Com.Solletro.Wormapi.WormInitializationState WormInitUninitialized {
		get {
			return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitializationState> (_members.StaticFields.GetObjectValue ("WORM_INIT_UNINITIALIZED.Lcom/solletro/wormapi/WormInitializationState;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Although declared after the properties, this initializer runs before any of them reads
	/// _members, since C# initializes static fields before their first use.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormInitializationState", typeof (WormInitializationState));

	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Internal because Java enum constants cannot be created from managed code; the runtime uses
	/// this only to wrap constants returned from Java.
	/// </summary>
	internal WormInitializationState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Passes swigValue to Java static swigToEnum and wraps the returned constant. Any handling of
	/// an unmatched value happens in Java.
	/// </summary>
	[global::Android.Runtime.Register ("swigToEnum", "(I)Lcom/solletro/wormapi/WormInitializationState;", "")]
	public static unsafe global::Com.Solletro.Wormapi.WormInitializationState SwigToEnum (int swigValue)
	{
		const string __id = "swigToEnum.(I)Lcom/solletro/wormapi/WormInitializationState;";
		var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		__args [0] = new global::Java.Interop.JniArgumentValue (swigValue);
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
		return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitializationState> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
	}

	[global::Android.Runtime.Register ("swigValue", "()I", "")]
	public unsafe int SwigValue ()
	{
		const string __id = "swigValue.()I";
		// Uses a nonvirtual call because the class is sealed and no managed override can exist.
		var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
		return __rm;
	}

	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/solletro/wormapi/WormInitializationState;", "")]
	public static unsafe global::Com.Solletro.Wormapi.WormInitializationState? ValueOf (string? name)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lcom/solletro/wormapi/WormInitializationState;";
		// The name becomes a Java string local reference, which the finally block deletes even if
		// the Java call throws.
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject can yield null here, which matches the nullable return type.
			return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitializationState> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	[global::Android.Runtime.Register ("values", "()[Lcom/solletro/wormapi/WormInitializationState;", "")]
	public static unsafe global::Com.Solletro.Wormapi.WormInitializationState[] Values ()
	{
		const string __id = "values.()[Lcom/solletro/wormapi/WormInitializationState;";
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		// Copies the Java array into a new managed array of wrapped constants; the Java array's
		// local reference is released by the transfer.
		return (global::Com.Solletro.Wormapi.WormInitializationState[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solletro.Wormapi.WormInitializationState));
	}

}
}
