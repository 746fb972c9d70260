using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormCardNeedsRemountException']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormCardNeedsRemountException", DoNotGenerateAcw=true)]
	public class WormCardNeedsRemountException : global::Com.Solletro.Wormapi.WormException {
		/// <summary>
		/// The JNI class name must match the Java class exactly, because _members resolves every
		/// lookup through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormCardNeedsRemountException", typeof (WormCardNeedsRemountException));

		/// <summary>
		/// Hides WormException's class_ref, so handles refer to this subclass and not to the base
		/// exception.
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Lets the runtime tell this bound type from managed subclasses when it dispatches
			// Java calls.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java exception object. transfer decides who releases the JNI
		/// reference.
		/// </summary>
		protected WormCardNeedsRemountException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
