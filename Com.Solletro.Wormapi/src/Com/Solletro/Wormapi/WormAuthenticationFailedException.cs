using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormAuthenticationFailedException']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormAuthenticationFailedException", DoNotGenerateAcw=true)]
	public class WormAuthenticationFailedException : global::Com.Solletro.Wormapi.WormException {
		/// <summary>
		/// The JNI name must match the Java class exactly. Every field and method lookup through
		/// _members resolves against it, and a mismatch fails only at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormAuthenticationFailedException", typeof (WormAuthenticationFailedException));

		/// <summary>
		/// The new modifier hides the base exception's class_ref, so this type hands out its own
		/// Java class handle instead of WormException's.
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
			// Together with ThresholdType, this lets the runtime tell this bound type from a
			// managed subclass when it picks virtual or nonvirtual Java calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java exception that already exists. transfer says
		/// whether the wrapper takes over the JNI reference.
		/// </summary>
		protected WormAuthenticationFailedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual unsafe int RemainingRetries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormAuthenticationFailedException']/method[@name='getRemainingRetries' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRemainingRetries", "()I", "")]
			get {
				const string __id = "getRemainingRetries.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
	}
}
