// Java side of com.solletro.wormapi (emulated signing device): the error enum (codes as the device
// numbers them; the app's TSE_Bribelix.WormError uses the same values) and the exceptions.
using System;
using Java.Interop;

namespace Stubs.Tse.Wormapi
{
    [JavaClass("com/solletro/wormapi/WormError")]
    public sealed class WormError : SwigEnum
    {
        public static readonly WormError WORM_ERROR_NOERROR = new WormError("WORM_ERROR_NOERROR", 0);
        public static readonly WormError WORM_ERROR_INVALID_PARAMETER = new WormError("WORM_ERROR_INVALID_PARAMETER", 1);
        public static readonly WormError WORM_ERROR_NO_WORM_CARD = new WormError("WORM_ERROR_NO_WORM_CARD", 2);
        public static readonly WormError WORM_ERROR_IO = new WormError("WORM_ERROR_IO", 3);
        public static readonly WormError WORM_ERROR_TIMEOUT = new WormError("WORM_ERROR_TIMEOUT", 4);
        public static readonly WormError WORM_ERROR_OUTOFMEM = new WormError("WORM_ERROR_OUTOFMEM", 5);
        public static readonly WormError WORM_ERROR_INVALID_RESPONSE = new WormError("WORM_ERROR_INVALID_RESPONSE", 6);
        public static readonly WormError WORM_ERROR_STORE_FULL_INTERNAL = new WormError("WORM_ERROR_STORE_FULL_INTERNAL", 7);
        public static readonly WormError WORM_ERROR_RESPONSE_MISSING = new WormError("WORM_ERROR_RESPONSE_MISSING", 8);
        public static readonly WormError WORM_ERROR_EXPORT_NOT_INITIALIZED = new WormError("WORM_ERROR_EXPORT_NOT_INITIALIZED", 9);
        public static readonly WormError WORM_ERROR_EXPORT_FAILED = new WormError("WORM_ERROR_EXPORT_FAILED", 10);
        public static readonly WormError WORM_ERROR_INCREMENTAL_EXPORT_INVALID_STATE = new WormError("WORM_ERROR_INCREMENTAL_EXPORT_INVALID_STATE", 11);
        public static readonly WormError WORM_ERROR_INCREMENTAL_EXPORT_NO_DATA = new WormError("WORM_ERROR_INCREMENTAL_EXPORT_NO_DATA", 12);
        public static readonly WormError WORM_ERROR_POWER_CYCLE_DETECTED = new WormError("WORM_ERROR_POWER_CYCLE_DETECTED", 13);
        public static readonly WormError WORM_ERROR_FIRMWARE_UPDATE_NOT_APPLIED = new WormError("WORM_ERROR_FIRMWARE_UPDATE_NOT_APPLIED", 14);
        public static readonly WormError WORM_ERROR_THREAD_START_FAILED = new WormError("WORM_ERROR_THREAD_START_FAILED", 15);
        public static readonly WormError WORM_ERROR_NETWORK = new WormError("WORM_ERROR_NETWORK", 16);
        public static readonly WormError WORM_ERROR_CMD_NOT_SUPPORTED = new WormError("WORM_ERROR_CMD_NOT_SUPPORTED", 17);
        public static readonly WormError WORM_ERROR_LAN_INVALID_API_TOKEN = new WormError("WORM_ERROR_LAN_INVALID_API_TOKEN", 18);
        public static readonly WormError WORM_ERROR_NETWORK_TIMEOUT = new WormError("WORM_ERROR_NETWORK_TIMEOUT", 19);
        public static readonly WormError WORM_ERROR_CONNECTION_FAILED = new WormError("WORM_ERROR_CONNECTION_FAILED", 20);
        public static readonly WormError WORM_ERROR_LAN_UNBALANCED_LOCKS = new WormError("WORM_ERROR_LAN_UNBALANCED_LOCKS", 21);
        public static readonly WormError WORM_ERROR_LAN_INVALID_SERVER_RESPONSE = new WormError("WORM_ERROR_LAN_INVALID_SERVER_RESPONSE", 22);
        public static readonly WormError WORM_ERROR_INVALID_STATE = new WormError("WORM_ERROR_INVALID_STATE", 23);
        public static readonly WormError WORM_ERROR_TSE_NOT_FOUND = new WormError("WORM_ERROR_TSE_NOT_FOUND", 24);
        public static readonly WormError WORM_ERROR_INCREMENTAL_EXPORT_LIMIT_TOO_LOW = new WormError("WORM_ERROR_INCREMENTAL_EXPORT_LIMIT_TOO_LOW", 25);
        public static readonly WormError WORM_ERROR_FWU_NOT_AVAILABLE = new WormError("WORM_ERROR_FWU_NOT_AVAILABLE", 26);
        public static readonly WormError WORM_ERROR_FROM_CARD_FIRST = new WormError("WORM_ERROR_FROM_CARD_FIRST", 0x1000);
        public static readonly WormError WORM_ERROR_UNKNOWN = new WormError("WORM_ERROR_UNKNOWN", 0x1001);
        public static readonly WormError WORM_ERROR_NO_TIME_SET = new WormError("WORM_ERROR_NO_TIME_SET", 0x1002);
        public static readonly WormError WORM_ERROR_NO_TRANSACTION_IN_PROGRESS = new WormError("WORM_ERROR_NO_TRANSACTION_IN_PROGRESS", 0x1004);
        public static readonly WormError WORM_ERROR_INVALID_CMD_SYNTAX = new WormError("WORM_ERROR_INVALID_CMD_SYNTAX", 0x1005);
        public static readonly WormError WORM_ERROR_WRONG_LENGTH = new WormError("WORM_ERROR_WRONG_LENGTH", 0x1005);
        public static readonly WormError WORM_ERROR_NOT_ENOUGH_DATA_WRITTEN = new WormError("WORM_ERROR_NOT_ENOUGH_DATA_WRITTEN", 0x1006);
        public static readonly WormError WORM_ERROR_TSE_INVALID_PARAMETER = new WormError("WORM_ERROR_TSE_INVALID_PARAMETER", 0x1007);
        public static readonly WormError WORM_ERROR_TRANSACTION_NOT_STARTED = new WormError("WORM_ERROR_TRANSACTION_NOT_STARTED", 0x1008);
        public static readonly WormError WORM_ERROR_MAX_PARALLEL_TRANSACTIONS = new WormError("WORM_ERROR_MAX_PARALLEL_TRANSACTIONS", 0x1009);
        public static readonly WormError WORM_ERROR_CERTIFICATE_EXPIRED = new WormError("WORM_ERROR_CERTIFICATE_EXPIRED", 0x100A);
        public static readonly WormError WORM_ERROR_NO_LAST_TRANSACTION = new WormError("WORM_ERROR_NO_LAST_TRANSACTION", 0x100C);
        public static readonly WormError WORM_ERROR_CMD_NOT_ALLOWED = new WormError("WORM_ERROR_CMD_NOT_ALLOWED", 0x100D);
        public static readonly WormError WORM_ERROR_TRANSACTION_SIGNATURES_EXCEEDED = new WormError("WORM_ERROR_TRANSACTION_SIGNATURES_EXCEEDED", 0x100E);
        public static readonly WormError WORM_ERROR_NOT_AUTHORIZED = new WormError("WORM_ERROR_NOT_AUTHORIZED", 0x100F);
        public static readonly WormError WORM_ERROR_MAX_REGISTERED_CLIENTS_REACHED = new WormError("WORM_ERROR_MAX_REGISTERED_CLIENTS_REACHED", 0x1010);
        public static readonly WormError WORM_ERROR_CLIENT_NOT_REGISTERED = new WormError("WORM_ERROR_CLIENT_NOT_REGISTERED", 0x1011);
        public static readonly WormError WORM_ERROR_EXPORT_UNACKNOWLEDGED_DATA = new WormError("WORM_ERROR_EXPORT_UNACKNOWLEDGED_DATA", 0x1012);
        public static readonly WormError WORM_ERROR_CLIENT_HAS_UNFINISHED_TRANSACTIONS = new WormError("WORM_ERROR_CLIENT_HAS_UNFINISHED_TRANSACTIONS", 0x1013);
        public static readonly WormError WORM_ERROR_TSE_HAS_UNFINISHED_TRANSACTIONS = new WormError("WORM_ERROR_TSE_HAS_UNFINISHED_TRANSACTIONS", 0x1014);
        public static readonly WormError WORM_ERROR_TSE_NO_RESPONSE_TO_FETCH = new WormError("WORM_ERROR_TSE_NO_RESPONSE_TO_FETCH", 0x1015);
        public static readonly WormError WORM_ERROR_NOT_ALLOWED_EXPORT_IN_PROGRESS = new WormError("WORM_ERROR_NOT_ALLOWED_EXPORT_IN_PROGRESS", 0x1016);
        public static readonly WormError WORM_ERROR_STORE_FULL = new WormError("WORM_ERROR_STORE_FULL", 0x1017);
        public static readonly WormError WORM_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE = new WormError("WORM_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE", 0x1050);
        public static readonly WormError WORM_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE = new WormError("WORM_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE", 0x1051);
        public static readonly WormError WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_CTSS = new WormError("WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_CTSS", 0x1053);
        public static readonly WormError WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_ERS = new WormError("WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_ERS", 0x1053);
        public static readonly WormError WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST = new WormError("WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST", 0x1054);
        public static readonly WormError WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST_PASSED = new WormError("WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST_PASSED", 0x1055);
        public static readonly WormError WORM_ERROR_FWU_INTEGRITY_FAILURE = new WormError("WORM_ERROR_FWU_INTEGRITY_FAILURE", 0x1061);
        public static readonly WormError WORM_ERROR_FWU_DECRYPTION_FAILURE = new WormError("WORM_ERROR_FWU_DECRYPTION_FAILURE", 0x1062);
        public static readonly WormError WORM_ERROR_FWU_WRONG_FORMAT = new WormError("WORM_ERROR_FWU_WRONG_FORMAT", 0x1064);
        public static readonly WormError WORM_ERROR_FWU_INTERNAL_ERROR = new WormError("WORM_ERROR_FWU_INTERNAL_ERROR", 0x1065);
        public static readonly WormError WORM_ERROR_FWU_DOWNGRADE_PROHIBITED = new WormError("WORM_ERROR_FWU_DOWNGRADE_PROHIBITED", 0x1067);
        public static readonly WormError WORM_ERROR_TSE_ALREADY_INITIALIZED = new WormError("WORM_ERROR_TSE_ALREADY_INITIALIZED", 0x10FD);
        public static readonly WormError WORM_ERROR_TSE_DECOMMISSIONED = new WormError("WORM_ERROR_TSE_DECOMMISSIONED", 0x10FE);
        public static readonly WormError WORM_ERROR_TSE_NOT_INITIALIZED = new WormError("WORM_ERROR_TSE_NOT_INITIALIZED", 0x10FF);
        public static readonly WormError WORM_ERROR_AUTHENTICATION_FAILED = new WormError("WORM_ERROR_AUTHENTICATION_FAILED", 0x1100);
        public static readonly WormError WORM_ERROR_AUTHENTICATION_PIN_BLOCKED = new WormError("WORM_ERROR_AUTHENTICATION_PIN_BLOCKED", 0x1201);
        public static readonly WormError WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN = new WormError("WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN", 0x1202);
        public static readonly WormError WORM_ERROR_SELF_TEST_FAILED_FW = new WormError("WORM_ERROR_SELF_TEST_FAILED_FW", 0x1300);
        public static readonly WormError WORM_ERROR_SELF_TEST_FAILED_CSP = new WormError("WORM_ERROR_SELF_TEST_FAILED_CSP", 0x1310);
        public static readonly WormError WORM_ERROR_SELF_TEST_FAILED_RNG = new WormError("WORM_ERROR_SELF_TEST_FAILED_RNG", 0x1320);
        public static readonly WormError WORM_ERROR_FWU_BASE_FW_ERROR = new WormError("WORM_ERROR_FWU_BASE_FW_ERROR", 0x1400);
        public static readonly WormError WORM_ERROR_FWU_FWEXT_ERROR = new WormError("WORM_ERROR_FWU_FWEXT_ERROR", 0x1500);
        public static readonly WormError WORM_ERROR_FWU_CSP_ERROR = new WormError("WORM_ERROR_FWU_CSP_ERROR", 0x1600);
        public static readonly WormError WORM_ERROR_EXPORT_NONE_IN_PROGRESS = new WormError("WORM_ERROR_EXPORT_NONE_IN_PROGRESS", 0x2001);
        public static readonly WormError WORM_ERROR_EXPORT_RETRY = new WormError("WORM_ERROR_EXPORT_RETRY", 0x2002);
        public static readonly WormError WORM_ERROR_EXPORT_NO_DATA_AVAILABLE = new WormError("WORM_ERROR_EXPORT_NO_DATA_AVAILABLE", 0x2003);
        public static readonly WormError WORM_ERROR_CMD_NOT_FOUND = new WormError("WORM_ERROR_CMD_NOT_FOUND", 0xF000);
        public static readonly WormError WORM_ERROR_SIG_ERROR = new WormError("WORM_ERROR_SIG_ERROR", 0xFF00);
        public static readonly WormError WORM_ERROR_FROM_CARD_LAST = new WormError("WORM_ERROR_FROM_CARD_LAST", 0xFFFF);
        private WormError(string name, int value) : base(name, value)
        {
        }

        public static WormError swigToEnum(int value) => ByValue<WormError>(value);
        public static WormError valueOf(string name) => ByName<WormError>(name);
        public static WormError[] values() => All<WormError>();
    }

    [JavaClass("com/solletro/wormapi/WormException")]
    public class WormException : JavaThrowable
    {
        private readonly WormError m_Error;

        public WormException(int errorCode) : this(WormError.swigToEnum(errorCode), null)
        {
        }

        public WormException(string msg) : base(msg)
        {
            m_Error = WormError.WORM_ERROR_UNKNOWN;
        }

        protected WormException(WormError error, string msg) : base(msg ?? error.Name)
        {
            m_Error = error;
        }

        public WormError error()
        {
            return m_Error;
        }

        /// <summary>Runs a device command; a device error becomes the library's exception.</summary>
        internal static T Run<T>(Func<T> command)
        {
            try
            {
                return command();
            }
            catch (TseDeviceException ex)
            {
                if (ex.RemainingRetries.HasValue)
                {
                    throw new WormAuthenticationFailedException(WormError.swigToEnum(ex.Code), ex.RemainingRetries.Value);
                }

                throw new WormException(WormError.swigToEnum(ex.Code), ex.Message);
            }
        }

        internal static void Run(Action command)
        {
            Run(() =>
            {
                command();
                return 0;
            });
        }
    }

    [JavaClass("com/solletro/wormapi/WormAuthenticationFailedException")]
    public class WormAuthenticationFailedException : WormException
    {
        private readonly int m_RemainingRetries;

        public WormAuthenticationFailedException(WormError error, int remainingRetries) : base(error, "Authentication failed, " + remainingRetries + " tries left")
        {
            m_RemainingRetries = remainingRetries;
        }

        public int getRemainingRetries()
        {
            return m_RemainingRetries;
        }
    }

    [JavaClass("com/solletro/wormapi/WormCardNeedsRemountException")]
    public class WormCardNeedsRemountException : WormException
    {
        public WormCardNeedsRemountException(string msg) : base(WormError.WORM_ERROR_IO, msg)
        {
        }
    }
}
