/*
 * Wraps the Java class com/solletro/wormapi/WormStoreInternal, a subclass of WormStore, so C# code
 * can construct it and read the long that its static getCPtr returns. Both constructors that take
 * arguments follow the same steps. They return early if a handle is already bound; otherwise they
 * create the Java object, take ownership of its local reference, and finish construction with the
 * same argument array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreInternal']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormStoreInternal", DoNotGenerateAcw=true)]
	public class WormStoreInternal : global::Com.Solletro.Wormapi.WormStore {
		/// <summary>
		/// This subclass needs its own cache because constructor and method lookups are made
		/// against com/solletro/wormapi/WormStoreInternal, not against the parent class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormStoreInternal", typeof (WormStoreInternal));

		/// <summary>
		/// new is needed because the base class declares its own class_ref; this one returns the
		/// WormStoreInternal class handle.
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
			// Both threshold values come from this class's own cache, so instances report
			// WormStoreInternal rather than the parent type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object handle that already exists.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:Remove unused parameter", Justification = "handle and transfer are required to match Activation Requirements.")]
		protected WormStoreInternal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStoreInternal']/constructor[@name='WormStoreInternal' and count(parameter)=1 and parameter[1][@type='com.solletro.wormapi.WormTSEReaderWriter']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/solletro/wormapi/WormTSEReaderWriter;)V", "")]
		public unsafe WormStoreInternal (global::Com.Solletro.Wormapi.WormTSEReaderWriter? tseReaderWriter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null tseReaderWriter reaches the Java constructor as null.
				__args [0] = new JniArgumentValue (tseReaderWriter == null ? IntPtr.Zero : ((global::Java.Lang.Object) tseReaderWriter).Handle);
				// The same signature string and argument array go to both creation steps, and they
				// must name the same Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/solletro/wormapi/WormTSEReaderWriter;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/solletro/wormapi/WormTSEReaderWriter;)V", this, __args);
			} finally {
				// Keeps tseReaderWriter reachable until the Java constructor has run.
				GC.KeepAlive (tseReaderWriter);
			}
		}

		/// <summary>
		/// Constructor taking a long and a boolean, which map to the JNI primitives J and Z.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected unsafe WormStoreInternal (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Both values are passed as primitives, so there is no reference to delete or keep
			// alive.
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		[global::Android.Runtime.Register ("getCPtr", "(Lcom/solletro/wormapi/WormStoreInternal;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Solletro.Wormapi.WormStoreInternal? obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// Returns the 64-bit value from the Java static getCPtr unchanged; a null obj is
				// passed through as Java null.
				return _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lcom/solletro/wormapi/WormStoreInternal;)J", __args);
			} finally {
				GC.KeepAlive (obj);
			}
		}

	}
}
