/*
 * Wraps the Java Android service class com/solletro/wormapi/WormKeepAliveService. The class is
 * sealed, and beyond the usual peer plumbing it offers only a constructor and OnBind, which calls
 * the Java onBind through JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Solletro.Wormapi {

// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormKeepAliveService']"
[global::Android.Runtime.Register ("com/solletro/wormapi/WormKeepAliveService", DoNotGenerateAcw=true)]
public sealed class WormKeepAliveService : global::Android.App.Service {
	/// <summary>
	/// Lookup table for this service class, used by the constructor and OnBind.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormKeepAliveService", typeof (WormKeepAliveService));

	internal static new global::System.IntPtr class_ref {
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
	/// Used by the runtime to wrap an existing Java service instance without running the Java
	/// constructor.
	/// </summary>
	internal WormKeepAliveService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe WormKeepAliveService () : base (
		 global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero Handle means the Java object exists already, for example when Android created
		// the service, so no second instance is made.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// Creates the Java object with its no-argument constructor and binds the local reference
		// before the constructor finishes.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	[global::Android.Runtime.Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "")]
	public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
	{
		const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null intent is passed as a null Java reference.
			__args [0] = new global::Java.Interop.JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			// Dispatches to Java onBind(Intent); the returned binder, which may be null, is
			// wrapped as a managed IBinder.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps intent reachable until the Java call returns, so its handle stays valid during
			// the call.
			global::System.GC.KeepAlive (intent);
		}
	}

}
}
