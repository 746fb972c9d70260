using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTSEReaderWriter']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormTSEReaderWriter", DoNotGenerateAcw=true)]
	public class WormTSEReaderWriter : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class name must match the Java class. No members are bound here beyond the
		/// Java.Lang.Object ones.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormTSEReaderWriter", typeof (WormTSEReaderWriter));

		internal static new IntPtr class_ref {
			get {
				// Hides Java.Lang.Object's class_ref so the handle is this Java class.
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
			// Lets the runtime tell this bound type from a managed subclass when dispatching
			// inherited Java calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. Managed code gets instances only from Java, not through a
		/// public constructor.
		/// </summary>
		protected WormTSEReaderWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
