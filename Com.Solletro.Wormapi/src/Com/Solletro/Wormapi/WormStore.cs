/*
 * Lets managed code drive a Java object over JNI. Each method converts its arguments into JNI
 * values, turning strings and byte arrays into temporary Java local references. It then calls the
 * Java member through the shared _members table using a name-and-signature key, converts the
 * result back, and frees any temporaries in a finally block. For each virtual method, a lazily
 * built, statically cached delegate wraps a static n_ method, so a call made from Java on a
 * managed subclass reaches the managed override. Byte arrays travel by copy and are copied back
 * after the call, which gives them in-out behaviour in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormStore", DoNotGenerateAcw=true)]
	public class WormStore : global::Java.Lang.Object, global::Java.IO.ICloseable {

		/// <summary>
		/// JNI class reference for the Java type, read from the type object held by _members rather
		/// than looked up again here. 'new static' hides the base class's class_ref, so code in
		/// this class sees this Java class and not the base one.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Both attributes only hide this plumbing property from debugger views and code
		/// completion. They have no effect on what the property returns or how calls are
		/// dispatched.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's member table makes method and field lookups from this level of
			// the hierarchy go against "com/solletro/wormapi/WormStore".
			get { return _members; }

		}

		/// <summary>
		/// Java.Lang.Object uses ThresholdClass and ThresholdType together to tell a plain
		/// WormStore apart from a managed subclass. Both are taken from _members, so they match the
		/// member table that every invocation in this class uses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the raw class handle owned by the peer type inside _members. Callers get a
			// borrowed handle and must not delete it.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(WormStore) given to _members at the bottom of the
			// class, not this.GetType(). That is why it stays fixed for subclasses.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The runtime reaches
		/// this constructor when it needs a managed peer for a handle, for example through
		/// GetObject&lt;WormStore&gt; in the n_ methods. transfer says whether the new peer takes
		/// over the given reference or only reads it.
		/// </summary>
		protected WormStore (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/constructor[@name='WormStore' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe WormStore (string wormDirectory)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means the base constructor call already bound this peer to a
			// Java object, as happens when construction starts on the Java side. Returning early
			// skips creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is made before the try block, so the finally block can release it
			// whether StartCreateInstance and FinishCreateInstance succeed or throw.
			var native_wormDirectory = global::Android.Runtime.JNIEnv.NewString (wormDirectory);
			try {
				// The one-slot argument block lives on the stack until this constructor returns.
				// That covers both the start and finish calls below, which read the same block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The slot holds the local reference to the Java string, not the managed string.
				// This is why the reference must stay valid until FinishCreateInstance has run.
				__args [0] = new JniArgumentValue (native_wormDirectory);
				// Passing this.GetType() instead of typeof(WormStore) lets a managed subclass be
				// created as its own Java counterpart. The signature must match a Java constructor
				// exactly, here one taking a single java.lang.String and returning void.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				// TransferLocalRef hands the returned local reference to this peer, which replaces
				// it with the reference it keeps. After this line the method must neither use nor
				// delete __r's handle.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Has to come after SetHandle, because it completes construction of the object
				// that Handle now refers to. It uses the same signature string and argument block
				// as the start call, so any edit must change both together.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees only the temporary string reference. The object's own reference was
				// already taken over by SetHandle and stays with the peer.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_wormDirectory);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/constructor[@name='WormStore' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected unsafe WormStore (long cPtr, bool cMemoryOwn)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early exit as the string constructor: when the base constructor already bound a
			// Java object, nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are primitives, a long and a boolean, so no Java references are
			// created. That is why this constructor has no try/finally cleanup, unlike the string
			// overload.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// cPtr is passed through as a Java long without change. A value such as 0 goes across
			// exactly as given.
			__args [0] = new JniArgumentValue (cPtr);
			// cMemoryOwn becomes a Java boolean. Its position must match the Z that follows J in
			// the "(JZ)V" signature.
			__args [1] = new JniArgumentValue (cMemoryOwn);
			// "(JZ)V" picks the Java constructor taking a long then a boolean. It must agree with
			// the matching string in FinishCreateInstance two lines below.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", this.GetType (), __args);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='isOnlineSdk' and count(parameter)=0]"
		public static unsafe bool IsOnlineSdk {
			// The Register attribute sits on the getter because the Java member is the method
			// isOnlineSdk with signature "()Z", shown here as a static property. The empty
			// connector means managed code cannot override it.
			[global::Android.Runtime.Register ("isOnlineSdk", "()Z", "")]
			get {
				// Lookup key in "name.signature" form. _members resolves it to a Java method and
				// caches it, so the text must match the Java declaration exactly or the call fails
				// at runtime.
				const string __id = "isOnlineSdk.()Z";
				// A static call needs no instance, and the null argument pointer matches the empty
				// parameter list. The Java boolean comes back directly as a bool, with no object
				// conversion.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Key for the Java close method with no arguments and a void result. Close also
			// implements Java.IO.ICloseable through this call.
			const string __id = "close.()V";
			// The finally block is empty because a call without arguments creates no temporary
			// references that need releasing.
			try {
				// InvokeVirtualVoidMethod dispatches virtually when this is a plain WormStore. For
				// a managed subclass it calls the WormStore implementation directly, so an
				// override that calls base.Close() does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector delegate for close. The static field keeps the delegate reachable while
		/// the type is loaded, and Java may still call the native entry point built from it during
		/// that time.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Connector whose name appears in the Register attribute on Close. It is found by that
		/// name when a managed subclass registers its Java overrides, and it builds the delegate
		/// only on first request. Warning 0169 is silenced around it because nothing refers to it
		/// except that name.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_Close in exception handling, so a managed
			// exception thrown by an override is reported to Java instead of unwinding through
			// native frames.
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Close));
			return cb_close;
		}

		/// <summary>
		/// Entry point reached from Java. jnienv is the calling thread's JNI environment and
		/// native__this is the Java object. GetObject finds or creates the managed peer with
		/// DoNotTransfer because the reference belongs to the Java caller. The ! only quiets
		/// nullable analysis and adds no runtime check.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calling through the virtual Close means a managed subclass's override is what runs
			// for a Java-side close.
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the Java boolean field swigCMemOwn directly on every access, with "Z"
		/// as its JNI type. No managed copy is kept, so the value always reflects the Java object.
		/// The property is protected, so only this class and its subclasses use it.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get {
				// Each get is a JNI field read. A loop that reads SwigCMemOwn repeatedly makes one
				// JNI call per read.
				return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this);
			}
			set {
				// The new value is written straight into the Java field. Code on the Java side
				// sees it immediately, with no separate flush.
				_members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='delete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			// Key for the Java delete method. It has the same no-argument, void shape as close but
			// is a separate Java method, with its own connector and delegate.
			const string __id = "delete.()V";
			try {
				// Dispatch follows the same virtual-or-direct rule as Close, so a subclass
				// override of Delete that calls base.Delete() reaches the Java method once.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for delete, kept separate from cb_close so each Java method maps to
		/// exactly one native entry point.
		/// </summary>
		static Delegate cb_delete;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request, like the other connectors. Later requests return the same
		/// delegate object from cb_delete.
		/// </summary>
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Delete));
			return cb_delete;
		}

		/// <summary>
		/// Java-side entry for delete. It resolves the managed peer without taking ownership of
		/// native__this and then calls the virtual Delete.
		/// </summary>
		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Delete ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='entryForId' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("entryForId", "(J)Lcom/solletro/wormapi/WormEntry;", "GetEntryForId_JHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormEntry? EntryForId (long id)
		{
			// "(J)" means the Java method takes one long, and the result type after the
			// parenthesis is a WormEntry object reference.
			const string __id = "entryForId.(J)Lcom/solletro/wormapi/WormEntry;";
			try {
				// One stack slot for the id. No temporaries are created, which is why the finally
				// block is empty.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (id);
				// The object-returning invoke gives back a local reference that this method must
				// either take over or release.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject with TransferLocalRef takes ownership of that local reference, so
				// nothing leaks. A Java null arrives as IntPtr.Zero and becomes a null WormEntry,
				// which is why the return type is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the entryForId(long) override path.
		/// </summary>
		static Delegate cb_entryForId_J;
#pragma warning disable 0169
		static Delegate GetEntryForId_JHandler ()
		{
			if (cb_entryForId_J == null)
				cb_entryForId_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_L (n_EntryForId_J));
			return cb_entryForId_J;
		}

		/// <summary>
		/// Java-side entry for entryForId. The id arrives as a plain long and needs no conversion;
		/// only the result must be turned back into a handle.
		/// </summary>
		static IntPtr n_EntryForId_J (IntPtr jnienv, IntPtr native__this, long id)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the managed result, or
			// IntPtr.Zero for null. The reference is owned by the native call frame that returns
			// it to Java.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.EntryForId (id));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='export_deleteStoredData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("export_deleteStoredData", "()V", "GetExport_deleteStoredDataHandler")]
		public virtual unsafe void Export_deleteStoredData ()
		{
			// Key for export_deleteStoredData, which takes no arguments and returns nothing, so
			// the wrapper below only dispatches.
			const string __id = "export_deleteStoredData.()V";
			try {
				// Void dispatch with a null argument pointer. Any Java exception surfaces from
				// this call, and the empty finally block has nothing to undo.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the export_deleteStoredData override path.
		/// </summary>
		static Delegate cb_export_deleteStoredData;
#pragma warning disable 0169
		static Delegate GetExport_deleteStoredDataHandler ()
		{
			if (cb_export_deleteStoredData == null)
				cb_export_deleteStoredData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Export_deleteStoredData));
			return cb_export_deleteStoredData;
		}

		/// <summary>
		/// Java-side entry. It forwards to the virtual managed method, so a subclass override
		/// replaces the Java behaviour for Java callers too.
		/// </summary>
		static void n_Export_deleteStoredData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Export_deleteStoredData ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='export_lcm_file' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("export_lcm_file", "(Ljava/lang/String;)Ljava/lang/String;", "GetExport_lcm_file_Ljava_lang_String_Handler")]
		public virtual unsafe string? Export_lcm_file (string? file)
		{
			// Takes one java.lang.String and returns one. Both directions therefore need string
			// conversion, and the argument needs cleanup.
			const string __id = "export_lcm_file.(Ljava/lang/String;)Ljava/lang/String;";
			// Created before the try block, so the finally block releases it even when the Java
			// call throws.
			var native_file = global::Android.Runtime.JNIEnv.NewString (file);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_file);
				// Uses the object invoke because a Java String comes back as an object reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetString with TransferLocalRef converts the returned Java string to a managed
				// string and releases its local reference in one step. A Java null gives a null
				// string.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases only the argument's reference. The result's reference was already
				// consumed by GetString before the method returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_file);
			}
		}

		/// <summary>
		/// Delegate cache for the export_lcm_file override path.
		/// </summary>
		static Delegate cb_export_lcm_file_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExport_lcm_file_Ljava_lang_String_Handler ()
		{
			if (cb_export_lcm_file_Ljava_lang_String_ == null)
				cb_export_lcm_file_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Export_lcm_file_Ljava_lang_String_));
			return cb_export_lcm_file_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for export_lcm_file. It converts the incoming string, calls the managed
		/// method, and converts the managed result back.
		/// </summary>
		static IntPtr n_Export_lcm_file_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_file)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer: the argument reference belongs to the Java caller's frame, so it is
			// read here but not deleted.
			string? file = global::Android.Runtime.JNIEnv.GetString (native_file, JniHandleOwnership.DoNotTransfer);
			// NewString creates the local reference that Java receives as the return value of the
			// native method.
			return global::Android.Runtime.JNIEnv.NewString (__this.Export_lcm_file (file));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='export_tar' and count(parameter)=1 and parameter[1][@type='com.solletro.wormapi.WormExportTarCallback']]"
		[global::Android.Runtime.Register ("export_tar", "(Lcom/solletro/wormapi/WormExportTarCallback;)V", "GetExport_tar_Lcom_solletro_wormapi_WormExportTarCallback_Handler")]
		public virtual unsafe void Export_tar (global::Com.Solletro.Wormapi.WormExportTarCallback? callback)
		{
			// The only argument is a callback object, so no string or array temporaries are
			// needed. The one cleanup duty is keeping the callback alive.
			const string __id = "export_tar.(Lcom/solletro/wormapi/WormExportTarCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the callback's Java handle, or IntPtr.Zero so Java receives null when no
				// callback is given. The cast to object makes the null test a plain reference
				// check.
				__args [0] = new JniArgumentValue ((object?) callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps the managed callback, and with it the Java handle just passed,
				// reachable until the Java call returns. It does nothing for any use of the
				// callback after export_tar returns.
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate cache for the export_tar override path.
		/// </summary>
		static Delegate cb_export_tar_Lcom_solletro_wormapi_WormExportTarCallback_;
#pragma warning disable 0169
		static Delegate GetExport_tar_Lcom_solletro_wormapi_WormExportTarCallback_Handler ()
		{
			if (cb_export_tar_Lcom_solletro_wormapi_WormExportTarCallback_ == null)
				cb_export_tar_Lcom_solletro_wormapi_WormExportTarCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Export_tar_Lcom_solletro_wormapi_WormExportTarCallback_));
			return cb_export_tar_Lcom_solletro_wormapi_WormExportTarCallback_;
		}

		/// <summary>
		/// Java-side entry for export_tar. It takes the callback by handle and wraps it as a
		/// managed object before calling the override.
		/// </summary>
		static void n_Export_tar_Lcom_solletro_wormapi_WormExportTarCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject with DoNotTransfer finds or creates a managed wrapper for the callback
			// without taking the Java caller's reference. A null handle gives a null callback.
			global::Com.Solletro.Wormapi.WormExportTarCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.Export_tar (_callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='export_tar_filtered_time' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.solletro.wormapi.WormExportTarCallback']]"
		[global::Android.Runtime.Register ("export_tar_filtered_time", "(JJLjava/lang/String;Lcom/solletro/wormapi/WormExportTarCallback;)V", "GetExport_tar_filtered_time_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_Handler")]
		public virtual unsafe void Export_tar_filtered_time (long startDate, long endDate, string? clientId, global::Com.Solletro.Wormapi.WormExportTarCallback? callback)
		{
			// Two longs, a string and a callback, in that order. The __args slots below follow the
			// same order.
			const string __id = "export_tar_filtered_time.(JJLjava/lang/String;Lcom/solletro/wormapi/WormExportTarCallback;)V";
			// The client id is converted before the try block so the finally block can release it
			// however the call ends.
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// startDate and endDate go across as Java longs unchanged. No range check happens
				// here, so an end before the start is still passed on as given.
				__args [0] = new JniArgumentValue (startDate);
				__args [1] = new JniArgumentValue (endDate);
				// The third slot holds the string reference, matching the Ljava/lang/String; that
				// follows JJ in the signature.
				__args [2] = new JniArgumentValue (native_clientId);
				// Fourth slot: the callback handle, or IntPtr.Zero for null.
				__args [3] = new JniArgumentValue ((object?) callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both cleanup steps run in the finally block, so the string reference is freed
				// and the callback stays reachable even when the Java method throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate cache for the export_tar_filtered_time override path.
		/// </summary>
		static Delegate cb_export_tar_filtered_time_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_;
#pragma warning disable 0169
		static Delegate GetExport_tar_filtered_time_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_Handler ()
		{
			if (cb_export_tar_filtered_time_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_ == null)
				cb_export_tar_filtered_time_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJJLL_V (n_Export_tar_filtered_time_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_));
			return cb_export_tar_filtered_time_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_;
		}

		/// <summary>
		/// Java-side entry. The two longs arrive directly, and the string and callback are
		/// converted from handles before the managed method runs.
		/// </summary>
		static void n_Export_tar_filtered_time_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_ (IntPtr jnienv, IntPtr native__this, long startDate, long endDate, IntPtr native_clientId, IntPtr native__callback)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the client id without deleting the caller's reference.
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			// Wraps the callback handle without taking ownership. A null handle yields null.
			global::Com.Solletro.Wormapi.WormExportTarCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.Export_tar_filtered_time (startDate, endDate, clientId, _callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='export_tar_filtered_transaction' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.solletro.wormapi.WormExportTarCallback']]"
		[global::Android.Runtime.Register ("export_tar_filtered_transaction", "(JJLjava/lang/String;Lcom/solletro/wormapi/WormExportTarCallback;)V", "GetExport_tar_filtered_transaction_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_Handler")]
		public virtual unsafe void Export_tar_filtered_transaction (long transactionNumberStart, long transactionNumberEnd, string? clientId, global::Com.Solletro.Wormapi.WormExportTarCallback? callback)
		{
			// Uses the same marshalling as Export_tar_filtered_time with the same parameter types.
			// Only the Java method name and the meaning of the two longs differ.
			const string __id = "export_tar_filtered_transaction.(JJLjava/lang/String;Lcom/solletro/wormapi/WormExportTarCallback;)V";
			// Converted before the try block so the finally block always has a reference to
			// release.
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// transactionNumberStart and transactionNumberEnd are passed as Java longs with no
				// checks. A start of 10 and an end of 20 reach Java as exactly 10 and 20.
				__args [0] = new JniArgumentValue (transactionNumberStart);
				__args [1] = new JniArgumentValue (transactionNumberEnd);
				__args [2] = new JniArgumentValue (native_clientId);
				__args [3] = new JniArgumentValue ((object?) callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the temporary string reference. The callback handle is not a temporary, so
				// it is kept alive rather than deleted.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate cache for the export_tar_filtered_transaction override path.
		/// </summary>
		static Delegate cb_export_tar_filtered_transaction_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_;
#pragma warning disable 0169
		static Delegate GetExport_tar_filtered_transaction_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_Handler ()
		{
			if (cb_export_tar_filtered_transaction_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_ == null)
				cb_export_tar_filtered_transaction_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJJLL_V (n_Export_tar_filtered_transaction_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_));
			return cb_export_tar_filtered_transaction_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_;
		}

		/// <summary>
		/// Java-side entry. It forwards to the virtual managed method after converting the string
		/// and callback handles.
		/// </summary>
		static void n_Export_tar_filtered_transaction_JJLjava_lang_String_Lcom_solletro_wormapi_WormExportTarCallback_ (IntPtr jnienv, IntPtr native__this, long transactionNumberStart, long transactionNumberEnd, IntPtr native_clientId, IntPtr native__callback)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			global::Com.Solletro.Wormapi.WormExportTarCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.Export_tar_filtered_transaction (transactionNumberStart, transactionNumberEnd, clientId, _callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='export_tar_incremental' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='com.solletro.wormapi.WormExportTarIncrementalCallback']]"
		[global::Android.Runtime.Register ("export_tar_incremental", "([BLcom/solletro/wormapi/WormExportTarIncrementalCallback;)Lcom/solletro/wormapi/WormExportTarIncrementalResponse;", "GetExport_tar_incremental_arrayBLcom_solletro_wormapi_WormExportTarIncrementalCallback_Handler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormExportTarIncrementalResponse? Export_tar_incremental (byte[]? lastState, global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback? callback)
		{
			// Takes a byte array and a callback and returns a WormExportTarIncrementalResponse
			// object. The array is treated as in-out.
			const string __id = "export_tar_incremental.([BLcom/solletro/wormapi/WormExportTarIncrementalCallback;)Lcom/solletro/wormapi/WormExportTarIncrementalResponse;";
			// NewArray copies lastState into a new Java byte array, so Java works on that copy and
			// not on the managed array.
			var native_lastState = global::Android.Runtime.JNIEnv.NewArray (lastState);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The Java array reference goes in the first slot, matching [B at the start of the
				// signature.
				__args [0] = new JniArgumentValue (native_lastState);
				__args [1] = new JniArgumentValue ((object?) callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The object invoke returns the response reference, which GetObject takes over on
				// the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the response's local reference to the wrapper. A Java
				// null becomes a null response.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and delete run only when lastState is not null. When it is set,
				// whatever Java wrote into its copy is copied back. For example, a 32-byte
				// lastState goes out as 32 bytes and its 32 bytes are written back after the call.
				if (lastState != null) {
					// Copies from the Java array into the caller's managed array, so changes made
					// on the Java side become visible to the caller after return.
					global::Android.Runtime.JNIEnv.CopyArray (native_lastState, lastState);
					// Deleted after the copy-back. Deleting first would leave CopyArray with a
					// released reference.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lastState);
				}
				// Keeps the managed array reachable until cleanup has finished with it.
				GC.KeepAlive (lastState);
				// Keeps the callback reachable for the length of the Java call, as in Export_tar.
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate cache for the export_tar_incremental override path.
		/// </summary>
		static Delegate cb_export_tar_incremental_arrayBLcom_solletro_wormapi_WormExportTarIncrementalCallback_;
#pragma warning disable 0169
		static Delegate GetExport_tar_incremental_arrayBLcom_solletro_wormapi_WormExportTarIncrementalCallback_Handler ()
		{
			if (cb_export_tar_incremental_arrayBLcom_solletro_wormapi_WormExportTarIncrementalCallback_ == null)
				cb_export_tar_incremental_arrayBLcom_solletro_wormapi_WormExportTarIncrementalCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_Export_tar_incremental_arrayBLcom_solletro_wormapi_WormExportTarIncrementalCallback_));
			return cb_export_tar_incremental_arrayBLcom_solletro_wormapi_WormExportTarIncrementalCallback_;
		}

		/// <summary>
		/// Java-side entry for export_tar_incremental. The managed override works on a managed copy
		/// of the Java array, and that copy is written back afterwards.
		/// </summary>
		static IntPtr n_Export_tar_incremental_arrayBLcom_solletro_wormapi_WormExportTarIncrementalCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lastState, IntPtr native__callback)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetArray with DoNotTransfer copies the Java byte array into a new managed byte[]
			// without deleting the caller's reference. A null handle gives null.
			byte[]? lastState = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_lastState, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// The result handle is produced before the copy-back below. The Java caller's array is
			// therefore updated only after the managed method has finished with lastState.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Export_tar_incremental (lastState, _callback));
			// Copies the managed array back into the Java array, so changes the managed method
			// makes to lastState reach the Java caller.
			if (lastState != null)
				global::Android.Runtime.JNIEnv.CopyArray (lastState, native_lastState);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='export_tar_incremental_ex' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='long'] and parameter[3][@type='com.solletro.wormapi.WormExportTarIncrementalCallback']]"
		[global::Android.Runtime.Register ("export_tar_incremental_ex", "([BJLcom/solletro/wormapi/WormExportTarIncrementalCallback;)Lcom/solletro/wormapi/WormExportTarIncrementalResponse;", "GetExport_tar_incremental_ex_arrayBJLcom_solletro_wormapi_WormExportTarIncrementalCallback_Handler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormExportTarIncrementalResponse? Export_tar_incremental_ex (byte[]? lastState, long maxExportSize, global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback? callback)
		{
			// Like export_tar_incremental, with an added long maxExportSize between the array and
			// the callback.
			const string __id = "export_tar_incremental_ex.([BJLcom/solletro/wormapi/WormExportTarIncrementalCallback;)Lcom/solletro/wormapi/WormExportTarIncrementalResponse;";
			// Copies lastState into a Java array before the try block, and cleanup is again
			// guarded on lastState not being null.
			var native_lastState = global::Android.Runtime.JNIEnv.NewArray (lastState);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_lastState);
				// maxExportSize sits between the array and the callback, matching "[BJL" in the
				// signature. Reordering __args without changing the signature would pass a long
				// where Java expects an object.
				__args [1] = new JniArgumentValue (maxExportSize);
				__args [2] = new JniArgumentValue ((object?) callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The response reference is taken over and wrapped. Null stays null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies Java's changes to the array back into the caller's lastState and then
				// frees the Java array, skipping both steps when lastState is null.
				if (lastState != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_lastState, lastState);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lastState);
				}
				GC.KeepAlive (lastState);
				GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Delegate cache for the export_tar_incremental_ex override path.
		/// </summary>
		static Delegate cb_export_tar_incremental_ex_arrayBJLcom_solletro_wormapi_WormExportTarIncrementalCallback_;
#pragma warning disable 0169
		static Delegate GetExport_tar_incremental_ex_arrayBJLcom_solletro_wormapi_WormExportTarIncrementalCallback_Handler ()
		{
			if (cb_export_tar_incremental_ex_arrayBJLcom_solletro_wormapi_WormExportTarIncrementalCallback_ == null)
				cb_export_tar_incremental_ex_arrayBJLcom_solletro_wormapi_WormExportTarIncrementalCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLJL_L (n_Export_tar_incremental_ex_arrayBJLcom_solletro_wormapi_WormExportTarIncrementalCallback_));
			return cb_export_tar_incremental_ex_arrayBJLcom_solletro_wormapi_WormExportTarIncrementalCallback_;
		}

		/// <summary>
		/// Java-side entry. The array is copied in, the managed override runs, and the array is
		/// copied back before the result handle is returned.
		/// </summary>
		static IntPtr n_Export_tar_incremental_ex_arrayBJLcom_solletro_wormapi_WormExportTarIncrementalCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lastState, long maxExportSize, IntPtr native__callback)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? lastState = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_lastState, JniHandleOwnership.DoNotTransfer, typeof (byte));
			global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback? _callback = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormExportTarIncrementalCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// Computed first so the copy-back below runs after the managed call has finished.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Export_tar_incremental_ex (lastState, maxExportSize, _callback));
			// Updates the Java caller's array from the managed copy when one exists.
			if (lastState != null)
				global::Android.Runtime.JNIEnv.CopyArray (lastState, native_lastState);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='export_tar_incremental_size' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("export_tar_incremental_size", "([B)J", "GetExport_tar_incremental_size_arrayBHandler")]
		public virtual unsafe long Export_tar_incremental_size (byte[]? lastState)
		{
			// Takes a byte array and returns a Java long ("J"), so the result needs no object
			// conversion.
			const string __id = "export_tar_incremental_size.([B)J";
			// The managed array is copied into a Java array, as in the export methods.
			var native_lastState = global::Android.Runtime.JNIEnv.NewArray (lastState);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lastState);
				// InvokeVirtualInt64Method returns the Java long directly as a C# long.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				// The array is copied back even though the method only returns a size, so any
				// change Java makes to the array reaches the caller.
				if (lastState != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_lastState, lastState);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lastState);
				}
				// Keeps lastState reachable through the copy-back in the finally block.
				GC.KeepAlive (lastState);
			}
		}

		/// <summary>
		/// Delegate cache for the export_tar_incremental_size override path.
		/// </summary>
		static Delegate cb_export_tar_incremental_size_arrayB;
#pragma warning disable 0169
		static Delegate GetExport_tar_incremental_size_arrayBHandler ()
		{
			if (cb_export_tar_incremental_size_arrayB == null)
				cb_export_tar_incremental_size_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_J (n_Export_tar_incremental_size_arrayB));
			return cb_export_tar_incremental_size_arrayB;
		}

		/// <summary>
		/// Java-side entry that returns a long. The array is copied in, passed to the managed
		/// method, and copied back.
		/// </summary>
		static long n_Export_tar_incremental_size_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_lastState)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? lastState = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_lastState, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result is stored before the copy-back so it can be returned after the Java array
			// has been updated.
			var __ret = __this.Export_tar_incremental_size (lastState);
			// Writes the managed array's contents back into the Java array when one was passed.
			if (lastState != null)
				global::Android.Runtime.JNIEnv.CopyArray (lastState, native_lastState);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='export_tar_incremental_sizeInSectors' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("export_tar_incremental_sizeInSectors", "([B)J", "GetExport_tar_incremental_sizeInSectors_arrayBHandler")]
		public virtual unsafe long Export_tar_incremental_sizeInSectors (byte[]? lastState)
		{
			// Same shape as export_tar_incremental_size: a byte array in and a Java long out,
			// using its own Java method name.
			const string __id = "export_tar_incremental_sizeInSectors.([B)J";
			var native_lastState = global::Android.Runtime.JNIEnv.NewArray (lastState);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_lastState);
				// Returns the Java long without conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				// Copy-back and release of the temporary Java array, skipped for a null lastState.
				if (lastState != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_lastState, lastState);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lastState);
				}
				GC.KeepAlive (lastState);
			}
		}

		/// <summary>
		/// Delegate cache for the export_tar_incremental_sizeInSectors override path.
		/// </summary>
		static Delegate cb_export_tar_incremental_sizeInSectors_arrayB;
#pragma warning disable 0169
		static Delegate GetExport_tar_incremental_sizeInSectors_arrayBHandler ()
		{
			if (cb_export_tar_incremental_sizeInSectors_arrayB == null)
				cb_export_tar_incremental_sizeInSectors_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_J (n_Export_tar_incremental_sizeInSectors_arrayB));
			return cb_export_tar_incremental_sizeInSectors_arrayB;
		}

		/// <summary>
		/// Java-side entry. It mirrors n_Export_tar_incremental_size_arrayB, including the
		/// copy-back of the array after the managed call.
		/// </summary>
		static long n_Export_tar_incremental_sizeInSectors_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_lastState)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? lastState = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_lastState, JniHandleOwnership.DoNotTransfer, typeof (byte));
			var __ret = __this.Export_tar_incremental_sizeInSectors (lastState);
			if (lastState != null)
				global::Android.Runtime.JNIEnv.CopyArray (lastState, native_lastState);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='firstEntry' and count(parameter)=0]"
		[global::Android.Runtime.Register ("firstEntry", "()Lcom/solletro/wormapi/WormEntry;", "GetFirstEntryHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormEntry? FirstEntry ()
		{
			// No arguments and a WormEntry object result, so only the result needs handling.
			const string __id = "firstEntry.()Lcom/solletro/wormapi/WormEntry;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned reference and wraps it. A Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the firstEntry override path.
		/// </summary>
		static Delegate cb_firstEntry;
#pragma warning disable 0169
		static Delegate GetFirstEntryHandler ()
		{
			if (cb_firstEntry == null)
				cb_firstEntry = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_FirstEntry));
			return cb_firstEntry;
		}

		/// <summary>
		/// Java-side entry that returns a handle to the managed override's result.
		/// </summary>
		static IntPtr n_FirstEntry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A fresh local reference for Java, or IntPtr.Zero when the override returns null.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.FirstEntry ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='flashHealthSummary' and count(parameter)=0]"
		[global::Android.Runtime.Register ("flashHealthSummary", "()Lcom/solletro/wormapi/WormFlashHealthSummary;", "GetFlashHealthSummaryHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormFlashHealthSummary? FlashHealthSummary ()
		{
			// No arguments and a WormFlashHealthSummary object result.
			const string __id = "flashHealthSummary.()Lcom/solletro/wormapi/WormFlashHealthSummary;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result's local reference is taken over by the wrapper. Null maps to null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormFlashHealthSummary> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the flashHealthSummary override path.
		/// </summary>
		static Delegate cb_flashHealthSummary;
#pragma warning disable 0169
		static Delegate GetFlashHealthSummaryHandler ()
		{
			if (cb_flashHealthSummary == null)
				cb_flashHealthSummary = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_FlashHealthSummary));
			return cb_flashHealthSummary;
		}

		/// <summary>
		/// Java-side entry. It converts the managed summary back into a handle.
		/// </summary>
		static IntPtr n_FlashHealthSummary (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.FlashHealthSummary ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='getCPtr' and count(parameter)=1 and parameter[1][@type='com.solletro.wormapi.WormStore']]"
		[global::Android.Runtime.Register ("getCPtr", "(Lcom/solletro/wormapi/WormStore;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Solletro.Wormapi.WormStore? obj)
		{
			// getCPtr is static and its connector is empty, so it goes through StaticMethods and
			// cannot be overridden from managed code.
			const string __id = "getCPtr.(Lcom/solletro/wormapi/WormStore;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes obj's handle, or IntPtr.Zero when obj is null.
				__args [0] = new JniArgumentValue ((object?) obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// Static long invoke. Java receives the WormStore reference as an ordinary
				// argument, not as the call target.
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				// Keeps obj reachable until the Java call has returned, so the handle passed above
				// stays valid during the call.
				GC.KeepAlive (obj);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='getLogMessageCertificate' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getLogMessageCertificate", "()[B", "GetGetLogMessageCertificateHandler")]
		public virtual unsafe byte[]? GetLogMessageCertificate ()
		{
			// "()[B": no arguments, and a byte array result that must be converted into a managed
			// byte[].
			const string __id = "getLogMessageCertificate.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray with TransferLocalRef copies the Java array into a new managed byte[]
				// and releases its local reference. A Java null gives null.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the getLogMessageCertificate override path.
		/// </summary>
		static Delegate cb_getLogMessageCertificate;
#pragma warning disable 0169
		static Delegate GetGetLogMessageCertificateHandler ()
		{
			if (cb_getLogMessageCertificate == null)
				cb_getLogMessageCertificate = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLogMessageCertificate));
			return cb_getLogMessageCertificate;
		}

		/// <summary>
		/// Java-side entry that returns a byte array.
		/// </summary>
		static IntPtr n_GetLogMessageCertificate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed result into a new Java byte array whose local reference
			// becomes the return value.
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetLogMessageCertificate ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='info' and count(parameter)=0]"
		[global::Android.Runtime.Register ("info", "()Lcom/solletro/wormapi/WormInformation;", "GetInfoHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormInformation? Info ()
		{
			// No arguments and a WormInformation object result.
			const string __id = "info.()Lcom/solletro/wormapi/WormInformation;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over and wraps the returned reference. Null maps to null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the info override path.
		/// </summary>
		static Delegate cb_info;
#pragma warning disable 0169
		static Delegate GetInfoHandler ()
		{
			if (cb_info == null)
				cb_info = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Info));
			return cb_info;
		}

		/// <summary>
		/// Java-side entry. It wraps the managed result as a local reference for Java.
		/// </summary>
		static IntPtr n_Info (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Info ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='keepAliveConfigure' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("keepAliveConfigure", "(I)V", "GetKeepAliveConfigure_IHandler")]
		public virtual unsafe void KeepAliveConfigure (int intervalInSeconds)
		{
			// Takes a Java int and returns nothing.
			const string __id = "keepAliveConfigure.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// intervalInSeconds is passed as a Java int without any check here, so 0 or a
				// negative value reaches Java as given.
				__args [0] = new JniArgumentValue (intervalInSeconds);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the keepAliveConfigure(int) override path.
		/// </summary>
		static Delegate cb_keepAliveConfigure_I;
#pragma warning disable 0169
		static Delegate GetKeepAliveConfigure_IHandler ()
		{
			if (cb_keepAliveConfigure_I == null)
				cb_keepAliveConfigure_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_KeepAliveConfigure_I));
			return cb_keepAliveConfigure_I;
		}

		/// <summary>
		/// Java-side entry. The int arrives directly and is forwarded to the managed method.
		/// </summary>
		static void n_KeepAliveConfigure_I (IntPtr jnienv, IntPtr native__this, int intervalInSeconds)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.KeepAliveConfigure (intervalInSeconds);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='keepAliveDisable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("keepAliveDisable", "()V", "GetKeepAliveDisableHandler")]
		public virtual unsafe void KeepAliveDisable ()
		{
			// No arguments and no result. This is the counterpart of KeepAliveConfigure, but it
			// has its own Java method.
			const string __id = "keepAliveDisable.()V";
			try {
				// Plain void dispatch with nothing to marshal.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the keepAliveDisable override path.
		/// </summary>
		static Delegate cb_keepAliveDisable;
#pragma warning disable 0169
		static Delegate GetKeepAliveDisableHandler ()
		{
			if (cb_keepAliveDisable == null)
				cb_keepAliveDisable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_KeepAliveDisable));
			return cb_keepAliveDisable;
		}

		/// <summary>
		/// Java-side entry. It forwards to the virtual KeepAliveDisable.
		/// </summary>
		static void n_KeepAliveDisable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.KeepAliveDisable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='lastEntry' and count(parameter)=0]"
		[global::Android.Runtime.Register ("lastEntry", "()Lcom/solletro/wormapi/WormEntry;", "GetLastEntryHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormEntry? LastEntry ()
		{
			// No arguments and a WormEntry result, the same shape as FirstEntry.
			const string __id = "lastEntry.()Lcom/solletro/wormapi/WormEntry;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned reference is taken over. Null maps to null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormEntry> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the lastEntry override path.
		/// </summary>
		static Delegate cb_lastEntry;
#pragma warning disable 0169
		static Delegate GetLastEntryHandler ()
		{
			if (cb_lastEntry == null)
				cb_lastEntry = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_LastEntry));
			return cb_lastEntry;
		}

		/// <summary>
		/// Java-side entry. It returns a handle to the managed LastEntry result.
		/// </summary>
		static IntPtr n_LastEntry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LastEntry ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='logTimeFormat' and count(parameter)=0]"
		[global::Android.Runtime.Register ("logTimeFormat", "()Ljava/lang/String;", "")]
		public static unsafe string? LogTimeFormat ()
		{
			// Static with an empty connector, so it has no handler or n_ method. With no arguments
			// it creates no temporaries, which is why there is no try/finally.
			const string __id = "logTimeFormat.()Ljava/lang/String;";
			
			// The static object invoke returns a local reference to a Java String.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the string and releases its local reference. A Java null yields null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='signatureAlgorithm' and count(parameter)=0]"
		[global::Android.Runtime.Register ("signatureAlgorithm", "()Ljava/lang/String;", "")]
		public static unsafe string? SignatureAlgorithm ()
		{
			// Static call with the same shape as LogTimeFormat: no arguments, a String result, and
			// no override path.
			const string __id = "signatureAlgorithm.()Ljava/lang/String;";
			
			// The returned String reference is handed to GetString on the next line.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='transaction_finish' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("transaction_finish", "(Ljava/lang/String;J[BLjava/lang/String;)Lcom/solletro/wormapi/WormTransactionResponse;", "GetTransaction_finish_Ljava_lang_String_JarrayBLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormTransactionResponse? Transaction_finish (string? clientId, long transactionNumber, byte[]? processData, string? processType)
		{
			// Four arguments: a client id, a Java long transaction number, a byte array and a
			// process type. It returns a WormTransactionResponse object.
			const string __id = "transaction_finish.(Ljava/lang/String;J[BLjava/lang/String;)Lcom/solletro/wormapi/WormTransactionResponse;";
			// The three conversions run before the try block. Their order does not matter to Java,
			// because the __args slots fix the argument order.
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			// processData is copied into a new Java byte array. Java works on that copy, which is
			// copied back in the finally block.
			var native_processData = global::Android.Runtime.JNIEnv.NewArray (processData);
			var native_processType = global::Android.Runtime.JNIEnv.NewString (processType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_clientId);
				// transactionNumber goes across as a Java long in the second slot, matching J
				// after the first String in the signature.
				__args [1] = new JniArgumentValue (transactionNumber);
				__args [2] = new JniArgumentValue (native_processData);
				__args [3] = new JniArgumentValue (native_processType);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the response reference. A Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormTransactionResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the client id's temporary string reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
				// Copy-back and delete only for a non-null processData. A 0-length array is still
				// copied out and back, which moves no bytes.
				if (processData != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_processData, processData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_processData);
				}
				// Frees the process type's temporary string reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_processType);
				// Only processData needs KeepAlive, because the strings were turned into Java
				// strings before the call and their managed objects are not read afterwards.
				GC.KeepAlive (processData);
			}
		}

		/// <summary>
		/// Delegate cache for the transaction_finish override path.
		/// </summary>
		static Delegate cb_transaction_finish_Ljava_lang_String_JarrayBLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTransaction_finish_Ljava_lang_String_JarrayBLjava_lang_String_Handler ()
		{
			if (cb_transaction_finish_Ljava_lang_String_JarrayBLjava_lang_String_ == null)
				cb_transaction_finish_Ljava_lang_String_JarrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLJLL_L (n_Transaction_finish_Ljava_lang_String_JarrayBLjava_lang_String_));
			return cb_transaction_finish_Ljava_lang_String_JarrayBLjava_lang_String_;
		}

		/// <summary>
		/// Java-side entry. It converts both strings and the array, calls the managed override, and
		/// copies the array back into the Java caller's array.
		/// </summary>
		static IntPtr n_Transaction_finish_Ljava_lang_String_JarrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId, long transactionNumber, IntPtr native_processData, IntPtr native_processType)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			// Makes a managed copy of the Java byte array for the managed method to work on.
			byte[]? processData = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_processData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? processType = global::Android.Runtime.JNIEnv.GetString (native_processType, JniHandleOwnership.DoNotTransfer);
			// Computed before the copy-back so the caller's array is updated after the managed
			// method returns.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Transaction_finish (clientId, transactionNumber, processData, processType));
			// Writes any changes to the managed copy back into the Java array.
			if (processData != null)
				global::Android.Runtime.JNIEnv.CopyArray (processData, native_processData);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='transaction_lastResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register ("transaction_lastResponse", "()Lcom/solletro/wormapi/WormTransactionResponse;", "GetTransaction_lastResponseHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormTransactionResponse? Transaction_lastResponse ()
		{
			// No-argument overload of transaction_lastResponse. It is a separate Java method from
			// the clientId overload, with its own key and connector.
			const string __id = "transaction_lastResponse.()Lcom/solletro/wormapi/WormTransactionResponse;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over and wraps the response reference. Null maps to null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormTransactionResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Each overload has its own delegate cache, because the two Java signatures need different
		/// native entry points.
		/// </summary>
		static Delegate cb_transaction_lastResponse;
#pragma warning disable 0169
		static Delegate GetTransaction_lastResponseHandler ()
		{
			if (cb_transaction_lastResponse == null)
				cb_transaction_lastResponse = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Transaction_lastResponse));
			return cb_transaction_lastResponse;
		}

		/// <summary>
		/// Java-side entry for the no-argument overload.
		/// </summary>
		static IntPtr n_Transaction_lastResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Transaction_lastResponse ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='transaction_lastResponse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("transaction_lastResponse", "(Ljava/lang/String;)Lcom/solletro/wormapi/WormTransactionResponse;", "GetTransaction_lastResponse_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormTransactionResponse? Transaction_lastResponse (string? clientId)
		{
			// Overload taking a client id. It has the same name as the one above but a different
			// signature string, which is what selects the Java method.
			const string __id = "transaction_lastResponse.(Ljava/lang/String;)Lcom/solletro/wormapi/WormTransactionResponse;";
			// Converted before the try block so the finally block can free it.
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_clientId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormTransactionResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the client id reference whether the call returns or throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
			}
		}

		/// <summary>
		/// Delegate cache for the clientId overload of transaction_lastResponse.
		/// </summary>
		static Delegate cb_transaction_lastResponse_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTransaction_lastResponse_Ljava_lang_String_Handler ()
		{
			if (cb_transaction_lastResponse_Ljava_lang_String_ == null)
				cb_transaction_lastResponse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Transaction_lastResponse_Ljava_lang_String_));
			return cb_transaction_lastResponse_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for the clientId overload. It reads the string without taking the
		/// caller's reference.
		/// </summary>
		static IntPtr n_Transaction_lastResponse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Transaction_lastResponse (clientId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='transaction_listStartedTransactions' and count(parameter)=0]"
		[global::Android.Runtime.Register ("transaction_listStartedTransactions", "()[J", "GetTransaction_listStartedTransactionsHandler")]
		public virtual unsafe long[]? Transaction_listStartedTransactions ()
		{
			// "()[J": no arguments and a Java long array result.
			const string __id = "transaction_listStartedTransactions.()[J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java long array into a new managed long[] and releases its local
				// reference. A Java null gives null.
				return (long[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument transaction_listStartedTransactions override path.
		/// </summary>
		static Delegate cb_transaction_listStartedTransactions;
#pragma warning disable 0169
		static Delegate GetTransaction_listStartedTransactionsHandler ()
		{
			if (cb_transaction_listStartedTransactions == null)
				cb_transaction_listStartedTransactions = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Transaction_listStartedTransactions));
			return cb_transaction_listStartedTransactions;
		}

		/// <summary>
		/// Java-side entry returning a long array.
		/// </summary>
		static IntPtr n_Transaction_listStartedTransactions (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed long[] into a new Java array for the return value.
			return global::Android.Runtime.JNIEnv.NewArray (__this.Transaction_listStartedTransactions ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='transaction_listStartedTransactions' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("transaction_listStartedTransactions", "(Ljava/lang/String;)[J", "GetTransaction_listStartedTransactions_Ljava_lang_String_Handler")]
		public virtual unsafe long[]? Transaction_listStartedTransactions (string? clientId)
		{
			// Overload filtered by a client id. It has its own signature key, delegate cache and
			// n_ method.
			const string __id = "transaction_listStartedTransactions.(Ljava/lang/String;)[J";
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_clientId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned long array into managed memory and frees the local
				// reference.
				return (long[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				// Frees the temporary client id string.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
			}
		}

		/// <summary>
		/// Delegate cache for the clientId overload of transaction_listStartedTransactions.
		/// </summary>
		static Delegate cb_transaction_listStartedTransactions_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTransaction_listStartedTransactions_Ljava_lang_String_Handler ()
		{
			if (cb_transaction_listStartedTransactions_Ljava_lang_String_ == null)
				cb_transaction_listStartedTransactions_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Transaction_listStartedTransactions_Ljava_lang_String_));
			return cb_transaction_listStartedTransactions_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry. It reads the client id, calls the managed overload, and returns a new
		/// Java long array.
		/// </summary>
		static IntPtr n_Transaction_listStartedTransactions_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewArray (__this.Transaction_listStartedTransactions (clientId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='transaction_start' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("transaction_start", "(Ljava/lang/String;[BLjava/lang/String;)Lcom/solletro/wormapi/WormTransactionResponse;", "GetTransaction_start_Ljava_lang_String_arrayBLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormTransactionResponse? Transaction_start (string? clientId, byte[]? processData, string? processType)
		{
			// Three arguments, with no transaction number, unlike transaction_update and
			// transaction_finish. It returns a WormTransactionResponse.
			const string __id = "transaction_start.(Ljava/lang/String;[BLjava/lang/String;)Lcom/solletro/wormapi/WormTransactionResponse;";
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			// Copies processData into a Java byte array before the call.
			var native_processData = global::Android.Runtime.JNIEnv.NewArray (processData);
			var native_processType = global::Android.Runtime.JNIEnv.NewString (processType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_clientId);
				// The array goes in the middle slot, matching [B between the two strings in the
				// signature.
				__args [1] = new JniArgumentValue (native_processData);
				__args [2] = new JniArgumentValue (native_processType);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over and wraps the returned response.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormTransactionResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
				// Copies Java's changes back into processData and frees the Java array, only when
				// processData is not null.
				if (processData != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_processData, processData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_processData);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_processType);
				// Keeps processData reachable until the copy-back is done.
				GC.KeepAlive (processData);
			}
		}

		/// <summary>
		/// Delegate cache for the transaction_start override path.
		/// </summary>
		static Delegate cb_transaction_start_Ljava_lang_String_arrayBLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTransaction_start_Ljava_lang_String_arrayBLjava_lang_String_Handler ()
		{
			if (cb_transaction_start_Ljava_lang_String_arrayBLjava_lang_String_ == null)
				cb_transaction_start_Ljava_lang_String_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_L (n_Transaction_start_Ljava_lang_String_arrayBLjava_lang_String_));
			return cb_transaction_start_Ljava_lang_String_arrayBLjava_lang_String_;
		}

		/// <summary>
		/// Java-side entry. It converts two strings and one array, calls the managed method, and
		/// writes the array back to the caller.
		/// </summary>
		static IntPtr n_Transaction_start_Ljava_lang_String_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId, IntPtr native_processData, IntPtr native_processType)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			byte[]? processData = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_processData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? processType = global::Android.Runtime.JNIEnv.GetString (native_processType, JniHandleOwnership.DoNotTransfer);
			// Produced before the copy-back below.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Transaction_start (clientId, processData, processType));
			if (processData != null)
				global::Android.Runtime.JNIEnv.CopyArray (processData, native_processData);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='transaction_update' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("transaction_update", "(Ljava/lang/String;J[BLjava/lang/String;)Lcom/solletro/wormapi/WormTransactionResponse;", "GetTransaction_update_Ljava_lang_String_JarrayBLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormTransactionResponse? Transaction_update (string? clientId, long transactionNumber, byte[]? processData, string? processType)
		{
			// Same parameter list and result as transaction_finish: a client id, a long
			// transaction number, a byte array and a process type.
			const string __id = "transaction_update.(Ljava/lang/String;J[BLjava/lang/String;)Lcom/solletro/wormapi/WormTransactionResponse;";
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			// Java copy of processData, copied back in the finally block.
			var native_processData = global::Android.Runtime.JNIEnv.NewArray (processData);
			var native_processType = global::Android.Runtime.JNIEnv.NewString (processType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_clientId);
				// The transaction number travels as a Java long in the second slot.
				__args [1] = new JniArgumentValue (transactionNumber);
				__args [2] = new JniArgumentValue (native_processData);
				__args [3] = new JniArgumentValue (native_processType);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over and wraps the response reference.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormTransactionResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
				if (processData != null) {
					// Copies Java-side changes back into the caller's processData, then frees the
					// temporary array.
					global::Android.Runtime.JNIEnv.CopyArray (native_processData, processData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_processData);
				}
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_processType);
				GC.KeepAlive (processData);
			}
		}

		/// <summary>
		/// Delegate cache for the transaction_update override path.
		/// </summary>
		static Delegate cb_transaction_update_Ljava_lang_String_JarrayBLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTransaction_update_Ljava_lang_String_JarrayBLjava_lang_String_Handler ()
		{
			if (cb_transaction_update_Ljava_lang_String_JarrayBLjava_lang_String_ == null)
				cb_transaction_update_Ljava_lang_String_JarrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLJLL_L (n_Transaction_update_Ljava_lang_String_JarrayBLjava_lang_String_));
			return cb_transaction_update_Ljava_lang_String_JarrayBLjava_lang_String_;
		}

		/// <summary>
		/// Java-side entry. It mirrors n_Transaction_finish with the same conversions and
		/// copy-back.
		/// </summary>
		static IntPtr n_Transaction_update_Ljava_lang_String_JarrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId, long transactionNumber, IntPtr native_processData, IntPtr native_processType)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			byte[]? processData = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_processData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? processType = global::Android.Runtime.JNIEnv.GetString (native_processType, JniHandleOwnership.DoNotTransfer);
			// The managed call runs before the array is written back to Java.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Transaction_update (clientId, transactionNumber, processData, processType));
			if (processData != null)
				global::Android.Runtime.JNIEnv.CopyArray (processData, native_processData);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_ctss_disable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_ctss_disable", "()V", "GetTse_ctss_disableHandler")]
		public virtual unsafe void Tse_ctss_disable ()
		{
			// No-argument, void Java method. Its counterpart below is tse_ctss_enable.
			const string __id = "tse_ctss_disable.()V";
			try {
				// Plain void dispatch with no temporaries.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_ctss_disable override path.
		/// </summary>
		static Delegate cb_tse_ctss_disable;
#pragma warning disable 0169
		static Delegate GetTse_ctss_disableHandler ()
		{
			if (cb_tse_ctss_disable == null)
				cb_tse_ctss_disable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Tse_ctss_disable));
			return cb_tse_ctss_disable;
		}

		/// <summary>
		/// Java-side entry that forwards to the virtual managed method.
		/// </summary>
		static void n_Tse_ctss_disable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tse_ctss_disable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_ctss_enable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_ctss_enable", "()V", "GetTse_ctss_enableHandler")]
		public virtual unsafe void Tse_ctss_enable ()
		{
			// No-argument, void Java method, separate from tse_ctss_disable.
			const string __id = "tse_ctss_enable.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_ctss_enable override path.
		/// </summary>
		static Delegate cb_tse_ctss_enable;
#pragma warning disable 0169
		static Delegate GetTse_ctss_enableHandler ()
		{
			if (cb_tse_ctss_enable == null)
				cb_tse_ctss_enable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Tse_ctss_enable));
			return cb_tse_ctss_enable;
		}

		/// <summary>
		/// Java-side entry. It forwards to Tse_ctss_enable.
		/// </summary>
		static void n_Tse_ctss_enable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tse_ctss_enable ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_decommission' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_decommission", "()V", "GetTse_decommissionHandler")]
		public virtual unsafe void Tse_decommission ()
		{
			// No-argument, void Java method.
			const string __id = "tse_decommission.()V";
			try {
				// Void dispatch. Any Java exception surfaces from this call, and the empty finally
				// block has nothing to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_decommission override path.
		/// </summary>
		static Delegate cb_tse_decommission;
#pragma warning disable 0169
		static Delegate GetTse_decommissionHandler ()
		{
			if (cb_tse_decommission == null)
				cb_tse_decommission = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Tse_decommission));
			return cb_tse_decommission;
		}

		/// <summary>
		/// Java-side entry. It forwards to the virtual Tse_decommission.
		/// </summary>
		static void n_Tse_decommission (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tse_decommission ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_deregisterClient' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("tse_deregisterClient", "(Ljava/lang/String;)V", "GetTse_deregisterClient_Ljava_lang_String_Handler")]
		public virtual unsafe void Tse_deregisterClient (string? clientId)
		{
			// One String argument and no result. Its counterpart is tse_registerClient further
			// down.
			const string __id = "tse_deregisterClient.(Ljava/lang/String;)V";
			// Converted before the try block so it is freed however the call ends.
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_clientId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the client id's temporary reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
			}
		}

		/// <summary>
		/// Delegate cache for the tse_deregisterClient override path.
		/// </summary>
		static Delegate cb_tse_deregisterClient_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTse_deregisterClient_Ljava_lang_String_Handler ()
		{
			if (cb_tse_deregisterClient_Ljava_lang_String_ == null)
				cb_tse_deregisterClient_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Tse_deregisterClient_Ljava_lang_String_));
			return cb_tse_deregisterClient_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry. It reads the client id without deleting the caller's reference and then
		/// calls the managed method.
		/// </summary>
		static void n_Tse_deregisterClient_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			__this.Tse_deregisterClient (clientId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_disableExportIfCspTestFails' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_disableExportIfCspTestFails", "()V", "GetTse_disableExportIfCspTestFailsHandler")]
		public virtual unsafe void Tse_disableExportIfCspTestFails ()
		{
			// No-argument, void Java method. Its counterpart is tse_enableExportIfCspTestFails
			// below.
			const string __id = "tse_disableExportIfCspTestFails.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_disableExportIfCspTestFails override path.
		/// </summary>
		static Delegate cb_tse_disableExportIfCspTestFails;
#pragma warning disable 0169
		static Delegate GetTse_disableExportIfCspTestFailsHandler ()
		{
			if (cb_tse_disableExportIfCspTestFails == null)
				cb_tse_disableExportIfCspTestFails = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Tse_disableExportIfCspTestFails));
			return cb_tse_disableExportIfCspTestFails;
		}

		/// <summary>
		/// Java-side entry that forwards to the managed method.
		/// </summary>
		static void n_Tse_disableExportIfCspTestFails (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tse_disableExportIfCspTestFails ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_enableExportIfCspTestFails' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_enableExportIfCspTestFails", "()V", "GetTse_enableExportIfCspTestFailsHandler")]
		public virtual unsafe void Tse_enableExportIfCspTestFails ()
		{
			// No-argument, void Java method, separate from the disable variant above.
			const string __id = "tse_enableExportIfCspTestFails.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_enableExportIfCspTestFails override path.
		/// </summary>
		static Delegate cb_tse_enableExportIfCspTestFails;
#pragma warning disable 0169
		static Delegate GetTse_enableExportIfCspTestFailsHandler ()
		{
			if (cb_tse_enableExportIfCspTestFails == null)
				cb_tse_enableExportIfCspTestFails = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Tse_enableExportIfCspTestFails));
			return cb_tse_enableExportIfCspTestFails;
		}

		/// <summary>
		/// Java-side entry that forwards to the managed method.
		/// </summary>
		static void n_Tse_enableExportIfCspTestFails (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tse_enableExportIfCspTestFails ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_factoryReset' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_factoryReset", "()V", "GetTse_factoryResetHandler")]
		public virtual unsafe void Tse_factoryReset ()
		{
			// No-argument, void Java method.
			const string __id = "tse_factoryReset.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_factoryReset override path.
		/// </summary>
		static Delegate cb_tse_factoryReset;
#pragma warning disable 0169
		static Delegate GetTse_factoryResetHandler ()
		{
			if (cb_tse_factoryReset == null)
				cb_tse_factoryReset = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Tse_factoryReset));
			return cb_tse_factoryReset;
		}

		/// <summary>
		/// Java-side entry. It forwards to the virtual Tse_factoryReset.
		/// </summary>
		static void n_Tse_factoryReset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tse_factoryReset ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_firmwareUpdate' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("tse_firmwareUpdate", "([B)V", "GetTse_firmwareUpdate_arrayBHandler")]
		public virtual unsafe void Tse_firmwareUpdate (byte[]? firmwareData)
		{
			// Takes a byte array and returns nothing. The array is still treated as in-out, like
			// every byte[] parameter in this class.
			const string __id = "tse_firmwareUpdate.([B)V";
			// Copies the whole firmwareData into a Java array. A 1,048,576-byte buffer is copied
			// out here and copied back in the finally block, moving the same number of bytes each
			// way.
			var native_firmwareData = global::Android.Runtime.JNIEnv.NewArray (firmwareData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_firmwareData);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release are skipped for a null firmwareData.
				if (firmwareData != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_firmwareData, firmwareData);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_firmwareData);
				}
				// Keeps firmwareData reachable until the copy-back has finished.
				GC.KeepAlive (firmwareData);
			}
		}

		/// <summary>
		/// Delegate cache for the tse_firmwareUpdate override path.
		/// </summary>
		static Delegate cb_tse_firmwareUpdate_arrayB;
#pragma warning disable 0169
		static Delegate GetTse_firmwareUpdate_arrayBHandler ()
		{
			if (cb_tse_firmwareUpdate_arrayB == null)
				cb_tse_firmwareUpdate_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Tse_firmwareUpdate_arrayB));
			return cb_tse_firmwareUpdate_arrayB;
		}

		/// <summary>
		/// Java-side entry. It copies the Java array in, runs the managed override, and copies the
		/// array back.
		/// </summary>
		static void n_Tse_firmwareUpdate_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_firmwareData)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Makes a managed copy of the Java byte array without taking the caller's reference.
			byte[]? firmwareData = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_firmwareData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Tse_firmwareUpdate (firmwareData);
			// Writes any changes the managed method made back into the Java array. Nothing is
			// written when the array was null.
			if (firmwareData != null)
				global::Android.Runtime.JNIEnv.CopyArray (firmwareData, native_firmwareData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_firmwareUpdate_applyBundled' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_firmwareUpdate_applyBundled", "()V", "GetTse_firmwareUpdate_applyBundledHandler")]
		public virtual unsafe void Tse_firmwareUpdate_applyBundled ()
		{
			// No-argument, void Java method.
			const string __id = "tse_firmwareUpdate_applyBundled.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_firmwareUpdate_applyBundled override path.
		/// </summary>
		static Delegate cb_tse_firmwareUpdate_applyBundled;
#pragma warning disable 0169
		static Delegate GetTse_firmwareUpdate_applyBundledHandler ()
		{
			if (cb_tse_firmwareUpdate_applyBundled == null)
				cb_tse_firmwareUpdate_applyBundled = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Tse_firmwareUpdate_applyBundled));
			return cb_tse_firmwareUpdate_applyBundled;
		}

		/// <summary>
		/// Java-side entry that forwards to the managed method.
		/// </summary>
		static void n_Tse_firmwareUpdate_applyBundled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tse_firmwareUpdate_applyBundled ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_firmwareUpdate_check' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_firmwareUpdate_check", "()Lcom/solletro/wormapi/WormFirmwareUpdateCheckResponse;", "GetTse_firmwareUpdate_checkHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormFirmwareUpdateCheckResponse? Tse_firmwareUpdate_check ()
		{
			// No arguments and a WormFirmwareUpdateCheckResponse object result.
			const string __id = "tse_firmwareUpdate_check.()Lcom/solletro/wormapi/WormFirmwareUpdateCheckResponse;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over and wraps the returned reference. A Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormFirmwareUpdateCheckResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_firmwareUpdate_check override path.
		/// </summary>
		static Delegate cb_tse_firmwareUpdate_check;
#pragma warning disable 0169
		static Delegate GetTse_firmwareUpdate_checkHandler ()
		{
			if (cb_tse_firmwareUpdate_check == null)
				cb_tse_firmwareUpdate_check = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Tse_firmwareUpdate_check));
			return cb_tse_firmwareUpdate_check;
		}

		/// <summary>
		/// Java-side entry. It returns a local reference to the managed result.
		/// </summary>
		static IntPtr n_Tse_firmwareUpdate_check (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Tse_firmwareUpdate_check ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_firmwareUpdate_isBundledAvailable' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_firmwareUpdate_isBundledAvailable", "()Lcom/solletro/wormapi/WormTseFirmwareUpdate;", "GetTse_firmwareUpdate_isBundledAvailableHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormTseFirmwareUpdate? Tse_firmwareUpdate_isBundledAvailable ()
		{
			// No arguments and a WormTseFirmwareUpdate object result, so the answer arrives as an
			// object that may be null, not as a bool.
			const string __id = "tse_firmwareUpdate_isBundledAvailable.()Lcom/solletro/wormapi/WormTseFirmwareUpdate;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over and wraps the returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormTseFirmwareUpdate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_firmwareUpdate_isBundledAvailable override path.
		/// </summary>
		static Delegate cb_tse_firmwareUpdate_isBundledAvailable;
#pragma warning disable 0169
		static Delegate GetTse_firmwareUpdate_isBundledAvailableHandler ()
		{
			if (cb_tse_firmwareUpdate_isBundledAvailable == null)
				cb_tse_firmwareUpdate_isBundledAvailable = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Tse_firmwareUpdate_isBundledAvailable));
			return cb_tse_firmwareUpdate_isBundledAvailable;
		}

		/// <summary>
		/// Java-side entry. It converts the managed result back to a handle, or IntPtr.Zero for
		/// null.
		/// </summary>
		static IntPtr n_Tse_firmwareUpdate_isBundledAvailable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Tse_firmwareUpdate_isBundledAvailable ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_initialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_initialize", "()V", "GetTse_initializeHandler")]
		public virtual unsafe void Tse_initialize ()
		{
			// No-argument, void Java method.
			const string __id = "tse_initialize.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_initialize override path.
		/// </summary>
		static Delegate cb_tse_initialize;
#pragma warning disable 0169
		static Delegate GetTse_initializeHandler ()
		{
			if (cb_tse_initialize == null)
				cb_tse_initialize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_Tse_initialize));
			return cb_tse_initialize;
		}

		/// <summary>
		/// Java-side entry. It forwards to the virtual Tse_initialize.
		/// </summary>
		static void n_Tse_initialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tse_initialize ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_listRegisteredClients' and count(parameter)=0]"
		[global::Android.Runtime.Register ("tse_listRegisteredClients", "()[Ljava/lang/String;", "GetTse_listRegisteredClientsHandler")]
		public virtual unsafe string[]? Tse_listRegisteredClients ()
		{
			// "()[Ljava/lang/String;": no arguments and an array of Java strings.
			const string __id = "tse_listRegisteredClients.()[Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray with typeof(string) builds a managed string[] by converting each
				// element, then releases the array's local reference.
				return (string[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_listRegisteredClients override path.
		/// </summary>
		static Delegate cb_tse_listRegisteredClients;
#pragma warning disable 0169
		static Delegate GetTse_listRegisteredClientsHandler ()
		{
			if (cb_tse_listRegisteredClients == null)
				cb_tse_listRegisteredClients = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Tse_listRegisteredClients));
			return cb_tse_listRegisteredClients;
		}

		/// <summary>
		/// Java-side entry returning a Java string array.
		/// </summary>
		static IntPtr n_Tse_listRegisteredClients (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray turns the managed string[] into a new Java String array for the return
			// value.
			return global::Android.Runtime.JNIEnv.NewArray (__this.Tse_listRegisteredClients ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_registerClient' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("tse_registerClient", "(Ljava/lang/String;)V", "GetTse_registerClient_Ljava_lang_String_Handler")]
		public virtual unsafe void Tse_registerClient (string? clientId)
		{
			// One String argument and no result. This is the counterpart of Tse_deregisterClient.
			const string __id = "tse_registerClient.(Ljava/lang/String;)V";
			// Converted before the try block so the finally block can release it.
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_clientId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the temporary client id reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
			}
		}

		/// <summary>
		/// Delegate cache for the tse_registerClient override path.
		/// </summary>
		static Delegate cb_tse_registerClient_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTse_registerClient_Ljava_lang_String_Handler ()
		{
			if (cb_tse_registerClient_Ljava_lang_String_ == null)
				cb_tse_registerClient_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Tse_registerClient_Ljava_lang_String_));
			return cb_tse_registerClient_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry. It reads the client id and forwards to the managed method.
		/// </summary>
		static void n_Tse_registerClient_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			__this.Tse_registerClient (clientId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_runSelfTest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("tse_runSelfTest", "(Ljava/lang/String;)V", "GetTse_runSelfTest_Ljava_lang_String_Handler")]
		public virtual unsafe void Tse_runSelfTest (string? clientId)
		{
			// One String argument and no result.
			const string __id = "tse_runSelfTest.(Ljava/lang/String;)V";
			// The client id becomes a temporary Java string that is released in the finally block.
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_clientId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
			}
		}

		/// <summary>
		/// Delegate cache for the tse_runSelfTest override path.
		/// </summary>
		static Delegate cb_tse_runSelfTest_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTse_runSelfTest_Ljava_lang_String_Handler ()
		{
			if (cb_tse_runSelfTest_Ljava_lang_String_ == null)
				cb_tse_runSelfTest_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Tse_runSelfTest_Ljava_lang_String_));
			return cb_tse_runSelfTest_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry. It converts the client id and calls the managed method.
		/// </summary>
		static void n_Tse_runSelfTest_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clientId)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			__this.Tse_runSelfTest (clientId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_setup' and count(parameter)=5 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='byte[]'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("tse_setup", "([B[B[B[BLjava/lang/String;)V", "GetTse_setup_arrayBarrayBarrayBarrayBLjava_lang_String_Handler")]
		public virtual unsafe void Tse_setup (byte[]? credentialSeed, byte[]? adminPuk, byte[]? adminPin, byte[]? timeAdminPin, string? clientId)
		{
			// Five arguments: four byte arrays followed by a client id string. Each array is
			// copied into Java and back on its own.
			const string __id = "tse_setup.([B[B[B[BLjava/lang/String;)V";
			// The four arrays are copied into Java in parameter order. Each one gets its own
			// temporary reference.
			var native_credentialSeed = global::Android.Runtime.JNIEnv.NewArray (credentialSeed);
			var native_adminPuk = global::Android.Runtime.JNIEnv.NewArray (adminPuk);
			var native_adminPin = global::Android.Runtime.JNIEnv.NewArray (adminPin);
			var native_timeAdminPin = global::Android.Runtime.JNIEnv.NewArray (timeAdminPin);
			// The string is converted last, but its slot comes after the four arrays, matching the
			// signature's final Ljava/lang/String;.
			var native_clientId = global::Android.Runtime.JNIEnv.NewString (clientId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// The slot order must match the four [B entries in the signature. Swapping two
				// array slots would send one value where Java expects the other.
				__args [0] = new JniArgumentValue (native_credentialSeed);
				__args [1] = new JniArgumentValue (native_adminPuk);
				__args [2] = new JniArgumentValue (native_adminPin);
				__args [3] = new JniArgumentValue (native_timeAdminPin);
				__args [4] = new JniArgumentValue (native_clientId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each array is copied back and released under its own null check. If only
				// adminPuk is null, the other three arrays are still copied back and freed.
				if (credentialSeed != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_credentialSeed, credentialSeed);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_credentialSeed);
				}
				if (adminPuk != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_adminPuk, adminPuk);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adminPuk);
				}
				if (adminPin != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_adminPin, adminPin);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_adminPin);
				}
				if (timeAdminPin != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_timeAdminPin, timeAdminPin);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_timeAdminPin);
				}
				// Releases the client id string after the arrays have been handled.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_clientId);
				// KeepAlive on all four arrays keeps them reachable until the copy-backs above
				// have completed.
				GC.KeepAlive (credentialSeed);
				GC.KeepAlive (adminPuk);
				GC.KeepAlive (adminPin);
				GC.KeepAlive (timeAdminPin);
			}
		}

		/// <summary>
		/// Delegate cache for the tse_setup override path.
		/// </summary>
		static Delegate cb_tse_setup_arrayBarrayBarrayBarrayBLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetTse_setup_arrayBarrayBarrayBarrayBLjava_lang_String_Handler ()
		{
			if (cb_tse_setup_arrayBarrayBarrayBarrayBLjava_lang_String_ == null)
				cb_tse_setup_arrayBarrayBarrayBarrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLLLL_V (n_Tse_setup_arrayBarrayBarrayBarrayBLjava_lang_String_));
			return cb_tse_setup_arrayBarrayBarrayBarrayBLjava_lang_String_;
		}

		/// <summary>
		/// Java-side entry. It makes managed copies of all four arrays and the string, calls the
		/// managed method, and writes each array back.
		/// </summary>
		static void n_Tse_setup_arrayBarrayBarrayBarrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_credentialSeed, IntPtr native_adminPuk, IntPtr native_adminPin, IntPtr native_timeAdminPin, IntPtr native_clientId)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Each GetArray makes a separate managed copy without taking the caller's reference. A
			// null handle leaves that parameter null.
			byte[]? credentialSeed = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_credentialSeed, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? adminPuk = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_adminPuk, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? adminPin = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_adminPin, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? timeAdminPin = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_timeAdminPin, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string? clientId = global::Android.Runtime.JNIEnv.GetString (native_clientId, JniHandleOwnership.DoNotTransfer);
			// The managed override runs on the copies. The Java arrays are only updated
			// afterwards, by the copy-backs that follow.
			__this.Tse_setup (credentialSeed, adminPuk, adminPin, timeAdminPin, clientId);
			// Each copy-back is guarded on its own, so a null array is skipped without affecting
			// the others.
			if (credentialSeed != null)
				global::Android.Runtime.JNIEnv.CopyArray (credentialSeed, native_credentialSeed);
			if (adminPuk != null)
				global::Android.Runtime.JNIEnv.CopyArray (adminPuk, native_adminPuk);
			if (adminPin != null)
				global::Android.Runtime.JNIEnv.CopyArray (adminPin, native_adminPin);
			if (timeAdminPin != null)
				global::Android.Runtime.JNIEnv.CopyArray (timeAdminPin, native_timeAdminPin);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='tse_updateTime' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("tse_updateTime", "(J)V", "GetTse_updateTime_JHandler")]
		public virtual unsafe void Tse_updateTime (long timestamp)
		{
			// Takes a Java long and returns nothing.
			const string __id = "tse_updateTime.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The timestamp goes across unchanged, and nothing here sets or checks its unit or
				// range.
				__args [0] = new JniArgumentValue (timestamp);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the tse_updateTime override path.
		/// </summary>
		static Delegate cb_tse_updateTime_J;
#pragma warning disable 0169
		static Delegate GetTse_updateTime_JHandler ()
		{
			if (cb_tse_updateTime_J == null)
				cb_tse_updateTime_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_Tse_updateTime_J));
			return cb_tse_updateTime_J;
		}

		/// <summary>
		/// Java-side entry. The long arrives directly and is forwarded.
		/// </summary>
		static void n_Tse_updateTime_J (IntPtr jnienv, IntPtr native__this, long timestamp)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tse_updateTime (timestamp);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='user_change_pin' and count(parameter)=3 and parameter[1][@type='com.solletro.wormapi.WormUserId'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register ("user_change_pin", "(Lcom/solletro/wormapi/WormUserId;[B[B)V", "GetUser_change_pin_Lcom_solletro_wormapi_WormUserId_arrayBarrayBHandler")]
		public virtual unsafe void User_change_pin (global::Com.Solletro.Wormapi.WormUserId? id, byte[]? pin, byte[]? newPin)
		{
			// Takes a WormUserId object and two byte arrays. The arrays are copied in and back;
			// the id is passed by handle.
			const string __id = "user_change_pin.(Lcom/solletro/wormapi/WormUserId;[B[B)V";
			// Temporary Java copies of pin and newPin, released in the finally block.
			var native_pin = global::Android.Runtime.JNIEnv.NewArray (pin);
			var native_newPin = global::Android.Runtime.JNIEnv.NewArray (newPin);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The id goes across as its Java handle, or IntPtr.Zero when it is null, so it
				// needs no conversion or release.
				__args [0] = new JniArgumentValue ((object?) id == null ? IntPtr.Zero : ((global::Java.Lang.Object) id).Handle);
				__args [1] = new JniArgumentValue (native_pin);
				__args [2] = new JniArgumentValue (native_newPin);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies Java's changes back into pin and frees its Java copy, only when pin was
				// given.
				if (pin != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_pin, pin);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pin);
				}
				// The same copy-back and release for newPin, independent of whether pin was null.
				if (newPin != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_newPin, newPin);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_newPin);
				}
				// id, pin and newPin are all kept reachable until cleanup is finished.
				GC.KeepAlive (id);
				GC.KeepAlive (pin);
				GC.KeepAlive (newPin);
			}
		}

		/// <summary>
		/// Delegate cache for the user_change_pin override path.
		/// </summary>
		static Delegate cb_user_change_pin_Lcom_solletro_wormapi_WormUserId_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetUser_change_pin_Lcom_solletro_wormapi_WormUserId_arrayBarrayBHandler ()
		{
			if (cb_user_change_pin_Lcom_solletro_wormapi_WormUserId_arrayBarrayB == null)
				cb_user_change_pin_Lcom_solletro_wormapi_WormUserId_arrayBarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_User_change_pin_Lcom_solletro_wormapi_WormUserId_arrayBarrayB));
			return cb_user_change_pin_Lcom_solletro_wormapi_WormUserId_arrayBarrayB;
		}

		/// <summary>
		/// Java-side entry. It wraps the id, copies both arrays, calls the managed method, and
		/// writes the arrays back.
		/// </summary>
		static void n_User_change_pin_Lcom_solletro_wormapi_WormUserId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_pin, IntPtr native_newPin)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the id handle without taking ownership. A null handle gives a null id.
			global::Com.Solletro.Wormapi.WormUserId? id = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormUserId> (native_id, JniHandleOwnership.DoNotTransfer);
			byte[]? pin = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_pin, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? newPin = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_newPin, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.User_change_pin (id, pin, newPin);
			// Writes changes to pin back to the Java array after the managed call.
			if (pin != null)
				global::Android.Runtime.JNIEnv.CopyArray (pin, native_pin);
			if (newPin != null)
				global::Android.Runtime.JNIEnv.CopyArray (newPin, native_newPin);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='user_change_puk' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("user_change_puk", "([B[B)V", "GetUser_change_puk_arrayBarrayBHandler")]
		public virtual unsafe void User_change_puk (byte[]? puk, byte[]? newPuk)
		{
			// Two byte arrays and no user id, unlike User_change_pin.
			const string __id = "user_change_puk.([B[B)V";
			// Both arrays are copied into Java before the call.
			var native_puk = global::Android.Runtime.JNIEnv.NewArray (puk);
			var native_newPuk = global::Android.Runtime.JNIEnv.NewArray (newPuk);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_puk);
				__args [1] = new JniArgumentValue (native_newPuk);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release for puk, guarded against null.
				if (puk != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_puk, puk);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_puk);
				}
				// Copy-back and release for newPuk, handled on its own.
				if (newPuk != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_newPuk, newPuk);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_newPuk);
				}
				// Keeps both managed arrays reachable through their copy-backs.
				GC.KeepAlive (puk);
				GC.KeepAlive (newPuk);
			}
		}

		/// <summary>
		/// Delegate cache for the user_change_puk override path.
		/// </summary>
		static Delegate cb_user_change_puk_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetUser_change_puk_arrayBarrayBHandler ()
		{
			if (cb_user_change_puk_arrayBarrayB == null)
				cb_user_change_puk_arrayBarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_User_change_puk_arrayBarrayB));
			return cb_user_change_puk_arrayBarrayB;
		}

		/// <summary>
		/// Java-side entry. It copies both arrays, calls the managed method, and writes both back.
		/// </summary>
		static void n_User_change_puk_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_puk, IntPtr native_newPuk)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? puk = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_puk, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? newPuk = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_newPuk, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.User_change_puk (puk, newPuk);
			if (puk != null)
				global::Android.Runtime.JNIEnv.CopyArray (puk, native_puk);
			if (newPuk != null)
				global::Android.Runtime.JNIEnv.CopyArray (newPuk, native_newPuk);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='user_deriveInitialCredentials' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("user_deriveInitialCredentials", "([B)Lcom/solletro/wormapi/WormInitialCredentials;", "GetUser_deriveInitialCredentials_arrayBHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormInitialCredentials? User_deriveInitialCredentials (byte[]? seed)
		{
			// Takes one byte array and returns a WormInitialCredentials object.
			const string __id = "user_deriveInitialCredentials.([B)Lcom/solletro/wormapi/WormInitialCredentials;";
			// Copies seed into a Java byte array. The same bytes are copied back in the finally
			// block.
			var native_seed = global::Android.Runtime.JNIEnv.NewArray (seed);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_seed);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes over the returned reference and wraps it. Null maps to null.
				return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitialCredentials> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copy-back and release happen only when seed is not null.
				if (seed != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_seed, seed);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_seed);
				}
				// Keeps seed reachable until the copy-back is done.
				GC.KeepAlive (seed);
			}
		}

		/// <summary>
		/// Delegate cache for the user_deriveInitialCredentials override path.
		/// </summary>
		static Delegate cb_user_deriveInitialCredentials_arrayB;
#pragma warning disable 0169
		static Delegate GetUser_deriveInitialCredentials_arrayBHandler ()
		{
			if (cb_user_deriveInitialCredentials_arrayB == null)
				cb_user_deriveInitialCredentials_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_User_deriveInitialCredentials_arrayB));
			return cb_user_deriveInitialCredentials_arrayB;
		}

		/// <summary>
		/// Java-side entry. It copies the seed in, calls the managed method, and copies the seed
		/// back after the result handle has been made.
		/// </summary>
		static IntPtr n_User_deriveInitialCredentials_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_seed)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			byte[]? seed = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_seed, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Created before the copy-back so the Java seed array is written after the managed
			// call has finished.
			IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.User_deriveInitialCredentials (seed));
			if (seed != null)
				global::Android.Runtime.JNIEnv.CopyArray (seed, native_seed);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='user_login' and count(parameter)=2 and parameter[1][@type='com.solletro.wormapi.WormUserId'] and parameter[2][@type='byte[]']]"
		[global::Android.Runtime.Register ("user_login", "(Lcom/solletro/wormapi/WormUserId;[B)V", "GetUser_login_Lcom_solletro_wormapi_WormUserId_arrayBHandler")]
		public virtual unsafe void User_login (global::Com.Solletro.Wormapi.WormUserId? id, byte[]? pin)
		{
			// Takes a WormUserId and one byte array and returns nothing.
			const string __id = "user_login.(Lcom/solletro/wormapi/WormUserId;[B)V";
			// Temporary Java copy of pin, copied back and released in the finally block.
			var native_pin = global::Android.Runtime.JNIEnv.NewArray (pin);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// id is passed by handle, or IntPtr.Zero for null.
				__args [0] = new JniArgumentValue ((object?) id == null ? IntPtr.Zero : ((global::Java.Lang.Object) id).Handle);
				__args [1] = new JniArgumentValue (native_pin);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies Java's changes back into pin and frees its Java copy, only for a non-null
				// pin.
				if (pin != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_pin, pin);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pin);
				}
				// Keeps the id and pin reachable until the call and cleanup are complete.
				GC.KeepAlive (id);
				GC.KeepAlive (pin);
			}
		}

		/// <summary>
		/// Delegate cache for the user_login override path.
		/// </summary>
		static Delegate cb_user_login_Lcom_solletro_wormapi_WormUserId_arrayB;
#pragma warning disable 0169
		static Delegate GetUser_login_Lcom_solletro_wormapi_WormUserId_arrayBHandler ()
		{
			if (cb_user_login_Lcom_solletro_wormapi_WormUserId_arrayB == null)
				cb_user_login_Lcom_solletro_wormapi_WormUserId_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_User_login_Lcom_solletro_wormapi_WormUserId_arrayB));
			return cb_user_login_Lcom_solletro_wormapi_WormUserId_arrayB;
		}

		/// <summary>
		/// Java-side entry. It wraps the id, copies the pin, calls the managed method, and writes
		/// the pin back.
		/// </summary>
		static void n_User_login_Lcom_solletro_wormapi_WormUserId_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_pin)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solletro.Wormapi.WormUserId? id = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormUserId> (native_id, JniHandleOwnership.DoNotTransfer);
			byte[]? pin = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_pin, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The managed override receives a managed copy of the pin. Its changes reach Java only
			// through the copy-back below.
			__this.User_login (id, pin);
			if (pin != null)
				global::Android.Runtime.JNIEnv.CopyArray (pin, native_pin);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='user_logout' and count(parameter)=1 and parameter[1][@type='com.solletro.wormapi.WormUserId']]"
		[global::Android.Runtime.Register ("user_logout", "(Lcom/solletro/wormapi/WormUserId;)V", "GetUser_logout_Lcom_solletro_wormapi_WormUserId_Handler")]
		public virtual unsafe void User_logout (global::Com.Solletro.Wormapi.WormUserId? id)
		{
			// A single object argument, so no temporaries are created. The only cleanup is keeping
			// id alive.
			const string __id = "user_logout.(Lcom/solletro/wormapi/WormUserId;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the id handle, or IntPtr.Zero when no id is given.
				__args [0] = new JniArgumentValue ((object?) id == null ? IntPtr.Zero : ((global::Java.Lang.Object) id).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps id reachable until the Java call has returned.
				GC.KeepAlive (id);
			}
		}

		/// <summary>
		/// Delegate cache for the user_logout override path.
		/// </summary>
		static Delegate cb_user_logout_Lcom_solletro_wormapi_WormUserId_;
#pragma warning disable 0169
		static Delegate GetUser_logout_Lcom_solletro_wormapi_WormUserId_Handler ()
		{
			if (cb_user_logout_Lcom_solletro_wormapi_WormUserId_ == null)
				cb_user_logout_Lcom_solletro_wormapi_WormUserId_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_User_logout_Lcom_solletro_wormapi_WormUserId_));
			return cb_user_logout_Lcom_solletro_wormapi_WormUserId_;
		}

		/// <summary>
		/// Java-side entry. It wraps the id without taking ownership and calls the managed method.
		/// </summary>
		static void n_User_logout_Lcom_solletro_wormapi_WormUserId_ (IntPtr jnienv, IntPtr native__this, IntPtr native_id)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solletro.Wormapi.WormUserId? id = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormUserId> (native_id, JniHandleOwnership.DoNotTransfer);
			__this.User_logout (id);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='user_unblock' and count(parameter)=3 and parameter[1][@type='com.solletro.wormapi.WormUserId'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]']]"
		[global::Android.Runtime.Register ("user_unblock", "(Lcom/solletro/wormapi/WormUserId;[B[B)V", "GetUser_unblock_Lcom_solletro_wormapi_WormUserId_arrayBarrayBHandler")]
		public virtual unsafe void User_unblock (global::Com.Solletro.Wormapi.WormUserId? id, byte[]? puk, byte[]? newPin)
		{
			// Takes a WormUserId and two byte arrays, with the same parameter layout as
			// User_change_pin.
			const string __id = "user_unblock.(Lcom/solletro/wormapi/WormUserId;[B[B)V";
			// Both arrays are copied into Java before the call and copied back afterwards.
			var native_puk = global::Android.Runtime.JNIEnv.NewArray (puk);
			var native_newPin = global::Android.Runtime.JNIEnv.NewArray (newPin);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// id is passed by handle, or IntPtr.Zero for null.
				__args [0] = new JniArgumentValue ((object?) id == null ? IntPtr.Zero : ((global::Java.Lang.Object) id).Handle);
				__args [1] = new JniArgumentValue (native_puk);
				__args [2] = new JniArgumentValue (native_newPin);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release for puk, skipped when it is null.
				if (puk != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_puk, puk);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_puk);
				}
				// Copy-back and release for newPin, handled separately from puk.
				if (newPin != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_newPin, newPin);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_newPin);
				}
				// id, puk and newPin stay reachable until cleanup has finished.
				GC.KeepAlive (id);
				GC.KeepAlive (puk);
				GC.KeepAlive (newPin);
			}
		}

		/// <summary>
		/// Delegate cache for the user_unblock override path.
		/// </summary>
		static Delegate cb_user_unblock_Lcom_solletro_wormapi_WormUserId_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetUser_unblock_Lcom_solletro_wormapi_WormUserId_arrayBarrayBHandler ()
		{
			if (cb_user_unblock_Lcom_solletro_wormapi_WormUserId_arrayBarrayB == null)
				cb_user_unblock_Lcom_solletro_wormapi_WormUserId_arrayBarrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_User_unblock_Lcom_solletro_wormapi_WormUserId_arrayBarrayB));
			return cb_user_unblock_Lcom_solletro_wormapi_WormUserId_arrayBarrayB;
		}

		/// <summary>
		/// Java-side entry. It wraps the id, copies both arrays, calls the managed method, and
		/// writes both arrays back.
		/// </summary>
		static void n_User_unblock_Lcom_solletro_wormapi_WormUserId_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_id, IntPtr native_puk, IntPtr native_newPin)
		{
			global::Com.Solletro.Wormapi.WormStore __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Solletro.Wormapi.WormUserId? id = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormUserId> (native_id, JniHandleOwnership.DoNotTransfer);
			byte[]? puk = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_puk, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? newPin = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_newPin, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.User_unblock (id, puk, newPin);
			if (puk != null)
				global::Android.Runtime.JNIEnv.CopyArray (puk, native_puk);
			if (newPin != null)
				global::Android.Runtime.JNIEnv.CopyArray (newPin, native_newPin);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormStore']/method[@name='version' and count(parameter)=0]"
		[global::Android.Runtime.Register ("version", "()Ljava/lang/String;", "")]
		public static unsafe string? Version ()
		{
			// Static, with no arguments and a String result. With an empty connector it has no
			// override path and no cleanup.
			const string __id = "version.()Ljava/lang/String;";
			
			// Static object invoke. No instance or argument block is needed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the Java string and releases its local reference. A Java null gives null.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The shared member table for the whole class. It ties the JNI class name to
		/// typeof(WormStore) and caches class, method and field lookups. As a static readonly field
		/// it is built once, at type initialisation, and every invocation, field access and class
		/// lookup above goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormStore", typeof (WormStore));
	}
}
