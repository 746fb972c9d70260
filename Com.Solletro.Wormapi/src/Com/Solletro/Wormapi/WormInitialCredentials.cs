/*
 * Wraps the Java class com/solletro/wormapi/WormInitialCredentials so managed code can read its
 * three byte-array values and call close(), delete() and the static getCPtr(). Calls flow in two
 * directions. Each public method forwards through JNI to the Java method with the same name and
 * signature, using the shared _members table. Each n_* method with its Get*Handler is the reverse
 * path: Java calls into a managed override, and its result is converted back into a Java value.
 * Returned arrays are copies, so changing a managed array does not change the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Solletro.Wormapi {

// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormInitialCredentials']"
[global::Android.Runtime.Register ("com/solletro/wormapi/WormInitialCredentials", DoNotGenerateAcw=true)]
public class WormInitialCredentials : global::Java.Lang.Object, global::Java.IO.ICloseable {
	/// <summary>
	/// One lookup table for this JNI class; every method, field and type lookup below uses it,
	/// keyed by "name.signature" strings such as "adminPin.()[B".
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormInitialCredentials", typeof (WormInitialCredentials));

	/// <summary>
	/// Raw JNI class handle, the same value ThresholdClass returns; `new` hides the base class
	/// member of the same name.
	/// </summary>
	internal static new global::System.IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Hands the base Java.Lang.Object this class's table, so base-class calls resolve against
		// this Java class.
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
	/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
	/// takes ownership of the given reference.
	/// </summary>
	protected WormInitialCredentials (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Runs the Java constructor with signature (JZ)V, passing cPtr as the long and cMemoryOwn as
	/// the boolean, in that order.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
	protected unsafe WormInitialCredentials (long cPtr, bool cMemoryOwn) : base (
		 global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle means a Java object is already bound to this peer, so no second Java
		// object is created.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
		__args [0] = new global::Java.Interop.JniArgumentValue (cPtr);
		__args [1] = new global::Java.Interop.JniArgumentValue (cMemoryOwn);
		// The managed runtime type is passed so a subclass gets an instance of its own Java class.
		// SetHandle binds the new local reference before FinishCreateInstance runs the
		// constructor.
		var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", ((object) this).GetType (), __args);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
	}

	/// <summary>
	/// Cached delegate for Java-to-managed calls of adminPin. It is built on first request and then
	/// reused.
	/// </summary>
	static global::System.Delegate cb_adminPin;
#pragma warning disable 0169
	/// <summary>
	/// Named in AdminPin's Register attribute; the runtime calls it to obtain the callback when a
	/// managed subclass overrides AdminPin.
	/// </summary>
	static global::System.Delegate GetAdminPinHandler ()
	{
		if (cb_adminPin == null)
			cb_adminPin = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AdminPin);
		return cb_adminPin;
	}

	/// <summary>
	/// Java entry point: finds the managed peer without taking ownership of native__this, calls the
	/// possibly overridden AdminPin, and copies the result into a new Java byte array.
	/// </summary>
	static global::System.IntPtr n_AdminPin (global::System.IntPtr jnienv, global::System.IntPtr native__this)
	{
		global::Com.Solletro.Wormapi.WormInitialCredentials __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitialCredentials> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewArray (__this.AdminPin ());
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("adminPin", "()[B", "GetAdminPinHandler")]
	public virtual unsafe byte[] AdminPin ()
	{
		const string __id = "adminPin.()[B";

		// Calls Java adminPin() with no arguments; GetArray copies the returned elements into a
		// new managed byte[] and releases the local reference.
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	static global::System.Delegate cb_adminPuk;
#pragma warning disable 0169
	static global::System.Delegate GetAdminPukHandler ()
	{
		if (cb_adminPuk == null)
			cb_adminPuk = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AdminPuk);
		return cb_adminPuk;
	}

	static global::System.IntPtr n_AdminPuk (global::System.IntPtr jnienv, global::System.IntPtr native__this)
	{
		global::Com.Solletro.Wormapi.WormInitialCredentials __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitialCredentials> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewArray (__this.AdminPuk ());
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("adminPuk", "()[B", "GetAdminPukHandler")]
	public virtual unsafe byte[] AdminPuk ()
	{
		const string __id = "adminPuk.()[B";

		// Same pattern as AdminPin, but for Java adminPuk().
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	static global::System.Delegate cb_close;
#pragma warning disable 0169
	static global::System.Delegate GetCloseHandler ()
	{
		if (cb_close == null)
			cb_close = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
		return cb_close;
	}

	static void n_Close (global::System.IntPtr jnienv, global::System.IntPtr native__this)
	{
		global::Com.Solletro.Wormapi.WormInitialCredentials __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitialCredentials> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.Close ();
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
	public virtual unsafe void Close ()
	{
		const string __id = "close.()V";

		// Forwards to Java close(), which is the method the ICloseable interface declares.
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	static global::System.Delegate cb_delete;
#pragma warning disable 0169
	static global::System.Delegate GetDeleteHandler ()
	{
		if (cb_delete == null)
			cb_delete = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Delete);
		return cb_delete;
	}

	static void n_Delete (global::System.IntPtr jnienv, global::System.IntPtr native__this)
	{
		global::Com.Solletro.Wormapi.WormInitialCredentials __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitialCredentials> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.Delete ();
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("delete", "()V", "GetDeleteHandler")]
	public virtual unsafe void Delete ()
	{
		const string __id = "delete.()V";

		// Forwards to Java delete(); nothing on the managed side changes.
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	/// <summary>
	/// Static call to Java getCPtr(obj), returning its long result; a null obj is passed as a null
	/// Java reference.
	/// </summary>
	[global::Android.Runtime.Register ("getCPtr", "(Lcom/solletro/wormapi/WormInitialCredentials;)J", "")]
	protected static unsafe long GetCPtr (global::Com.Solletro.Wormapi.WormInitialCredentials? obj)
	{
		const string __id = "getCPtr.(Lcom/solletro/wormapi/WormInitialCredentials;)J";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
			var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
			return __rm;
		} finally {
			// Keeps obj reachable until the Java call returns, so its handle cannot be released
			// mid-call.
			global::System.GC.KeepAlive (obj);
		}
	}

	static global::System.Delegate cb_timeAdminPin;
#pragma warning disable 0169
	static global::System.Delegate GetTimeAdminPinHandler ()
	{
		if (cb_timeAdminPin == null)
			cb_timeAdminPin = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_TimeAdminPin);
		return cb_timeAdminPin;
	}

	static global::System.IntPtr n_TimeAdminPin (global::System.IntPtr jnienv, global::System.IntPtr native__this)
	{
		global::Com.Solletro.Wormapi.WormInitialCredentials __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitialCredentials> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewArray (__this.TimeAdminPin ());
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("timeAdminPin", "()[B", "GetTimeAdminPinHandler")]
	public virtual unsafe byte[] TimeAdminPin ()
	{
		const string __id = "timeAdminPin.()[B";

		// Same copying pattern as AdminPin, for Java timeAdminPin().
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
		return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
	}

	/// <summary>
	/// Each get and set reads or writes the Java boolean field swigCMemOwn through JNI, so the
	/// value is never cached on the managed side.
	/// </summary>
	[global::Android.Runtime.Register ("swigCMemOwn")]
	protected bool SwigCMemOwn {
		get {
			const string __id = "swigCMemOwn.Z";
			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
			return __v;
		}
		set {
			const string __id = "swigCMemOwn.Z";
			try {

				_members.InstanceFields.SetValue (__id, this, value);
			} finally {
			}
		}
	}
}
}
