/*
 * Wraps the Java class WormEntry so managed code can call its methods through JNI, and lets Java
 * call back into managed subclasses. Every public member looks up its Java method or field by the
 * name and JNI signature in its __id string, and invokes it through the shared _members table.
 * Arrays and enum values are converted between the two sides on the way. Each Get*Handler lazily
 * builds and caches a delegate to the matching n_* function, and the Register attributes name
 * these handlers so the runtime can bind Java's callbacks. Each n_* resolves the managed peer and
 * calls the virtual member, so an override in C# is what Java reaches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormEntry", DoNotGenerateAcw=true)]
	public class WormEntry : global::Java.Lang.Object, global::Java.IO.ICloseable {
		/// <summary>
		/// One cached callback delegate per overridable Java method. Each is filled on first use by
		/// its Get*Handler and never cleared here, so later registrations reuse the same delegate.
		/// </summary>
		static Delegate? cb_isValid;
		static Delegate? cb_close;
		static Delegate? cb_delete;
		static Delegate? cb_id;
		static Delegate? cb_logMessageLength;
		static Delegate? cb_next;
		static Delegate? cb_processDataLength;
		static Delegate? cb_readLogMessage;
		static Delegate? cb_readProcessData;
		static Delegate? cb_type;

		/// <summary>
		/// Reads and writes the Java instance field swigCMemOwn through JNI on every access, with
		/// no managed copy. The ".Z" suffix is the JNI descriptor for boolean, so the Java field
		/// must have exactly that name and type for the lookup to succeed.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn
		{
			get {
				return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this);
			}
			set {
				_members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value);
			}
		}

		/// <summary>
		/// JNI class handle for com/solletro/wormapi/WormEntry, taken from the static _members
		/// table. "new" hides the base class's class_ref, so code in this type sees its own class.
		/// </summary>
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

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type that this
		/// binding level stands for. The runtime uses them to tell instances of this exact type
		/// from managed subclasses.
		/// </summary>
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

		/// <summary>
		/// Shared lookup table for every JNI method and field access in this class. It ties the
		/// Java class name to this managed type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/solletro/wormapi/WormEntry", typeof (WormEntry));

		/// <summary>
		/// Wraps an existing Java object when a WormEntry reference arrives from Java. transfer
		/// says whether the wrapper takes over the incoming reference.
		/// </summary>
		protected WormEntry (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/constructor[@name='WormEntry' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected unsafe WormEntry (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If the Java object was created first and the runtime is now running this constructor
			// for it, Handle is already set. Returning here keeps a second Java object from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(JZ)V";
			// The two arguments follow the "(JZ)V" signature in order: a Java long for cPtr, then
			// a Java boolean for cMemoryOwn.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			// StartCreateInstance creates the Java object for the instance's runtime type, which
			// may be a managed subclass. SetHandle takes ownership of the returned local reference
			// before FinishCreateInstance completes construction with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Java callback: finds or creates the managed peer for native__this without taking
		/// ownership of the JNI reference. It then reads the virtual IsValid, so any managed
		/// override answers Java.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.IsValid;
		}

		public virtual unsafe bool IsValid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='isValid' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				const string __id = "isValid.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Same callback pattern as n_IsValid, routing Java's close() to the managed Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Forwards to Java close(). As the ICloseable implementation, this is what code
			// holding the object through that interface reaches.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Delete);
			return cb_delete;
		}

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Delete ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='delete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			// Forwards to Java delete(). The Java side decides what is released and whether the
			// entry can still be used.
			const string __id = "delete.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.solletro.wormapi.WormEntry']]"
		[global::Android.Runtime.Register ("getCPtr", "(Lcom/solletro/wormapi/WormEntry;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Solletro.Wormapi.WormEntry? obj)
		{
			// Returns the long that Java getCPtr gives for obj. A null obj is passed as a null
			// reference (IntPtr.Zero), and the Java method decides the result in that case.
			const string __id = "getCPtr.(Lcom/solletro/wormapi/WormEntry;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((obj == null) ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				// Keeps obj reachable until the JNI call returns, so the garbage collector cannot
				// release its handle while Java is still using it.
				GC.KeepAlive (obj);
			}
		}

		static Delegate GetIdHandler ()
		{
			if (cb_id == null)
				cb_id = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_Id);
			return cb_id;
		}

		/// <summary>
		/// Java callback for id(). The override's 64-bit value goes straight back, since a long
		/// needs no conversion.
		/// </summary>
		static long n_Id (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Id ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='id' and count(parameter)=0]"
		[global::Android.Runtime.Register ("id", "()J", "GetIdHandler")]
		public virtual unsafe long Id ()
		{
			const string __id = "id.()J";
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static Delegate GetLogMessageLengthHandler ()
		{
			if (cb_logMessageLength == null)
				cb_logMessageLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_LogMessageLength);
			return cb_logMessageLength;
		}

		static long n_LogMessageLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.LogMessageLength ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='logMessageLength' and count(parameter)=0]"
		[global::Android.Runtime.Register ("logMessageLength", "()J", "GetLogMessageLengthHandler")]
		public virtual unsafe long LogMessageLength ()
		{
			const string __id = "logMessageLength.()J";
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static Delegate GetNextHandler ()
		{
			if (cb_next == null)
				cb_next = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Next);
			return cb_next;
		}

		static void n_Next (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Routes Java's next() to the managed Next. It returns nothing, so any effect is
			// visible only through later calls on the same entry.
			__this.Next ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='next' and count(parameter)=0]"
		[global::Android.Runtime.Register ("next", "()V", "GetNextHandler")]
		public virtual unsafe void Next ()
		{
			// Nothing is cached on the managed side, so every value read after this call is
			// fetched again from Java.
			const string __id = "next.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetProcessDataLengthHandler ()
		{
			if (cb_processDataLength == null)
				cb_processDataLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_ProcessDataLength);
			return cb_processDataLength;
		}

		static long n_ProcessDataLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.ProcessDataLength ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='processDataLength' and count(parameter)=0]"
		[global::Android.Runtime.Register ("processDataLength", "()J", "GetProcessDataLengthHandler")]
		public virtual unsafe long ProcessDataLength ()
		{
			const string __id = "processDataLength.()J";
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}

		static Delegate GetReadLogMessageHandler ()
		{
			if (cb_readLogMessage == null)
				cb_readLogMessage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadLogMessage);
			return cb_readLogMessage;
		}

		static IntPtr n_ReadLogMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the byte array returned by the override into a new Java byte[]. Java receives
			// a local reference to that copy.
			return JNIEnv.NewArray (__this.ReadLogMessage ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='readLogMessage' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readLogMessage", "()[B", "GetReadLogMessageHandler")]
		public virtual unsafe byte[] ReadLogMessage ()
		{
			const string __id = "readLogMessage.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java array into a new managed byte[] and, with TransferLocalRef,
			// releases the local reference. A null Java array yields null.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetReadProcessDataHandler ()
		{
			if (cb_readProcessData == null)
				cb_readProcessData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReadProcessData);
			return cb_readProcessData;
		}

		static IntPtr n_ReadProcessData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.ReadProcessData ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='readProcessData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readProcessData", "()[B", "GetReadProcessDataHandler")]
		public virtual unsafe byte[] ReadProcessData ()
		{
			const string __id = "readProcessData.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Same copy as ReadLogMessage. The result is a snapshot, so changing the managed array
			// leaves the Java data unchanged.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate GetTypeHandler ()
		{
			if (cb_type == null)
				cb_type = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Type);
			return cb_type;
		}

		static IntPtr n_Type (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormEntry __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the returned enum wrapper to a new local JNI reference, the form Java
			// expects for an object returned from a native method.
			return JNIEnv.ToLocalJniHandle (__this.Type ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormEntry']/method[@name='type' and count(parameter)=0]"
		[global::Android.Runtime.Register ("type", "()Lcom/solletro/wormapi/WormEntryType;", "GetTypeHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormEntryType Type ()
		{
			const string __id = "type.()Lcom/solletro/wormapi/WormEntryType;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned enum constant and releases the local reference; use SwigValue on
			// the result for its int form.
			return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntryType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
