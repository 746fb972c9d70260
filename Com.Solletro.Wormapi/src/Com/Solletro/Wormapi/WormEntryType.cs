/*
 * Wraps a Java enum of three constants so managed code can read them and convert between
 * constants, their names and their int values through JNI. Each constant property reads the Java
 * static field on every access. All calls go through the shared _members table, using the member
 * name plus the JNI signature in each __id string. The class is sealed and has only an internal
 * constructor, so instances come only from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntryType']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormEntryType", DoNotGenerateAcw=true)]
	public sealed class WormEntryType : global::Java.Lang.Enum {
		/// <summary>
		/// Reads the static field on each call and wraps the result, releasing the JNI local
		/// reference. The Register name must match the Java field name exactly.
		/// </summary>
		[global::Android.Runtime.Register ("WORM_ENTRY_TYPE_SE_AUDIT_LOG_MESSAGE")]
		public static global::Com.Solletro.Wormapi.WormEntryType WormEntryTypeSeAuditLogMessage {
			get {
				const string __id = "WORM_ENTRY_TYPE_SE_AUDIT_LOG_MESSAGE.Lcom/solletro/wormapi/WormEntryType;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntryType> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Same field read as the other constants; this property keeps no value of its own.
		/// </summary>
		[global::Android.Runtime.Register ("WORM_ENTRY_TYPE_SYSTEM_LOG_MESSAGE")]
		public static global::Com.Solletro.Wormapi.WormEntryType WormEntryTypeSystemLogMessage {
			get {
				const string __id = "WORM_ENTRY_TYPE_SYSTEM_LOG_MESSAGE.Lcom/solletro/wormapi/WormEntryType;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntryType> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("WORM_ENTRY_TYPE_TRANSACTION")]
		public static global::Com.Solletro.Wormapi.WormEntryType WormEntryTypeTransaction {
			get {
				const string __id = "WORM_ENTRY_TYPE_TRANSACTION.Lcom/solletro/wormapi/WormEntryType;";
				var __ret = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntryType> (__ret.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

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
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/solletro/wormapi/WormEntryType", typeof (WormEntryType));

		/// <summary>
		/// Used by the runtime to wrap an enum constant returned from Java.
		/// </summary>
		internal WormEntryType (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntryType']/method[@name='swigToEnum' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("swigToEnum", "(I)Lcom/solletro/wormapi/WormEntryType;", "")]
		public static unsafe global::Com.Solletro.Wormapi.WormEntryType SwigToEnum (int swigValue)
		{
			// Asks the Java static swigToEnum to map an int to its constant. The Java method
			// decides what happens for an int that matches no constant.
			const string __id = "swigToEnum.(I)Lcom/solletro/wormapi/WormEntryType;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (swigValue);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntryType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntryType']/method[@name='swigValue' and count(parameter)=0]"
		[global::Android.Runtime.Register ("swigValue", "()I", "")]
		public unsafe int SwigValue ()
		{
			const string __id = "swigValue.()I";
			// A nonvirtual call is used because the class is sealed, so no managed override can
			// exist and the lookup goes straight to this class's method.
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntryType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/solletro/wormapi/WormEntryType;", "")]
		public static unsafe global::Com.Solletro.Wormapi.WormEntryType ValueOf (string name)
		{
			// Creates a Java string as a local reference. The finally block deletes it whether or
			// not valueOf throws, so repeated calls do not build up local references.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/solletro/wormapi/WormEntryType;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A standard Java enum valueOf matches only an exact constant name, such as
				// "WORM_ENTRY_TYPE_TRANSACTION", and throws for any other name.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntryType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntryType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/solletro/wormapi/WormEntryType;", "")]
		public static unsafe global::Com.Solletro.Wormapi.WormEntryType[] Values ()
		{
			// Java values() lists the constants in declaration order; the result is a new managed
			// array each time.
			const string __id = "values.()[Lcom/solletro/wormapi/WormEntryType;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray wraps each element as a WormEntryType and releases the array's local
			// reference.
			return (global::Com.Solletro.Wormapi.WormEntryType[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solletro.Wormapi.WormEntryType));
		}

	}
}
