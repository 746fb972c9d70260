/*
 * Wraps a Java object of class com/solletro/wormapi/WormInformation so managed code can read its
 * flags, counters, limits, strings and byte arrays, with every call going across JNI through the
 * single static _members table. Each Java method appears as a group of four pieces: a static
 * delegate cache, a Get…Handler method named in the Register attribute, a public virtual member
 * that calls the Java method by its name and JNI signature, and a static n_… method that Java can
 * call back into when a managed subclass overrides the member. Results take one of four conversion
 * paths back to managed values: primitives pass straight through, strings are copied into managed
 * strings, byte arrays are copied into new managed arrays, and object results are wrapped as
 * managed peers. _members must be initialized before any other member is used, which the static
 * readonly field guarantees. Close comes from Java.IO.ICloseable and, like Delete and Read,
 * returns nothing to the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solletro.wormapi']/class[@name='WormInformation']"
	[global::Android.Runtime.Register ("com/solletro/wormapi/WormInformation", DoNotGenerateAcw=true)]
	public class WormInformation : global::Java.Lang.Object, global::Java.IO.ICloseable {


		/// <summary>
		/// This property reads and writes the Java field swigCMemOwn directly. The ".Z" suffix in
		/// the key is the JNI type code for boolean, and a mismatch with the Java field's type fails
		/// the lookup at run time.
		/// </summary>
		[global::Android.Runtime.Register ("swigCMemOwn")]
		protected bool SwigCMemOwn {
			get {
				// Nothing is cached on the managed side, so each read fetches the current value of
				// the Java field, including changes made by Java code since the last read.
				return _members.InstanceFields.GetBooleanValue ("swigCMemOwn.Z", this);
			}
			set {
				// Writes go straight into the Java field; the property is protected, so only this
				// class and its subclasses can change it.
				_members.InstanceFields.SetValue ("swigCMemOwn.Z", this, value);
			}
		}

		/// <summary>
		/// Same handle that ThresholdClass returns; internal, so other code in this assembly can
		/// reach the Java class without going through an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// PeerReference is the Java class reference that _members resolved from the name
				// passed to its constructor.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning the static table makes every instance resolve fields and methods against
			// this Java class and not against java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report the Java class and managed type this binding
			// covers, both read from _members so the pair always matches.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// ManagedPeerType is typeof(WormInformation), the type passed to the XAPeerMembers
			// constructor below.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Builds a wrapper around an existing Java reference; transfer tells the base class
		/// whether it now owns that reference or must leave it to the caller, and the empty body
		/// leaves all storing to the base constructor.
		/// </summary>
		protected WormInformation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Maps to the Java constructor with signature (JZ)V, which takes a Java long and a Java
		/// boolean.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(JZ)V", "")]
		protected unsafe WormInformation (long cPtr, bool cMemoryOwn) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so a nonzero handle here means one is already
			// attached; returning skips creating a second Java instance for the same managed
			// object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Stack storage for the two JNI arguments in the order the signature lists them, J
			// then Z; it only needs to live for the two calls below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (cPtr);
			__args [1] = new JniArgumentValue (cMemoryOwn);
			// The runtime type is passed instead of typeof(WormInformation), so a managed subclass
			// is matched to its own Java type when the instance is allocated.
			var __r = _members.InstanceMethods.StartCreateInstance ("(JZ)V", ((object) this).GetType (), __args);
			// The new reference is attached before the Java constructor runs, so the managed
			// object already owns its handle during construction; TransferLocalRef lets the
			// wrapper take over the local reference it was handed.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same signature and the same two arguments as the
			// allocation step.
			_members.InstanceMethods.FinishCreateInstance ("(JZ)V", this, __args);
		}

		/// <summary>
		/// Cached callback delegate, null until GetHasChangedAdminPinHandler is first called; the
		/// 0169 warning is silenced because nothing in managed code reads these fields directly.
		/// </summary>
		static Delegate cb_hasChangedAdminPin;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the getter; the runtime calls it when it binds native
		/// Java methods for a managed subclass that overrides HasChangedAdminPin.
		/// </summary>
		static Delegate GetHasChangedAdminPinHandler ()
		{
			if (cb_hasChangedAdminPin == null)
				cb_hasChangedAdminPin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasChangedAdminPin);
			return cb_hasChangedAdminPin;
		}

		public virtual unsafe bool HasChangedAdminPin {
			// Registered as hasChangedAdminPin with signature ()Z, a Java method taking no
			// arguments and returning boolean.
			[global::Android.Runtime.Register ("hasChangedAdminPin", "()Z", "GetHasChangedAdminPinHandler")]
			get {
				// Virtual dispatch on the Java side, so a Java subclass override runs; null stands
				// for an empty argument list, and the key string is the method name and signature
				// joined by a dot.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasChangedAdminPin.()Z", this, null);
			}
		}

		/// <summary>
		/// Entry point when Java calls into a managed override; the instance reference belongs to
		/// the JNI call, hence DoNotTransfer, and GetObject finds or builds the managed peer for
		/// it.
		/// </summary>
		static bool n_HasChangedAdminPin (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override runs; a non-overridden getter
			// would call back into Java.
			return __this.HasChangedAdminPin;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same cache-and-handler pattern as cb_hasChangedAdminPin, here for hasChangedPuk.
		/// </summary>
		static Delegate cb_hasChangedPuk;
#pragma warning disable 0169
		static Delegate GetHasChangedPukHandler ()
		{
			if (cb_hasChangedPuk == null)
				cb_hasChangedPuk = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasChangedPuk);
			return cb_hasChangedPuk;
		}

		public virtual unsafe bool HasChangedPuk {
			[global::Android.Runtime.Register ("hasChangedPuk", "()Z", "GetHasChangedPukHandler")]
			get {
				// Returns the Java boolean unchanged; false and true map directly to the managed
				// bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasChangedPuk.()Z", this, null);
			}
		}

		static bool n_HasChangedPuk (IntPtr jnienv, IntPtr native__this)
		{
			// The callback resolves the peer the same way as n_HasChangedAdminPin before reading
			// the property.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.HasChangedPuk;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the hasChangedTimeAdminPin callback, filled on first handler request.
		/// </summary>
		static Delegate cb_hasChangedTimeAdminPin;
#pragma warning disable 0169
		static Delegate GetHasChangedTimeAdminPinHandler ()
		{
			if (cb_hasChangedTimeAdminPin == null)
				cb_hasChangedTimeAdminPin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasChangedTimeAdminPin);
			return cb_hasChangedTimeAdminPin;
		}

		public virtual unsafe bool HasChangedTimeAdminPin {
			[global::Android.Runtime.Register ("hasChangedTimeAdminPin", "()Z", "GetHasChangedTimeAdminPinHandler")]
			get {
				// Calls hasChangedTimeAdminPin with signature ()Z through the shared
				// instance-method table.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasChangedTimeAdminPin.()Z", this, null);
			}
		}

		static bool n_HasChangedTimeAdminPin (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the caller's reference in the caller's hands, so the peer
			// lookup frees nothing.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.HasChangedTimeAdminPin;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the hasPassedSelfTest callback.
		/// </summary>
		static Delegate cb_hasPassedSelfTest;
#pragma warning disable 0169
		static Delegate GetHasPassedSelfTestHandler ()
		{
			if (cb_hasPassedSelfTest == null)
				cb_hasPassedSelfTest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasPassedSelfTest);
			return cb_hasPassedSelfTest;
		}

		public virtual unsafe bool HasPassedSelfTest {
			[global::Android.Runtime.Register ("hasPassedSelfTest", "()Z", "GetHasPassedSelfTestHandler")]
			get {
				// Each access is a fresh JNI call; the value is not stored on the managed side.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasPassedSelfTest.()Z", this, null);
			}
		}

		static bool n_HasPassedSelfTest (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the Java this reference before reading HasPassedSelfTest on it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.HasPassedSelfTest;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the hasValidTime callback.
		/// </summary>
		static Delegate cb_hasValidTime;
#pragma warning disable 0169
		static Delegate GetHasValidTimeHandler ()
		{
			if (cb_hasValidTime == null)
				cb_hasValidTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasValidTime);
			return cb_hasValidTime;
		}

		public virtual unsafe bool HasValidTime {
			[global::Android.Runtime.Register ("hasValidTime", "()Z", "GetHasValidTimeHandler")]
			get {
				// The Java method name and signature in this key must match the Register attribute
				// above, or the lookup fails at run time.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasValidTime.()Z", this, null);
			}
		}

		static bool n_HasValidTime (IntPtr jnienv, IntPtr native__this)
		{
			// Same lookup as the other boolean callbacks; the result goes back to Java as a JNI
			// boolean.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.HasValidTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the isCtssInterfaceActive callback.
		/// </summary>
		static Delegate cb_isCtssInterfaceActive;
#pragma warning disable 0169
		static Delegate GetIsCtssInterfaceActiveHandler ()
		{
			if (cb_isCtssInterfaceActive == null)
				cb_isCtssInterfaceActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCtssInterfaceActive);
			return cb_isCtssInterfaceActive;
		}

		public virtual unsafe bool IsCtssInterfaceActive {
			[global::Android.Runtime.Register ("isCtssInterfaceActive", "()Z", "GetIsCtssInterfaceActiveHandler")]
			get {
				// Calls isCtssInterfaceActive with signature ()Z.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCtssInterfaceActive.()Z", this, null);
			}
		}

		static bool n_IsCtssInterfaceActive (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsCtssInterfaceActive;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the isDataImportInProgress callback.
		/// </summary>
		static Delegate cb_isDataImportInProgress;
#pragma warning disable 0169
		static Delegate GetIsDataImportInProgressHandler ()
		{
			if (cb_isDataImportInProgress == null)
				cb_isDataImportInProgress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDataImportInProgress);
			return cb_isDataImportInProgress;
		}

		public virtual unsafe bool IsDataImportInProgress {
			[global::Android.Runtime.Register ("isDataImportInProgress", "()Z", "GetIsDataImportInProgressHandler")]
			get {
				// Each read asks Java again, so two reads can differ if the Java state changes in
				// between.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDataImportInProgress.()Z", this, null);
			}
		}

		static bool n_IsDataImportInProgress (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsDataImportInProgress;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the isDevelopmentFirmware callback.
		/// </summary>
		static Delegate cb_isDevelopmentFirmware;
#pragma warning disable 0169
		static Delegate GetIsDevelopmentFirmwareHandler ()
		{
			if (cb_isDevelopmentFirmware == null)
				cb_isDevelopmentFirmware = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDevelopmentFirmware);
			return cb_isDevelopmentFirmware;
		}

		public virtual unsafe bool IsDevelopmentFirmware {
			[global::Android.Runtime.Register ("isDevelopmentFirmware", "()Z", "GetIsDevelopmentFirmwareHandler")]
			get {
				// Calls isDevelopmentFirmware with signature ()Z and returns its boolean.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDevelopmentFirmware.()Z", this, null);
			}
		}

		static bool n_IsDevelopmentFirmware (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsDevelopmentFirmware;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the isExportEnabledIfCspTestFails callback, the last of the boolean getters.
		/// </summary>
		static Delegate cb_isExportEnabledIfCspTestFails;
#pragma warning disable 0169
		static Delegate GetIsExportEnabledIfCspTestFailsHandler ()
		{
			if (cb_isExportEnabledIfCspTestFails == null)
				cb_isExportEnabledIfCspTestFails = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsExportEnabledIfCspTestFails);
			return cb_isExportEnabledIfCspTestFails;
		}

		public virtual unsafe bool IsExportEnabledIfCspTestFails {
			[global::Android.Runtime.Register ("isExportEnabledIfCspTestFails", "()Z", "GetIsExportEnabledIfCspTestFailsHandler")]
			get {
				// Calls isExportEnabledIfCspTestFails with signature ()Z.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isExportEnabledIfCspTestFails.()Z", this, null);
			}
		}

		static bool n_IsExportEnabledIfCspTestFails (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.IsExportEnabledIfCspTestFails;
		}
#pragma warning restore 0169

		/// <summary>
		/// From here on the members are methods, not properties; this cache holds the capacity
		/// callback, whose delegate returns a long.
		/// </summary>
		static Delegate cb_capacity;
#pragma warning disable 0169
		static Delegate GetCapacityHandler ()
		{
			if (cb_capacity == null)
				cb_capacity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Capacity);
			return cb_capacity;
		}

		[global::Android.Runtime.Register ("capacity", "()J", "GetCapacityHandler")]
		public virtual unsafe long Capacity ()
		{
			// InvokeVirtualInt64Method returns the Java long as is, so any value from
			// long.MinValue to long.MaxValue arrives unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("capacity.()J", this, null);
		}

		static long n_Capacity (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Capacity ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the certificateExpirationDate callback.
		/// </summary>
		static Delegate cb_certificateExpirationDate;
#pragma warning disable 0169
		static Delegate GetCertificateExpirationDateHandler ()
		{
			if (cb_certificateExpirationDate == null)
				cb_certificateExpirationDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_CertificateExpirationDate);
			return cb_certificateExpirationDate;
		}

		[global::Android.Runtime.Register ("certificateExpirationDate", "()J", "GetCertificateExpirationDateHandler")]
		public virtual unsafe long CertificateExpirationDate ()
		{
			// Returns the raw Java long; any unit or conversion is left to the caller.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("certificateExpirationDate.()J", this, null);
		}

		static long n_CertificateExpirationDate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.CertificateExpirationDate ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the close callback; an Action delegate because close returns void.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Implements Java.IO.ICloseable.Close by calling the Java close method with signature ()V.
		/// </summary>
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// InvokeVirtualVoidMethod returns nothing; a Java exception thrown by close is raised
			// in managed code.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Close, so a managed override runs when Java closes the object.
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the createdSignatures callback.
		/// </summary>
		static Delegate cb_createdSignatures;
#pragma warning disable 0169
		static Delegate GetCreatedSignaturesHandler ()
		{
			if (cb_createdSignatures == null)
				cb_createdSignatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_CreatedSignatures);
			return cb_createdSignatures;
		}

		[global::Android.Runtime.Register ("createdSignatures", "()J", "GetCreatedSignaturesHandler")]
		public virtual unsafe long CreatedSignatures ()
		{
			// Calls createdSignatures with signature ()J.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("createdSignatures.()J", this, null);
		}

		static long n_CreatedSignatures (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.CreatedSignatures ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the customizationIdentifier callback; the delegate returns IntPtr because a
		/// Java array comes back as a JNI reference.
		/// </summary>
		static Delegate cb_customizationIdentifier;
#pragma warning disable 0169
		static Delegate GetCustomizationIdentifierHandler ()
		{
			if (cb_customizationIdentifier == null)
				cb_customizationIdentifier = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CustomizationIdentifier);
			return cb_customizationIdentifier;
		}

		[global::Android.Runtime.Register ("customizationIdentifier", "()[B", "GetCustomizationIdentifierHandler")]
		public virtual unsafe byte[] CustomizationIdentifier ()
		{
			// The Java byte[] comes back as a local reference; GetArray copies its contents into a
			// new managed byte array and, under TransferLocalRef, takes over that local reference.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("customizationIdentifier.()[B", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static IntPtr n_CustomizationIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Going the other way, NewArray builds a new Java byte array from the managed result
			// and returns its reference to the Java caller.
			return global::Android.Runtime.JNIEnv.NewArray (__this.CustomizationIdentifier ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the delete callback.
		/// </summary>
		static Delegate cb_delete;
#pragma warning disable 0169
		static Delegate GetDeleteHandler ()
		{
			if (cb_delete == null)
				cb_delete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Delete);
			return cb_delete;
		}

		/// <summary>
		/// Delete is a separate Java method from close, each with signature ()V; one does not call
		/// the other in the managed code.
		/// </summary>
		[global::Android.Runtime.Register ("delete", "()V", "GetDeleteHandler")]
		public virtual unsafe void Delete ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("delete.()V", this, null);
		}

		static void n_Delete (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Delete on the managed peer.
			__this.Delete ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the formFactor callback.
		/// </summary>
		static Delegate cb_formFactor;
#pragma warning disable 0169
		static Delegate GetFormFactorHandler ()
		{
			if (cb_formFactor == null)
				cb_formFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_FormFactor);
			return cb_formFactor;
		}

		[global::Android.Runtime.Register ("formFactor", "()Ljava/lang/String;", "GetFormFactorHandler")]
		public virtual unsafe string FormFactor ()
		{
			// GetString turns the returned java.lang.String reference into a managed string and
			// takes over the local reference.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("formFactor.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr n_FormFactor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed result back into a Java string reference for the Java
			// caller.
			return JNIEnv.NewString (__this.FormFactor ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Static Java method getCPtr taking a WormInformation and returning a long; the empty
		/// connector means no handler and no managed override path.
		/// </summary>
		[global::Android.Runtime.Register ("getCPtr", "(Lcom/solletro/wormapi/WormInformation;)J", "")]
		protected static unsafe long GetCPtr (global::Com.Solletro.Wormapi.WormInformation obj)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null obj is sent as a zero handle, which Java receives as a null reference.
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// Static call: no instance is involved, only the argument array.
				return _members.StaticMethods.InvokeInt64Method ("getCPtr.(Lcom/solletro/wormapi/WormInformation;)J", __args);
			} finally {
				// Only the raw handle was passed, so KeepAlive holds obj until the call returns
				// and stops it from being collected and its Java reference released mid-call.
				global::System.GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Cache for the hardwareVersion callback.
		/// </summary>
		static Delegate cb_hardwareVersion;
#pragma warning disable 0169
		static Delegate GetHardwareVersionHandler ()
		{
			if (cb_hardwareVersion == null)
				cb_hardwareVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_HardwareVersion);
			return cb_hardwareVersion;
		}

		[global::Android.Runtime.Register ("hardwareVersion", "()J", "GetHardwareVersionHandler")]
		public virtual unsafe long HardwareVersion ()
		{
			// Calls hardwareVersion with signature ()J and returns the long unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("hardwareVersion.()J", this, null);
		}

		static long n_HardwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.HardwareVersion ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the initializationState callback; the object result travels as an IntPtr
		/// reference.
		/// </summary>
		static Delegate cb_initializationState;
#pragma warning disable 0169
		static Delegate GetInitializationStateHandler ()
		{
			if (cb_initializationState == null)
				cb_initializationState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_InitializationState);
			return cb_initializationState;
		}

		[global::Android.Runtime.Register ("initializationState", "()Lcom/solletro/wormapi/WormInitializationState;", "GetInitializationStateHandler")]
		public virtual unsafe global::Com.Solletro.Wormapi.WormInitializationState InitializationState ()
		{
			// The returned Java object is wrapped as a WormInitializationState peer;
			// TransferLocalRef hands ownership of the local reference to that wrapper.
			return global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInitializationState> (_members.InstanceMethods.InvokeVirtualObjectMethod ("initializationState.()Lcom/solletro/wormapi/WormInitializationState;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr n_InitializationState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the managed result's Java
			// object.
			return JNIEnv.ToLocalJniHandle (__this.InitializationState ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the maxRegisteredClients callback.
		/// </summary>
		static Delegate cb_maxRegisteredClients;
#pragma warning disable 0169
		static Delegate GetMaxRegisteredClientsHandler ()
		{
			if (cb_maxRegisteredClients == null)
				cb_maxRegisteredClients = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_MaxRegisteredClients);
			return cb_maxRegisteredClients;
		}

		[global::Android.Runtime.Register ("maxRegisteredClients", "()J", "GetMaxRegisteredClientsHandler")]
		public virtual unsafe long MaxRegisteredClients ()
		{
			// Calls maxRegisteredClients with signature ()J.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("maxRegisteredClients.()J", this, null);
		}

		static long n_MaxRegisteredClients (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MaxRegisteredClients ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the maxSignatures callback.
		/// </summary>
		static Delegate cb_maxSignatures;
#pragma warning disable 0169
		static Delegate GetMaxSignaturesHandler ()
		{
			if (cb_maxSignatures == null)
				cb_maxSignatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_MaxSignatures);
			return cb_maxSignatures;
		}

		[global::Android.Runtime.Register ("maxSignatures", "()J", "GetMaxSignaturesHandler")]
		public virtual unsafe long MaxSignatures ()
		{
			// Calls maxSignatures with signature ()J; RemainingSignatures and CreatedSignatures
			// are separate Java calls and are not derived from this value here.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("maxSignatures.()J", this, null);
		}

		static long n_MaxSignatures (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MaxSignatures ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the maxStartedTransactions callback.
		/// </summary>
		static Delegate cb_maxStartedTransactions;
#pragma warning disable 0169
		static Delegate GetMaxStartedTransactionsHandler ()
		{
			if (cb_maxStartedTransactions == null)
				cb_maxStartedTransactions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_MaxStartedTransactions);
			return cb_maxStartedTransactions;
		}

		[global::Android.Runtime.Register ("maxStartedTransactions", "()J", "GetMaxStartedTransactionsHandler")]
		public virtual unsafe long MaxStartedTransactions ()
		{
			// Calls maxStartedTransactions with signature ()J.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("maxStartedTransactions.()J", this, null);
		}

		static long n_MaxStartedTransactions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MaxStartedTransactions ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the maxTimeSynchronizationDelay callback.
		/// </summary>
		static Delegate cb_maxTimeSynchronizationDelay;
#pragma warning disable 0169
		static Delegate GetMaxTimeSynchronizationDelayHandler ()
		{
			if (cb_maxTimeSynchronizationDelay == null)
				cb_maxTimeSynchronizationDelay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_MaxTimeSynchronizationDelay);
			return cb_maxTimeSynchronizationDelay;
		}

		[global::Android.Runtime.Register ("maxTimeSynchronizationDelay", "()J", "GetMaxTimeSynchronizationDelayHandler")]
		public virtual unsafe long MaxTimeSynchronizationDelay ()
		{
			// Returns the raw Java long; no unit is applied on the managed side.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("maxTimeSynchronizationDelay.()J", this, null);
		}

		static long n_MaxTimeSynchronizationDelay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MaxTimeSynchronizationDelay ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the maxUpdateDelay callback.
		/// </summary>
		static Delegate cb_maxUpdateDelay;
#pragma warning disable 0169
		static Delegate GetMaxUpdateDelayHandler ()
		{
			if (cb_maxUpdateDelay == null)
				cb_maxUpdateDelay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_MaxUpdateDelay);
			return cb_maxUpdateDelay;
		}

		[global::Android.Runtime.Register ("maxUpdateDelay", "()J", "GetMaxUpdateDelayHandler")]
		public virtual unsafe long MaxUpdateDelay ()
		{
			// Calls maxUpdateDelay with signature ()J.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("maxUpdateDelay.()J", this, null);
		}

		static long n_MaxUpdateDelay (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.MaxUpdateDelay ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the read callback; an Action delegate because read returns void.
		/// </summary>
		static Delegate cb_read;
#pragma warning disable 0169
		static Delegate GetReadHandler ()
		{
			if (cb_read == null)
				cb_read = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Read);
			return cb_read;
		}

		[global::Android.Runtime.Register ("read", "()V", "GetReadHandler")]
		public virtual unsafe void Read ()
		{
			// Calls Java read with signature ()V; nothing is returned, and the other getters still
			// go to Java on each call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("read.()V", this, null);
		}

		static void n_Read (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Read so a managed override runs when Java calls read.
			__this.Read ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the registeredClients callback.
		/// </summary>
		static Delegate cb_registeredClients;
#pragma warning disable 0169
		static Delegate GetRegisteredClientsHandler ()
		{
			if (cb_registeredClients == null)
				cb_registeredClients = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_RegisteredClients);
			return cb_registeredClients;
		}

		[global::Android.Runtime.Register ("registeredClients", "()J", "GetRegisteredClientsHandler")]
		public virtual unsafe long RegisteredClients ()
		{
			// Calls registeredClients with signature ()J.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("registeredClients.()J", this, null);
		}

		static long n_RegisteredClients (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.RegisteredClients ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the remainingSignatures callback.
		/// </summary>
		static Delegate cb_remainingSignatures;
#pragma warning disable 0169
		static Delegate GetRemainingSignaturesHandler ()
		{
			if (cb_remainingSignatures == null)
				cb_remainingSignatures = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_RemainingSignatures);
			return cb_remainingSignatures;
		}

		[global::Android.Runtime.Register ("remainingSignatures", "()J", "GetRemainingSignaturesHandler")]
		public virtual unsafe long RemainingSignatures ()
		{
			// Calls remainingSignatures with signature ()J.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("remainingSignatures.()J", this, null);
		}

		static long n_RemainingSignatures (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.RemainingSignatures ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the size callback.
		/// </summary>
		static Delegate cb_size;
#pragma warning disable 0169
		static Delegate GetSizeHandler ()
		{
			if (cb_size == null)
				cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Size);
			return cb_size;
		}

		[global::Android.Runtime.Register ("size", "()J", "GetSizeHandler")]
		public virtual unsafe long Size ()
		{
			// Calls size with signature ()J; Size and Capacity are two separate Java calls.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("size.()J", this, null);
		}

		static long n_Size (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Size ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the softwareVersion callback.
		/// </summary>
		static Delegate cb_softwareVersion;
#pragma warning disable 0169
		static Delegate GetSoftwareVersionHandler ()
		{
			if (cb_softwareVersion == null)
				cb_softwareVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_SoftwareVersion);
			return cb_softwareVersion;
		}

		[global::Android.Runtime.Register ("softwareVersion", "()J", "GetSoftwareVersionHandler")]
		public virtual unsafe long SoftwareVersion ()
		{
			// Calls softwareVersion with signature ()J and returns the long unchanged.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("softwareVersion.()J", this, null);
		}

		static long n_SoftwareVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.SoftwareVersion ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the startedTransactions callback.
		/// </summary>
		static Delegate cb_startedTransactions;
#pragma warning disable 0169
		static Delegate GetStartedTransactionsHandler ()
		{
			if (cb_startedTransactions == null)
				cb_startedTransactions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_StartedTransactions);
			return cb_startedTransactions;
		}

		[global::Android.Runtime.Register ("startedTransactions", "()J", "GetStartedTransactionsHandler")]
		public virtual unsafe long StartedTransactions ()
		{
			// Calls startedTransactions with signature ()J.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("startedTransactions.()J", this, null);
		}

		static long n_StartedTransactions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.StartedTransactions ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the tarExportSize callback.
		/// </summary>
		static Delegate cb_tarExportSize;
#pragma warning disable 0169
		static Delegate GetTarExportSizeHandler ()
		{
			if (cb_tarExportSize == null)
				cb_tarExportSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_TarExportSize);
			return cb_tarExportSize;
		}

		[global::Android.Runtime.Register ("tarExportSize", "()J", "GetTarExportSizeHandler")]
		public virtual unsafe long TarExportSize ()
		{
			// Calls tarExportSize with signature ()J; TarExportSizeInSectors is its own Java call,
			// not derived from this value.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("tarExportSize.()J", this, null);
		}

		static long n_TarExportSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TarExportSize ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the tarExportSizeInSectors callback.
		/// </summary>
		static Delegate cb_tarExportSizeInSectors;
#pragma warning disable 0169
		static Delegate GetTarExportSizeInSectorsHandler ()
		{
			if (cb_tarExportSizeInSectors == null)
				cb_tarExportSizeInSectors = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_TarExportSizeInSectors);
			return cb_tarExportSizeInSectors;
		}

		[global::Android.Runtime.Register ("tarExportSizeInSectors", "()J", "GetTarExportSizeInSectorsHandler")]
		public virtual unsafe long TarExportSizeInSectors ()
		{
			// Calls tarExportSizeInSectors with signature ()J.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("tarExportSizeInSectors.()J", this, null);
		}

		static long n_TarExportSizeInSectors (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TarExportSizeInSectors ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the timeUntilNextSelfTest callback.
		/// </summary>
		static Delegate cb_timeUntilNextSelfTest;
#pragma warning disable 0169
		static Delegate GetTimeUntilNextSelfTestHandler ()
		{
			if (cb_timeUntilNextSelfTest == null)
				cb_timeUntilNextSelfTest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_TimeUntilNextSelfTest);
			return cb_timeUntilNextSelfTest;
		}

		[global::Android.Runtime.Register ("timeUntilNextSelfTest", "()J", "GetTimeUntilNextSelfTestHandler")]
		public virtual unsafe long TimeUntilNextSelfTest ()
		{
			// Returns the raw Java long with no unit conversion.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("timeUntilNextSelfTest.()J", this, null);
		}

		static long n_TimeUntilNextSelfTest (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TimeUntilNextSelfTest ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the timeUntilNextTimeSynchronization callback.
		/// </summary>
		static Delegate cb_timeUntilNextTimeSynchronization;
#pragma warning disable 0169
		static Delegate GetTimeUntilNextTimeSynchronizationHandler ()
		{
			if (cb_timeUntilNextTimeSynchronization == null)
				cb_timeUntilNextTimeSynchronization = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_TimeUntilNextTimeSynchronization);
			return cb_timeUntilNextTimeSynchronization;
		}

		[global::Android.Runtime.Register ("timeUntilNextTimeSynchronization", "()J", "GetTimeUntilNextTimeSynchronizationHandler")]
		public virtual unsafe long TimeUntilNextTimeSynchronization ()
		{
			// Calls timeUntilNextTimeSynchronization with signature ()J.
			return _members.InstanceMethods.InvokeVirtualInt64Method ("timeUntilNextTimeSynchronization.()J", this, null);
		}

		static long n_TimeUntilNextTimeSynchronization (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TimeUntilNextTimeSynchronization ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the tseDescription callback.
		/// </summary>
		static Delegate cb_tseDescription;
#pragma warning disable 0169
		static Delegate GetTseDescriptionHandler ()
		{
			if (cb_tseDescription == null)
				cb_tseDescription = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TseDescription);
			return cb_tseDescription;
		}

		[global::Android.Runtime.Register ("tseDescription", "()Ljava/lang/String;", "GetTseDescriptionHandler")]
		public virtual unsafe string TseDescription ()
		{
			// Same string path as FormFactor: GetString copies the Java string and takes over the
			// local reference.
			return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("tseDescription.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr n_TseDescription (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed result into a Java string reference for the Java caller.
			return JNIEnv.NewString (__this.TseDescription ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the tsePublicKey callback.
		/// </summary>
		static Delegate cb_tsePublicKey;
#pragma warning disable 0169
		static Delegate GetTsePublicKeyHandler ()
		{
			if (cb_tsePublicKey == null)
				cb_tsePublicKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TsePublicKey);
			return cb_tsePublicKey;
		}

		[global::Android.Runtime.Register ("tsePublicKey", "()[B", "GetTsePublicKeyHandler")]
		public virtual unsafe byte[] TsePublicKey ()
		{
			// The returned Java byte[] is copied into a new managed array, so changing the result
			// does not change the Java array.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("tsePublicKey.()[B", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static IntPtr n_TsePublicKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed bytes into a new Java array for the Java caller.
			return global::Android.Runtime.JNIEnv.NewArray (__this.TsePublicKey ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the tseSerialNumber callback.
		/// </summary>
		static Delegate cb_tseSerialNumber;
#pragma warning disable 0169
		static Delegate GetTseSerialNumberHandler ()
		{
			if (cb_tseSerialNumber == null)
				cb_tseSerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TseSerialNumber);
			return cb_tseSerialNumber;
		}

		[global::Android.Runtime.Register ("tseSerialNumber", "()[B", "GetTseSerialNumberHandler")]
		public virtual unsafe byte[] TseSerialNumber ()
		{
			// Same array path as TsePublicKey: the bytes are copied into a new managed array.
			return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("tseSerialNumber.()[B", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static IntPtr n_TseSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Solletro.Wormapi.WormInformation> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns a new Java array built from the managed result.
			return global::Android.Runtime.JNIEnv.NewArray (__this.TseSerialNumber ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by every member above; the JNI class name must match the Register attribute on
		/// the class, and every name.signature key is looked up against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/solletro/wormapi/WormInformation", typeof (WormInformation));
	}
}
