using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormFlashHealthSummary']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormFlashHealthSummary", DoNotGenerateAcw=true)]
	public class WormFlashHealthSummary : global::Java.Lang.Object, global::Java.IO.ICloseable {
		/// <summary>
		/// Must name the Java class exactly. The methods below resolve through this at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormFlashHealthSummary", typeof (WormFlashHealthSummary));

		internal static new IntPtr class_ref {
			get {
				// Hides the base class_ref so this handle is the WormFlashHealthSummary class.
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
			// Paired with ThresholdType, this lets the runtime pick nonvirtual Java calls when the
			// object is a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this to wrap an existing Java object. transfer says who releases the
		/// reference.
		/// </summary>
		protected WormFlashHealthSummary (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormFlashHealthSummary']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "")]
		public virtual unsafe void Close ()
		{
			// Forwards ICloseable.Close to the Java close(). ()V means no arguments and a void
			// return.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormFlashHealthSummary']/method[@name='delete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("delete", "()V", "")]
		public virtual unsafe void Delete ()
		{
			// Virtual call into the Java delete(), so Java-side overrides take effect.
			const string __id = "delete.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
