/*
 * Exposes a Java enum of device error codes to C# by wrapping each Java constant, and its static
 * and instance methods, as a managed peer. One shared JniPeerMembers instance anchors all access:
 * every property reads a static field through GetStaticField, and the four methods invoke Java
 * methods by "name.signature" keys through the same object. No constant is cached on the managed
 * side, so each property access crosses into Java again. Instances are never built in C#; they are
 * only wrapped from references that Java returns, using the internal handle constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Solletro.Wormapi
{
    /// <summary>
    /// Maps this type to the existing Java class. DoNotGenerateAcw = true stops a Java callable
    /// wrapper from being generated, because the Java enum already exists and is only consumed
    /// here.
    /// </summary>
    [Register("com/solletro/wormapi/WormError", DoNotGenerateAcw = true)]
    public sealed class WormError : Java.Lang.Enum
    {
        /// <summary>
        /// The JNI type descriptor, with a leading dot, that follows a field name in a static-field
        /// lookup key. For example, "WORM_ERROR_IO" + this gives
        /// "WORM_ERROR_IO.Lcom/solletro/wormapi/WormError;", the "name.signature" form that
        /// JniPeerMembers expects.
        /// </summary>
        private const string FieldSignature = ".Lcom/solletro/wormapi/WormError;";

        /// <summary>
        /// Created once when the type is initialized and then shared by every field read, method
        /// call and override below. The class path must match the Java class in the Register
        /// attribute, or every lookup through it fails at runtime.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/solletro/wormapi/WormError", typeof(WormError));

        /// <summary>
        /// Reads a named static field of the Java enum and wraps it. The field name must match a
        /// Java constant exactly, because no validation happens on the managed side.
        /// </summary>
        private static WormError GetStaticField(string fieldName)
        {
            // GetObjectValue yields a JNI local reference. TransferLocalRef hands ownership of it
            // to GetObject, which takes care of it, so no separate DeleteLocalRef is needed here,
            // unlike in ValueOf.
            return Java.Lang.Object.GetObject<WormError>(_members.StaticFields.GetObjectValue(fieldName + FieldSignature).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Every property in this list follows the same pattern: the Register name and the string
        /// passed to GetStaticField are the same Java field name. If a Java constant is renamed,
        /// both strings must change together, or the getter fails at runtime rather than at compile
        /// time.
        /// </summary>
        [Register("WORM_ERROR_AUTHENTICATION_FAILED")]
        public static WormError WormErrorAuthenticationFailed { get { return GetStaticField("WORM_ERROR_AUTHENTICATION_FAILED"); } }

        [Register("WORM_ERROR_AUTHENTICATION_PIN_BLOCKED")]
        public static WormError WormErrorAuthenticationPinBlocked { get { return GetStaticField("WORM_ERROR_AUTHENTICATION_PIN_BLOCKED"); } }

        [Register("WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN")]
        public static WormError WormErrorAuthenticationUserNotLoggedIn { get { return GetStaticField("WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN"); } }

        [Register("WORM_ERROR_CERTIFICATE_EXPIRED")]
        public static WormError WormErrorCertificateExpired { get { return GetStaticField("WORM_ERROR_CERTIFICATE_EXPIRED"); } }

        [Register("WORM_ERROR_CLIENT_HAS_UNFINISHED_TRANSACTIONS")]
        public static WormError WormErrorClientHasUnfinishedTransactions { get { return GetStaticField("WORM_ERROR_CLIENT_HAS_UNFINISHED_TRANSACTIONS"); } }

        [Register("WORM_ERROR_CLIENT_NOT_REGISTERED")]
        public static WormError WormErrorClientNotRegistered { get { return GetStaticField("WORM_ERROR_CLIENT_NOT_REGISTERED"); } }

        [Register("WORM_ERROR_CMD_NOT_ALLOWED")]
        public static WormError WormErrorCmdNotAllowed { get { return GetStaticField("WORM_ERROR_CMD_NOT_ALLOWED"); } }

        [Register("WORM_ERROR_CMD_NOT_FOUND")]
        public static WormError WormErrorCmdNotFound { get { return GetStaticField("WORM_ERROR_CMD_NOT_FOUND"); } }

        [Register("WORM_ERROR_CMD_NOT_SUPPORTED")]
        public static WormError WormErrorCmdNotSupported { get { return GetStaticField("WORM_ERROR_CMD_NOT_SUPPORTED"); } }

        [Register("WORM_ERROR_CONNECTION_FAILED")]
        public static WormError WormErrorConnectionFailed { get { return GetStaticField("WORM_ERROR_CONNECTION_FAILED"); } }

        [Register("WORM_ERROR_EXPORT_FAILED")]
        public static WormError WormErrorExportFailed { get { return GetStaticField("WORM_ERROR_EXPORT_FAILED"); } }

        [Register("WORM_ERROR_EXPORT_NONE_IN_PROGRESS")]
        public static WormError WormErrorExportNoneInProgress { get { return GetStaticField("WORM_ERROR_EXPORT_NONE_IN_PROGRESS"); } }

        [Register("WORM_ERROR_EXPORT_NOT_INITIALIZED")]
        public static WormError WormErrorExportNotInitialized { get { return GetStaticField("WORM_ERROR_EXPORT_NOT_INITIALIZED"); } }

        [Register("WORM_ERROR_EXPORT_NO_DATA_AVAILABLE")]
        public static WormError WormErrorExportNoDataAvailable { get { return GetStaticField("WORM_ERROR_EXPORT_NO_DATA_AVAILABLE"); } }

        [Register("WORM_ERROR_EXPORT_RETRY")]
        public static WormError WormErrorExportRetry { get { return GetStaticField("WORM_ERROR_EXPORT_RETRY"); } }

        [Register("WORM_ERROR_EXPORT_UNACKNOWLEDGED_DATA")]
        public static WormError WormErrorExportUnacknowledgedData { get { return GetStaticField("WORM_ERROR_EXPORT_UNACKNOWLEDGED_DATA"); } }

        [Register("WORM_ERROR_FIRMWARE_UPDATE_NOT_APPLIED")]
        public static WormError WormErrorFirmwareUpdateNotApplied { get { return GetStaticField("WORM_ERROR_FIRMWARE_UPDATE_NOT_APPLIED"); } }

        /// <summary>
        /// Like every other constant, this is fetched by name alone. The managed code places no
        /// ordering or numeric relation between this value and its "LAST" counterpart, so any range
        /// check would need SwigValue.
        /// </summary>
        [Register("WORM_ERROR_FROM_CARD_FIRST")]
        public static WormError WormErrorFromCardFirst { get { return GetStaticField("WORM_ERROR_FROM_CARD_FIRST"); } }

        [Register("WORM_ERROR_FROM_CARD_LAST")]
        public static WormError WormErrorFromCardLast { get { return GetStaticField("WORM_ERROR_FROM_CARD_LAST"); } }

        [Register("WORM_ERROR_FWU_BASE_FW_ERROR")]
        public static WormError WormErrorFwuBaseFwError { get { return GetStaticField("WORM_ERROR_FWU_BASE_FW_ERROR"); } }

        [Register("WORM_ERROR_FWU_CSP_ERROR")]
        public static WormError WormErrorFwuCspError { get { return GetStaticField("WORM_ERROR_FWU_CSP_ERROR"); } }

        [Register("WORM_ERROR_FWU_DECRYPTION_FAILURE")]
        public static WormError WormErrorFwuDecryptionFailure { get { return GetStaticField("WORM_ERROR_FWU_DECRYPTION_FAILURE"); } }

        [Register("WORM_ERROR_FWU_DOWNGRADE_PROHIBITED")]
        public static WormError WormErrorFwuDowngradeProhibited { get { return GetStaticField("WORM_ERROR_FWU_DOWNGRADE_PROHIBITED"); } }

        [Register("WORM_ERROR_FWU_FWEXT_ERROR")]
        public static WormError WormErrorFwuFwextError { get { return GetStaticField("WORM_ERROR_FWU_FWEXT_ERROR"); } }

        [Register("WORM_ERROR_FWU_INTEGRITY_FAILURE")]
        public static WormError WormErrorFwuIntegrityFailure { get { return GetStaticField("WORM_ERROR_FWU_INTEGRITY_FAILURE"); } }

        [Register("WORM_ERROR_FWU_INTERNAL_ERROR")]
        public static WormError WormErrorFwuInternalError { get { return GetStaticField("WORM_ERROR_FWU_INTERNAL_ERROR"); } }

        [Register("WORM_ERROR_FWU_NOT_AVAILABLE")]
        public static WormError WormErrorFwuNotAvailable { get { return GetStaticField("WORM_ERROR_FWU_NOT_AVAILABLE"); } }

        [Register("WORM_ERROR_FWU_WRONG_FORMAT")]
        public static WormError WormErrorFwuWrongFormat { get { return GetStaticField("WORM_ERROR_FWU_WRONG_FORMAT"); } }

        [Register("WORM_ERROR_INCREMENTAL_EXPORT_INVALID_STATE")]
        public static WormError WormErrorIncrementalExportInvalidState { get { return GetStaticField("WORM_ERROR_INCREMENTAL_EXPORT_INVALID_STATE"); } }

        [Register("WORM_ERROR_INCREMENTAL_EXPORT_LIMIT_TOO_LOW")]
        public static WormError WormErrorIncrementalExportLimitTooLow { get { return GetStaticField("WORM_ERROR_INCREMENTAL_EXPORT_LIMIT_TOO_LOW"); } }

        [Register("WORM_ERROR_INCREMENTAL_EXPORT_NO_DATA")]
        public static WormError WormErrorIncrementalExportNoData { get { return GetStaticField("WORM_ERROR_INCREMENTAL_EXPORT_NO_DATA"); } }

        [Register("WORM_ERROR_INVALID_CMD_SYNTAX")]
        public static WormError WormErrorInvalidCmdSyntax { get { return GetStaticField("WORM_ERROR_INVALID_CMD_SYNTAX"); } }

        [Register("WORM_ERROR_INVALID_PARAMETER")]
        public static WormError WormErrorInvalidParameter { get { return GetStaticField("WORM_ERROR_INVALID_PARAMETER"); } }

        [Register("WORM_ERROR_INVALID_RESPONSE")]
        public static WormError WormErrorInvalidResponse { get { return GetStaticField("WORM_ERROR_INVALID_RESPONSE"); } }

        [Register("WORM_ERROR_INVALID_STATE")]
        public static WormError WormErrorInvalidState { get { return GetStaticField("WORM_ERROR_INVALID_STATE"); } }

        [Register("WORM_ERROR_IO")]
        public static WormError WormErrorIo { get { return GetStaticField("WORM_ERROR_IO"); } }

        [Register("WORM_ERROR_LAN_INVALID_API_TOKEN")]
        public static WormError WormErrorLanInvalidApiToken { get { return GetStaticField("WORM_ERROR_LAN_INVALID_API_TOKEN"); } }

        [Register("WORM_ERROR_LAN_INVALID_SERVER_RESPONSE")]
        public static WormError WormErrorLanInvalidServerResponse { get { return GetStaticField("WORM_ERROR_LAN_INVALID_SERVER_RESPONSE"); } }

        [Register("WORM_ERROR_LAN_UNBALANCED_LOCKS")]
        public static WormError WormErrorLanUnbalancedLocks { get { return GetStaticField("WORM_ERROR_LAN_UNBALANCED_LOCKS"); } }

        [Register("WORM_ERROR_MAX_PARALLEL_TRANSACTIONS")]
        public static WormError WormErrorMaxParallelTransactions { get { return GetStaticField("WORM_ERROR_MAX_PARALLEL_TRANSACTIONS"); } }

        [Register("WORM_ERROR_MAX_REGISTERED_CLIENTS_REACHED")]
        public static WormError WormErrorMaxRegisteredClientsReached { get { return GetStaticField("WORM_ERROR_MAX_REGISTERED_CLIENTS_REACHED"); } }

        [Register("WORM_ERROR_NETWORK")]
        public static WormError WormErrorNetwork { get { return GetStaticField("WORM_ERROR_NETWORK"); } }

        [Register("WORM_ERROR_NETWORK_TIMEOUT")]
        public static WormError WormErrorNetworkTimeout { get { return GetStaticField("WORM_ERROR_NETWORK_TIMEOUT"); } }

        [Register("WORM_ERROR_NOERROR")]
        public static WormError WormErrorNoerror { get { return GetStaticField("WORM_ERROR_NOERROR"); } }

        [Register("WORM_ERROR_NOT_ALLOWED_EXPORT_IN_PROGRESS")]
        public static WormError WormErrorNotAllowedExportInProgress { get { return GetStaticField("WORM_ERROR_NOT_ALLOWED_EXPORT_IN_PROGRESS"); } }

        [Register("WORM_ERROR_NOT_AUTHORIZED")]
        public static WormError WormErrorNotAuthorized { get { return GetStaticField("WORM_ERROR_NOT_AUTHORIZED"); } }

        [Register("WORM_ERROR_NOT_ENOUGH_DATA_WRITTEN")]
        public static WormError WormErrorNotEnoughDataWritten { get { return GetStaticField("WORM_ERROR_NOT_ENOUGH_DATA_WRITTEN"); } }

        [Register("WORM_ERROR_NO_LAST_TRANSACTION")]
        public static WormError WormErrorNoLastTransaction { get { return GetStaticField("WORM_ERROR_NO_LAST_TRANSACTION"); } }

        [Register("WORM_ERROR_NO_TIME_SET")]
        public static WormError WormErrorNoTimeSet { get { return GetStaticField("WORM_ERROR_NO_TIME_SET"); } }

        [Register("WORM_ERROR_NO_TRANSACTION_IN_PROGRESS")]
        public static WormError WormErrorNoTransactionInProgress { get { return GetStaticField("WORM_ERROR_NO_TRANSACTION_IN_PROGRESS"); } }

        [Register("WORM_ERROR_NO_WORM_CARD")]
        public static WormError WormErrorNoWormCard { get { return GetStaticField("WORM_ERROR_NO_WORM_CARD"); } }

        [Register("WORM_ERROR_OUTOFMEM")]
        public static WormError WormErrorOutofmem { get { return GetStaticField("WORM_ERROR_OUTOFMEM"); } }

        [Register("WORM_ERROR_POWER_CYCLE_DETECTED")]
        public static WormError WormErrorPowerCycleDetected { get { return GetStaticField("WORM_ERROR_POWER_CYCLE_DETECTED"); } }

        [Register("WORM_ERROR_RESPONSE_MISSING")]
        public static WormError WormErrorResponseMissing { get { return GetStaticField("WORM_ERROR_RESPONSE_MISSING"); } }

        [Register("WORM_ERROR_SELF_TEST_FAILED_CSP")]
        public static WormError WormErrorSelfTestFailedCsp { get { return GetStaticField("WORM_ERROR_SELF_TEST_FAILED_CSP"); } }

        [Register("WORM_ERROR_SELF_TEST_FAILED_FW")]
        public static WormError WormErrorSelfTestFailedFw { get { return GetStaticField("WORM_ERROR_SELF_TEST_FAILED_FW"); } }

        [Register("WORM_ERROR_SELF_TEST_FAILED_RNG")]
        public static WormError WormErrorSelfTestFailedRng { get { return GetStaticField("WORM_ERROR_SELF_TEST_FAILED_RNG"); } }

        [Register("WORM_ERROR_SIG_ERROR")]
        public static WormError WormErrorSigError { get { return GetStaticField("WORM_ERROR_SIG_ERROR"); } }

        [Register("WORM_ERROR_STORE_FULL")]
        public static WormError WormErrorStoreFull { get { return GetStaticField("WORM_ERROR_STORE_FULL"); } }

        [Register("WORM_ERROR_STORE_FULL_INTERNAL")]
        public static WormError WormErrorStoreFullInternal { get { return GetStaticField("WORM_ERROR_STORE_FULL_INTERNAL"); } }

        [Register("WORM_ERROR_THREAD_START_FAILED")]
        public static WormError WormErrorThreadStartFailed { get { return GetStaticField("WORM_ERROR_THREAD_START_FAILED"); } }

        [Register("WORM_ERROR_TIMEOUT")]
        public static WormError WormErrorTimeout { get { return GetStaticField("WORM_ERROR_TIMEOUT"); } }

        [Register("WORM_ERROR_TRANSACTION_NOT_STARTED")]
        public static WormError WormErrorTransactionNotStarted { get { return GetStaticField("WORM_ERROR_TRANSACTION_NOT_STARTED"); } }

        [Register("WORM_ERROR_TRANSACTION_SIGNATURES_EXCEEDED")]
        public static WormError WormErrorTransactionSignaturesExceeded { get { return GetStaticField("WORM_ERROR_TRANSACTION_SIGNATURES_EXCEEDED"); } }

        [Register("WORM_ERROR_TSE_ALREADY_INITIALIZED")]
        public static WormError WormErrorTseAlreadyInitialized { get { return GetStaticField("WORM_ERROR_TSE_ALREADY_INITIALIZED"); } }

        [Register("WORM_ERROR_TSE_DECOMMISSIONED")]
        public static WormError WormErrorTseDecommissioned { get { return GetStaticField("WORM_ERROR_TSE_DECOMMISSIONED"); } }

        [Register("WORM_ERROR_TSE_HAS_UNFINISHED_TRANSACTIONS")]
        public static WormError WormErrorTseHasUnfinishedTransactions { get { return GetStaticField("WORM_ERROR_TSE_HAS_UNFINISHED_TRANSACTIONS"); } }

        [Register("WORM_ERROR_TSE_INVALID_PARAMETER")]
        public static WormError WormErrorTseInvalidParameter { get { return GetStaticField("WORM_ERROR_TSE_INVALID_PARAMETER"); } }

        [Register("WORM_ERROR_TSE_NOT_FOUND")]
        public static WormError WormErrorTseNotFound { get { return GetStaticField("WORM_ERROR_TSE_NOT_FOUND"); } }

        [Register("WORM_ERROR_TSE_NOT_INITIALIZED")]
        public static WormError WormErrorTseNotInitialized { get { return GetStaticField("WORM_ERROR_TSE_NOT_INITIALIZED"); } }

        [Register("WORM_ERROR_TSE_NO_RESPONSE_TO_FETCH")]
        public static WormError WormErrorTseNoResponseToFetch { get { return GetStaticField("WORM_ERROR_TSE_NO_RESPONSE_TO_FETCH"); } }

        [Register("WORM_ERROR_UNKNOWN")]
        public static WormError WormErrorUnknown { get { return GetStaticField("WORM_ERROR_UNKNOWN"); } }

        /// <summary>
        /// Obsolete makes callers get a compiler warning, but the getter still performs the same
        /// Java field read as the others and returns a usable value.
        /// </summary>
        [Register("WORM_ERROR_WRONG_LENGTH")]
        [Obsolete("deprecated")]
        public static WormError WormErrorWrongLength { get { return GetStaticField("WORM_ERROR_WRONG_LENGTH"); } }

        [Register("WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_CTSS")]
        public static WormError WormErrorWrongStateNeedsActiveCtss { get { return GetStaticField("WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_CTSS"); } }

        /// <summary>
        /// This is the second constant marked obsolete in this type. It behaves the same as the one
        /// above: it gives a compile-time warning only, and the runtime lookup is unchanged.
        /// </summary>
        [Register("WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_ERS")]
        [Obsolete("deprecated")]
        public static WormError WormErrorWrongStateNeedsActiveErs { get { return GetStaticField("WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_ERS"); } }

        [Register("WORM_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE")]
        public static WormError WormErrorWrongStateNeedsPinChange { get { return GetStaticField("WORM_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE"); } }

        [Register("WORM_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE")]
        public static WormError WormErrorWrongStateNeedsPukChange { get { return GetStaticField("WORM_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE"); } }

        [Register("WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST")]
        public static WormError WormErrorWrongStateNeedsSelfTest { get { return GetStaticField("WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST"); } }

        [Register("WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST_PASSED")]
        public static WormError WormErrorWrongStateNeedsSelfTestPassed { get { return GetStaticField("WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST_PASSED"); } }

        /// <summary>
        /// The raw JNI class handle of the Java enum, taken from the shared members object. It is
        /// internal so that other bindings in the assembly can refer to this Java class without
        /// looking it up again.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hidden from the debugger and from IntelliSense because it is runtime plumbing. Returning
        /// the shared static instance means every WormError peer resolves members through the same
        /// lookups.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, this tells the base peer machinery which Java class and
        /// managed type this binding covers. Both are taken from _members, so they stay consistent
        /// with the class path given there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// ManagedPeerType is the typeof(WormError) that was passed when _members was built.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The activation constructor that the runtime uses when it wraps a Java reference, for
        /// example inside GetObject. The transfer value decides whether the wrapper takes over the
        /// incoming handle. It is internal, so user code cannot create constants that have no Java
        /// counterpart.
        /// </summary>
        internal WormError(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Asks Java for the enum constant that corresponds to an integer code. This is the reverse
        /// direction of SwigValue. How an integer that matches no constant is handled is decided
        /// entirely on the Java side.
        /// </summary>
        [Register("swigToEnum", "(I)Lcom/solletro/wormapi/WormError;", "")]
        public static unsafe WormError SwigToEnum(int swigValue)
        {
            // One argument slot is allocated on the stack, which avoids a heap allocation per
            // call. This is why the method is unsafe. The slot is valid only until the method
            // returns, and the call completes before then.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(swigValue);
            // The key pairs the Java method name with its JNI descriptor: "(I)" means one int
            // parameter and the part after it is the return type. If the descriptor does not match
            // the Java method exactly, method resolution fails.
            var result = _members.StaticMethods.InvokeObjectMethod("swigToEnum.(I)Lcom/solletro/wormapi/WormError;", args);
            // As in GetStaticField, the returned local reference is passed to GetObject, which
            // takes ownership of it.
            return Java.Lang.Object.GetObject<WormError>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Returns the integer code that Java holds for this constant. That value, not the
        /// constant's name or its position, is what SwigToEnum accepts.
        /// </summary>
        [Register("swigValue", "()I", "")]
        public unsafe int SwigValue()
        {
            // The non-virtual invoke calls the method declared on this Java class directly instead
            // of dispatching through overrides, which fits a sealed enum type. The null argument
            // pointer matches the empty "()" parameter list.
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("swigValue.()I", this, null);
        }

        /// <summary>
        /// Looks up a constant by its exact Java name, for example "WORM_ERROR_IO". This is the
        /// Java field name, not the C# property name "WormErrorIo".
        /// </summary>
        [Register("valueOf", "(Ljava/lang/String;)Lcom/solletro/wormapi/WormError;", "")]
        public static unsafe WormError ValueOf(string name)
        {
            // Converts the managed string into a new Java string local reference, which must be
            // released once the call has finished.
            IntPtr nativeName = JNIEnv.NewString(name);
            // The try block ensures that the string reference is deleted even when the Java call
            // throws, for example for a name that matches no constant. This keeps repeated
            // failures from filling the JNI local reference table.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                var result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/solletro/wormapi/WormError;", args);
                return Java.Lang.Object.GetObject<WormError>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The string is only needed for the duration of the call, so it is released here
                // on both the success path and the exception path.
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        /// <summary>
        /// Returns all constants as a new managed array in the order that Java's values() yields
        /// them. That order need not match the alphabetical order of the properties in this file,
        /// so code should not rely on array indexes lining up with this listing.
        /// </summary>
        [Register("values", "()[Lcom/solletro/wormapi/WormError;", "")]
        public static unsafe WormError[] Values()
        {
            // Takes no arguments, so a null argument pointer is passed, as in SwigValue.
            var result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/solletro/wormapi/WormError;", null);
            // GetArray copies the Java array into a managed WormError[], wrapping each element.
            // TransferLocalRef lets it release the array's local reference, so the caller owns
            // only the managed array.
            return (WormError[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(WormError));
        }
    }
}
