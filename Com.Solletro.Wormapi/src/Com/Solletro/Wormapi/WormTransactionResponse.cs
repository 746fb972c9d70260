using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTransactionResponse']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormTransactionResponse", DoNotGenerateAcw=true)]
	public class WormTransactionResponse : global::Java.Lang.Object, global::Java.IO.ICloseable {
		/// <summary>
		/// The JNI class name must match the Java class. All seven method lookups resolve through
		/// _members at runtime.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormTransactionResponse", typeof (WormTransactionResponse));

		internal static new IntPtr class_ref {
			get {
				// Hides the inherited class_ref so callers get this class's handle.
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
		/// The runtime wraps Java response objects with this constructor. transfer decides
		/// ownership of the JNI reference.
		/// </summary>
		protected WormTransactionResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTransactionResponse']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "")]
		public virtual unsafe void Close ()
		{
			// Implements Java.IO.ICloseable by calling the Java close() virtually.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTransactionResponse']/method[@name='delete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("delete", "()V", "")]
		public virtual unsafe void Delete ()
		{
			const string __id = "delete.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTransactionResponse']/method[@name='logTime' and count(parameter)=0]"
		[global::Android.Runtime.Register ("logTime", "()J", "")]
		public virtual unsafe long LogTime ()
		{
			// The J in ()J is a Java long, so the value arrives as a 64-bit C# long.
			const string __id = "logTime.()J";
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTransactionResponse']/method[@name='serialNumber' and count(parameter)=0]"
		[global::Android.Runtime.Register ("serialNumber", "()[B", "")]
		public virtual unsafe byte[] SerialNumber ()
		{
			const string __id = "serialNumber.()[B";
			// ()[B returns a Java byte[] as a local reference, which the next line consumes.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a new managed byte[]. TransferLocalRef also
			// releases the local reference, so every call yields a fresh copy.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTransactionResponse']/method[@name='signatureCounter' and count(parameter)=0]"
		[global::Android.Runtime.Register ("signatureCounter", "()J", "")]
		public virtual unsafe long SignatureCounter ()
		{
			// ()J means a Java long is mapped to a C# long. The full 64-bit range passes through
			// unchanged.
			const string __id = "signatureCounter.()J";
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTransactionResponse']/method[@name='signature' and count(parameter)=0]"
		[global::Android.Runtime.Register ("signature", "()[B", "")]
		public virtual unsafe byte[] Signature ()
		{
			const string __id = "signature.()[B";
			// The Java byte[] arrives as a local reference. It is copied and freed just below, the
			// same way as SerialNumber.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormTransactionResponse']/method[@name='transactionNumber' and count(parameter)=0]"
		[global::Android.Runtime.Register ("transactionNumber", "()J", "")]
		public virtual unsafe long TransactionNumber ()
		{
			// A 64-bit Java long. Its id must match both the name and the ()J signature of the
			// Java method.
			const string __id = "transactionNumber.()J";
			return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
		}
	}
}
