/*
 * Wraps the Java class com/solletro/wormapi/WormStoreLan, a WormStore subclass built from a URL
 * string and an API token string, and lets calls flow both ways. C# calls to Lock, Unlock,
 * Tse_listConnectedTses and Tse_select invoke the Java methods and convert byte arrays to and from
 * Java arrays. Each of these methods has a Get…Handler connector, named in its Register attribute,
 * that lazily builds and caches a delegate to an n_ method. When a managed subclass overrides one
 * of them, Java calls arrive in that n_ method, which looks up the managed wrapper and calls the
 * override. Tse_select copies the array back after the call in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreLan']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormStoreLan", DoNotGenerateAcw=true)]
	public class WormStoreLan : global::Com.Solletro.Wormapi.WormStore {
		/// <summary>
		/// This class's own member cache; every lookup below is made against
		/// com/solletro/wormapi/WormStoreLan.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormStoreLan", typeof (WormStoreLan));

		/// <summary>
		/// Hides the base class_ref and returns the WormStoreLan class handle instead.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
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
			// The threshold values identify WormStoreLan to the Java.Lang.Object base.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object handle that already exists,
		/// including inside the n_ callbacks below.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "handle and transfer are required to match Activation Requirements.")]
		protected WormStoreLan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreLan']/constructor[@name='WormStoreLan' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe WormStoreLan (string? url, string? apiToken) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before the try block, with null giving a
			// zero handle, and are deleted in the finally block after construction.
			var native_url = JNIEnv.NewString (url);
			var native_apiToken = JNIEnv.NewString (apiToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_apiToken);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// Ownership of the new object's local reference passes to this wrapper before
				// FinishCreateInstance runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_apiToken);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected unsafe WormStoreLan (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// cPtr and cMemoryOwn go as JNI long and boolean primitives.
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		[global::Android.Runtime.Register ("getCPtr", "(Lcom/solletro/wormapi/WormStoreLan;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Solletro.Wormapi.WormStoreLan? obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// Returns the long from the Java static getCPtr unchanged.
				return _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lcom/solletro/wormapi/WormStoreLan;)J", __args);
			} finally {
				GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Cached delegate for n_Lock; it is built on the first request and reused after that.
		/// </summary>
		static Delegate? cb_lock;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on Lock; the runtime calls it by that name
		/// when it binds Java's lock to a managed override, which is why no C# code calls it.
		/// </summary>
		static Delegate GetLockHandler ()
		{
			if (cb_lock == null)
				cb_lock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Lock);
			return cb_lock;
		}

		static void n_Lock (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the reference belongs to the Java caller and the wrapper must
			// not delete it.
			global::Com.Solletro.Wormapi.WormStoreLan __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStoreLan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual Lock, so the managed override runs.
			__this.Lock ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreLan']/method[@name='lock' and count(parameter)=0]"
		[global::Android.Runtime.Register ("lock", "()V", "GetLockHandler")]
		public virtual unsafe void Lock ()
		{
			// Lock is virtual, so an override changes both C# calls and, through the connector,
			// calls made from Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("lock.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for n_Tse_listConnectedTses, built once by the handler below.
		/// </summary>
		static Delegate? cb_tse_listConnectedTses;
#pragma warning disable 0169
		static Delegate GetTse_listConnectedTsesHandler ()
		{
			if (cb_tse_listConnectedTses == null)
				cb_tse_listConnectedTses = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Tse_listConnectedTses);
			return cb_tse_listConnectedTses;
		}

		static IntPtr n_Tse_listConnectedTses (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStoreLan __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStoreLan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed byte[][] result is copied into a new Java array of byte arrays, and its
			// handle is returned to the Java caller.
			return JNIEnv.NewArray <byte[]>(__this.Tse_listConnectedTses ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreLan']/method[@name='tse_listConnectedTses' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_listConnectedTses", "()[[B", "GetTse_listConnectedTsesHandler")]
		public virtual unsafe byte[][] Tse_listConnectedTses ()
		{
			const string __id = "tse_listConnectedTses.()[[B";
			// The Java method returns a [[B, an array of byte arrays.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a managed array whose elements are byte[], and
			// TransferLocalRef releases the local reference afterwards.
			return (byte[][]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte[]));
		}

		/// <summary>
		/// Cached delegate for n_Tse_select_arrayB.
		/// </summary>
		static Delegate? cb_tse_select_arrayB;
#pragma warning disable 0169
		static Delegate GetTse_select_arrayBHandler ()
		{
			if (cb_tse_select_arrayB == null)
				cb_tse_select_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Tse_select_arrayB);
			return cb_tse_select_arrayB;
		}

		static void n_Tse_select_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_serialNumber)
		{
			global::Com.Solletro.Wormapi.WormStoreLan __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStoreLan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java array is copied into a new managed array, with DoNotTransfer leaving the
			// caller's reference alone; a null Java array gives null.
			var serialNumber = (byte[]?) JNIEnv.GetArray (native_serialNumber, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Tse_select (serialNumber);
			// After the override runs, its changes to the managed copy are written back into the
			// Java array so the Java caller sees them; with a null array there is nothing to copy.
			if (serialNumber != null)
				JNIEnv.CopyArray (serialNumber, native_serialNumber);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreLan']/method[@name='tse_select' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("tse_select", "([B)V", "GetTse_select_arrayBHandler")]
		public virtual unsafe void Tse_select (byte[]? serialNumber)
		{
			const string __id = "tse_select.([B)V";
			// NewArray makes a Java copy of serialNumber; null gives a zero handle, which Java
			// receives as null.
			var native_serialNumber = JNIEnv.NewArray (serialNumber);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serialNumber);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only for a non-null array: the Java contents are copied back first, so any
				// change the Java method made to the bytes appears in the caller's array. The
				// local reference is deleted only after that copy, since the copy reads through
				// it.
				if (serialNumber != null) {
					JNIEnv.CopyArray (native_serialNumber, serialNumber);
					JNIEnv.DeleteLocalRef (native_serialNumber);
				}
				GC.KeepAlive (serialNumber);
			}
		}

		/// <summary>
		/// Cached delegate for n_Unlock, built once by GetUnlockHandler.
		/// </summary>
		static Delegate? cb_unlock;
#pragma warning disable 0169
		static Delegate GetUnlockHandler ()
		{
			if (cb_unlock == null)
				cb_unlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Unlock);
			return cb_unlock;
		}

		static void n_Unlock (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the Java caller still owns this reference.
			global::Com.Solletro.Wormapi.WormStoreLan __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStoreLan> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Unlock ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreLan']/method[@name='unlock' and count(parameter)=0]"
		[global::Android.Runtime.Register ("unlock", "()V", "GetUnlockHandler")]
		public virtual unsafe void Unlock ()
		{
			// Unlock is virtual like Lock, and its connector routes Java calls to a managed
			// override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("unlock.()V", this, null);
		}

	}
}
