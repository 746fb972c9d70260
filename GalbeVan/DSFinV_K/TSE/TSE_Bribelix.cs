using System;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Werte und Hilfsfunktionen der Bribelix-TSE (wormapi).
    /// </summary>
    public class TSE_Bribelix
    {
        /// <summary>
        /// Fehlercodes der TSE. Die Werte sind die Codes des SDK (WormError.swigValue()), da jeder
        /// SDK-Fehler auf diesen Typ gecastet wird; dazu die Codes der App.
        /// </summary>
        public enum WormError
        {
            /// <summary>
            /// Bribelix_ERROR_NO_ERROR, WORM_SUCCESS and WORM_ERROR_NOERROR are all 0 and therefore
            /// one value. A switch may hold a case for only one of them, and ToString may return
            /// any of the three names.
            /// </summary>
            Bribelix_ERROR_NO_ERROR = 0,
            WORM_SUCCESS = 0,
            /// <summary>
            /// Worm_E_WRONG_PIN shares 0x1100 with WORM_ERROR_AUTHENTICATION_FAILED, and
            /// Worm_E_NOT_INITIALIZED shares 0x10FF with WORM_ERROR_TSE_NOT_INITIALIZED. Both
            /// therefore take the cases of those codes in the switches below.
            /// </summary>
            Worm_E_WRONG_PIN = 0x1100,
            Worm_E_NOT_INITIALIZED = 0x10FF,
            /// <summary>
            /// -1 lies outside every SDK code here. GetErrorDescription names it, but ConvertError
            /// has no case for it, so it becomes UnknownError.
            /// </summary>
            Worm_E_DIVERSE_FEHLER = -1,
WORM_ERROR_NOERROR = 0,
            /// <summary>
            /// Codes 1 to 26 run without gaps. Codes from 0x1000 on lie between
            /// WORM_ERROR_FROM_CARD_FIRST and WORM_ERROR_FROM_CARD_LAST at 0xFFFF.
            /// </summary>
            WORM_ERROR_INVALID_PARAMETER = 1,
            WORM_ERROR_NO_WORM_CARD = 2,
            WORM_ERROR_IO = 3,
            WORM_ERROR_TIMEOUT = 4,
            WORM_ERROR_OUTOFMEM = 5,
            WORM_ERROR_INVALID_RESPONSE = 6,
            WORM_ERROR_STORE_FULL_INTERNAL = 7,
            WORM_ERROR_RESPONSE_MISSING = 8,
            WORM_ERROR_EXPORT_NOT_INITIALIZED = 9,
            WORM_ERROR_EXPORT_FAILED = 10,
            WORM_ERROR_INCREMENTAL_EXPORT_INVALID_STATE = 11,
            WORM_ERROR_INCREMENTAL_EXPORT_NO_DATA = 12,
            WORM_ERROR_POWER_CYCLE_DETECTED = 13,
            WORM_ERROR_FIRMWARE_UPDATE_NOT_APPLIED = 14,
            WORM_ERROR_THREAD_START_FAILED = 15,
            /// <summary>
            /// Codes 16 to 26 have no case in ConvertError and all come out as UnknownError there.
            /// GetErrorDescription still gives each its own text, so the debug log tells them
            /// apart.
            /// </summary>
            WORM_ERROR_NETWORK = 16,
            WORM_ERROR_CMD_NOT_SUPPORTED = 17,
            WORM_ERROR_LAN_INVALID_API_TOKEN = 18,
            WORM_ERROR_NETWORK_TIMEOUT = 19,
            WORM_ERROR_CONNECTION_FAILED = 20,
            WORM_ERROR_LAN_UNBALANCED_LOCKS = 21,
            WORM_ERROR_LAN_INVALID_SERVER_RESPONSE = 22,
            WORM_ERROR_INVALID_STATE = 23,
            WORM_ERROR_TSE_NOT_FOUND = 24,
            WORM_ERROR_INCREMENTAL_EXPORT_LIMIT_TOO_LOW = 25,
            WORM_ERROR_FWU_NOT_AVAILABLE = 26,
            /// <summary>
            /// A value with no member, such as 0x1003, 0x100B or 0x1052, is still a valid cast to
            /// this enum. Both switches send it to their fallback: "Undefined Error" and
            /// UnknownError.
            /// </summary>
            WORM_ERROR_FROM_CARD_FIRST = 0x1000,
            WORM_ERROR_UNKNOWN = 0x1001,
            WORM_ERROR_NO_TIME_SET = 0x1002,
            WORM_ERROR_NO_TRANSACTION_IN_PROGRESS = 0x1004,
            /// <summary>
            /// WORM_ERROR_WRONG_LENGTH has the same value 0x1005, so the two cannot be told apart
            /// and the switches name only INVALID_CMD_SYNTAX. A second case for WRONG_LENGTH would
            /// not compile.
            /// </summary>
            WORM_ERROR_INVALID_CMD_SYNTAX = 0x1005,
            WORM_ERROR_WRONG_LENGTH = 0x1005,
            WORM_ERROR_NOT_ENOUGH_DATA_WRITTEN = 0x1006,
            WORM_ERROR_TSE_INVALID_PARAMETER = 0x1007,
            WORM_ERROR_TRANSACTION_NOT_STARTED = 0x1008,
            WORM_ERROR_MAX_PARALLEL_TRANSACTIONS = 0x1009,
            WORM_ERROR_CERTIFICATE_EXPIRED = 0x100A,
            WORM_ERROR_NO_LAST_TRANSACTION = 0x100C,
            WORM_ERROR_CMD_NOT_ALLOWED = 0x100D,
            WORM_ERROR_TRANSACTION_SIGNATURES_EXCEEDED = 0x100E,
            WORM_ERROR_NOT_AUTHORIZED = 0x100F,
            WORM_ERROR_MAX_REGISTERED_CLIENTS_REACHED = 0x1010,
            WORM_ERROR_CLIENT_NOT_REGISTERED = 0x1011,
            WORM_ERROR_EXPORT_UNACKNOWLEDGED_DATA = 0x1012,
            WORM_ERROR_CLIENT_HAS_UNFINISHED_TRANSACTIONS = 0x1013,
            WORM_ERROR_TSE_HAS_UNFINISHED_TRANSACTIONS = 0x1014,
            WORM_ERROR_TSE_NO_RESPONSE_TO_FETCH = 0x1015,
            WORM_ERROR_NOT_ALLOWED_EXPORT_IN_PROGRESS = 0x1016,
            WORM_ERROR_STORE_FULL = 0x1017,
            WORM_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE = 0x1050,
            WORM_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE = 0x1051,
            /// <summary>
            /// WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_ERS has the same value 0x1053, so only the CTSS
            /// name appears in the switches. ConvertError therefore never returns
            /// WrongStateNeedsActiveERS.
            /// </summary>
            WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_CTSS = 0x1053,
            WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_ERS = 0x1053,
            WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST = 0x1054,
            WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST_PASSED = 0x1055,
            WORM_ERROR_FWU_INTEGRITY_FAILURE = 0x1061,
            WORM_ERROR_FWU_DECRYPTION_FAILURE = 0x1062,
            WORM_ERROR_FWU_WRONG_FORMAT = 0x1064,
            WORM_ERROR_FWU_INTERNAL_ERROR = 0x1065,
            WORM_ERROR_FWU_DOWNGRADE_PROHIBITED = 0x1067,
            WORM_ERROR_TSE_ALREADY_INITIALIZED = 0x10FD,
            WORM_ERROR_TSE_DECOMMISSIONED = 0x10FE,
            WORM_ERROR_TSE_NOT_INITIALIZED = 0x10FF,
            WORM_ERROR_AUTHENTICATION_FAILED = 0x1100,
            WORM_ERROR_AUTHENTICATION_PIN_BLOCKED = 0x1201,
            WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN = 0x1202,
            WORM_ERROR_SELF_TEST_FAILED_FW = 0x1300,
            WORM_ERROR_SELF_TEST_FAILED_CSP = 0x1310,
            WORM_ERROR_SELF_TEST_FAILED_RNG = 0x1320,
            WORM_ERROR_FWU_BASE_FW_ERROR = 0x1400,
            WORM_ERROR_FWU_FWEXT_ERROR = 0x1500,
            WORM_ERROR_FWU_CSP_ERROR = 0x1600,
            WORM_ERROR_EXPORT_NONE_IN_PROGRESS = 0x2001,
            WORM_ERROR_EXPORT_RETRY = 0x2002,
            WORM_ERROR_EXPORT_NO_DATA_AVAILABLE = 0x2003,
            WORM_ERROR_CMD_NOT_FOUND = 0xF000,
            WORM_ERROR_SIG_ERROR = 0xFF00,
            WORM_ERROR_FROM_CARD_LAST = 0xFFFF,
        }

        /// <summary>
        /// Benutzer der TSE.
        /// </summary>
        public enum WormUserId
        {
            /// <summary>
            /// Members take 0, 1 and 2 in declaration order, so reordering changes their numbers.
            /// </summary>
            WormUserUnauthenticated,
            WormUserAdmin,
            WormUserTimeAdmin,
        }

        /// <summary>
        /// Gibt die Beschreibung eines Fehlercodes zurück.
        /// </summary>
        public static string GetErrorDescription(WormError error)
        {
            // There is one case per distinct value, and an alias gets the text of the case holding
            // its value; for example, Worm_E_WRONG_PIN gives "TSE Error Authentication Failed".
            // Any value without a case gives "Undefined Error".
            switch (error)
            {
                case WormError.Worm_E_DIVERSE_FEHLER:
                    return "TSE Error Diverse Fehler";
                // This case is reached for 0 under any of its three names, so success reads "TSE
                // Error Noerror". ConvertError never logs this text, because it skips 0.
                case WormError.WORM_ERROR_NOERROR:
                    return "TSE Error Noerror";
                case WormError.WORM_ERROR_INVALID_PARAMETER:
                    return "TSE Error Invalid Parameter";
                case WormError.WORM_ERROR_NO_WORM_CARD:
                    return "TSE Error No Worm Card";
                case WormError.WORM_ERROR_IO:
                    return "TSE Error Io";
                case WormError.WORM_ERROR_TIMEOUT:
                    return "TSE Error Timeout";
                case WormError.WORM_ERROR_OUTOFMEM:
                    return "TSE Error Outofmem";
                case WormError.WORM_ERROR_INVALID_RESPONSE:
                    return "TSE Error Invalid Response";
                case WormError.WORM_ERROR_STORE_FULL_INTERNAL:
                    return "TSE Error Store Full Internal";
                case WormError.WORM_ERROR_RESPONSE_MISSING:
                    return "TSE Error Response Missing";
                case WormError.WORM_ERROR_EXPORT_NOT_INITIALIZED:
                    return "TSE Error Export Not Initialized";
                case WormError.WORM_ERROR_EXPORT_FAILED:
                    return "TSE Error Export Failed";
                case WormError.WORM_ERROR_INCREMENTAL_EXPORT_INVALID_STATE:
                    return "TSE Error Incremental Export Invalid State";
                case WormError.WORM_ERROR_INCREMENTAL_EXPORT_NO_DATA:
                    return "TSE Error Incremental Export No Data";
                case WormError.WORM_ERROR_POWER_CYCLE_DETECTED:
                    return "TSE Error Power Cycle Detected";
                case WormError.WORM_ERROR_FIRMWARE_UPDATE_NOT_APPLIED:
                    return "TSE Error Firmware Update Not Applied";
                case WormError.WORM_ERROR_THREAD_START_FAILED:
                    return "TSE Error Thread Start Failed";
                case WormError.WORM_ERROR_NETWORK:
                    return "TSE Error Network";
                case WormError.WORM_ERROR_CMD_NOT_SUPPORTED:
                    return "TSE Error Cmd Not Supported";
                case WormError.WORM_ERROR_LAN_INVALID_API_TOKEN:
                    return "TSE Error Lan Invalid Api Token";
                case WormError.WORM_ERROR_NETWORK_TIMEOUT:
                    return "TSE Error Network Timeout";
                case WormError.WORM_ERROR_CONNECTION_FAILED:
                    return "TSE Error Connection Failed";
                case WormError.WORM_ERROR_LAN_UNBALANCED_LOCKS:
                    return "TSE Error Lan Unbalanced Locks";
                case WormError.WORM_ERROR_LAN_INVALID_SERVER_RESPONSE:
                    return "TSE Error Lan Invalid Server Response";
                case WormError.WORM_ERROR_INVALID_STATE:
                    return "TSE Error Invalid State";
                case WormError.WORM_ERROR_TSE_NOT_FOUND:
                    return "TSE Error Tse Not Found";
                case WormError.WORM_ERROR_INCREMENTAL_EXPORT_LIMIT_TOO_LOW:
                    return "TSE Error Incremental Export Limit Too Low";
                case WormError.WORM_ERROR_FWU_NOT_AVAILABLE:
                    return "TSE Error Fwu Not Available";
                case WormError.WORM_ERROR_FROM_CARD_FIRST:
                    return "TSE Error From Card First";
                case WormError.WORM_ERROR_UNKNOWN:
                    return "TSE Error Unknown";
                case WormError.WORM_ERROR_NO_TIME_SET:
                    return "TSE Error No Time Set";
                case WormError.WORM_ERROR_NO_TRANSACTION_IN_PROGRESS:
                    return "TSE Error No Transaction In Progress";
                case WormError.WORM_ERROR_INVALID_CMD_SYNTAX:
                    return "TSE Error Invalid Cmd Syntax";
                case WormError.WORM_ERROR_NOT_ENOUGH_DATA_WRITTEN:
                    return "TSE Error Not Enough Data Written";
                case WormError.WORM_ERROR_TSE_INVALID_PARAMETER:
                    return "TSE Error Tse Invalid Parameter";
                case WormError.WORM_ERROR_TRANSACTION_NOT_STARTED:
                    return "TSE Error Transaction Not Started";
                case WormError.WORM_ERROR_MAX_PARALLEL_TRANSACTIONS:
                    return "TSE Error Max Parallel Transactions";
                case WormError.WORM_ERROR_CERTIFICATE_EXPIRED:
                    return "TSE Error Certificate Expired";
                case WormError.WORM_ERROR_NO_LAST_TRANSACTION:
                    return "TSE Error No Last Transaction";
                case WormError.WORM_ERROR_CMD_NOT_ALLOWED:
                    return "TSE Error Cmd Not Allowed";
                case WormError.WORM_ERROR_TRANSACTION_SIGNATURES_EXCEEDED:
                    return "TSE Error Transaction Signatures Exceeded";
                case WormError.WORM_ERROR_NOT_AUTHORIZED:
                    return "TSE Error Not Authorized";
                case WormError.WORM_ERROR_MAX_REGISTERED_CLIENTS_REACHED:
                    return "TSE Error Max Registered Clients Reached";
                case WormError.WORM_ERROR_CLIENT_NOT_REGISTERED:
                    return "TSE Error Client Not Registered";
                case WormError.WORM_ERROR_EXPORT_UNACKNOWLEDGED_DATA:
                    return "TSE Error Export Unacknowledged Data";
                case WormError.WORM_ERROR_CLIENT_HAS_UNFINISHED_TRANSACTIONS:
                    return "TSE Error Client Has Unfinished Transactions";
                case WormError.WORM_ERROR_TSE_HAS_UNFINISHED_TRANSACTIONS:
                    return "TSE Error Tse Has Unfinished Transactions";
                case WormError.WORM_ERROR_TSE_NO_RESPONSE_TO_FETCH:
                    return "TSE Error Tse No Response To Fetch";
                case WormError.WORM_ERROR_NOT_ALLOWED_EXPORT_IN_PROGRESS:
                    return "TSE Error Not Allowed Export In Progress";
                case WormError.WORM_ERROR_STORE_FULL:
                    return "TSE Error Store Full";
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE:
                    return "TSE Error Wrong State Needs Puk Change";
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE:
                    return "TSE Error Wrong State Needs Pin Change";
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_CTSS:
                    return "TSE Error Wrong State Needs Active Ctss";
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST:
                    return "TSE Error Wrong State Needs Self Test";
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST_PASSED:
                    return "TSE Error Wrong State Needs Self Test Passed";
                case WormError.WORM_ERROR_FWU_INTEGRITY_FAILURE:
                    return "TSE Error Fwu Integrity Failure";
                case WormError.WORM_ERROR_FWU_DECRYPTION_FAILURE:
                    return "TSE Error Fwu Decryption Failure";
                case WormError.WORM_ERROR_FWU_WRONG_FORMAT:
                    return "TSE Error Fwu Wrong Format";
                case WormError.WORM_ERROR_FWU_INTERNAL_ERROR:
                    return "TSE Error Fwu Internal Error";
                case WormError.WORM_ERROR_FWU_DOWNGRADE_PROHIBITED:
                    return "TSE Error Fwu Downgrade Prohibited";
                case WormError.WORM_ERROR_TSE_ALREADY_INITIALIZED:
                    return "TSE Error Tse Already Initialized";
                case WormError.WORM_ERROR_TSE_DECOMMISSIONED:
                    return "TSE Error Tse Decommissioned";
                case WormError.WORM_ERROR_TSE_NOT_INITIALIZED:
                    return "TSE Error Tse Not Initialized";
                case WormError.WORM_ERROR_AUTHENTICATION_FAILED:
                    return "TSE Error Authentication Failed";
                case WormError.WORM_ERROR_AUTHENTICATION_PIN_BLOCKED:
                    return "TSE Error Authentication Pin Blocked";
                case WormError.WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN:
                    return "TSE Error Authentication User Not Logged In";
                case WormError.WORM_ERROR_SELF_TEST_FAILED_FW:
                    return "TSE Error Self Test Failed Fw";
                case WormError.WORM_ERROR_SELF_TEST_FAILED_CSP:
                    return "TSE Error Self Test Failed Csp";
                case WormError.WORM_ERROR_SELF_TEST_FAILED_RNG:
                    return "TSE Error Self Test Failed Rng";
                case WormError.WORM_ERROR_FWU_BASE_FW_ERROR:
                    return "TSE Error Fwu Base Fw Error";
                case WormError.WORM_ERROR_FWU_FWEXT_ERROR:
                    return "TSE Error Fwu Fwext Error";
                case WormError.WORM_ERROR_FWU_CSP_ERROR:
                    return "TSE Error Fwu Csp Error";
                case WormError.WORM_ERROR_EXPORT_NONE_IN_PROGRESS:
                    return "TSE Error Export None In Progress";
                case WormError.WORM_ERROR_EXPORT_RETRY:
                    return "TSE Error Export Retry";
                case WormError.WORM_ERROR_EXPORT_NO_DATA_AVAILABLE:
                    return "TSE Error Export No Data Available";
                case WormError.WORM_ERROR_CMD_NOT_FOUND:
                    return "TSE Error Cmd Not Found";
                case WormError.WORM_ERROR_SIG_ERROR:
                    return "TSE Error Sig Error";
                case WormError.WORM_ERROR_FROM_CARD_LAST:
                    return "TSE Error From Card Last";
            }

            return "Undefined Error";
        }

        /// <summary>
        /// Wandelt einen Fehlercode in den allgemeinen TSE-Fehler um.
        /// </summary>
        public static TSE_Base.TSEErrorEnum ConvertError(WormError error)
        {
            // Only nonzero codes go to the debug TSE log, with their description taken before
            // conversion. Codes that end as UnknownError therefore still show their own text
            // there.
            if (error != WormError.Bribelix_ERROR_NO_ERROR) Logwriter.WriteDebugTSELog(GetErrorDescription(error), "TSE_Bribelix.ConvertError");
            // Codes without a case here fall to UnknownError at the end: Worm_E_DIVERSE_FEHLER,
            // codes 16 to 26, and any value with no member.
            switch (error)
            {
                case WormError.Bribelix_ERROR_NO_ERROR:
                    return TSE_Base.TSEErrorEnum.NoError;
                case WormError.WORM_ERROR_INVALID_PARAMETER:
                    return TSE_Base.TSEErrorEnum.InvalidParameter;
                case WormError.WORM_ERROR_NO_WORM_CARD:
                    return TSE_Base.TSEErrorEnum.NoWormCard;
                case WormError.WORM_ERROR_IO:
                    return TSE_Base.TSEErrorEnum.IO;
                case WormError.WORM_ERROR_TIMEOUT:
                    return TSE_Base.TSEErrorEnum.Timeout;
                case WormError.WORM_ERROR_OUTOFMEM:
                    return TSE_Base.TSEErrorEnum.OutOfMemory;
                case WormError.WORM_ERROR_INVALID_RESPONSE:
                    return TSE_Base.TSEErrorEnum.InvalidResponse;
                case WormError.WORM_ERROR_STORE_FULL_INTERNAL:
                    return TSE_Base.TSEErrorEnum.StoreFullInternal;
                case WormError.WORM_ERROR_RESPONSE_MISSING:
                    return TSE_Base.TSEErrorEnum.ResponseMissing;
                case WormError.WORM_ERROR_EXPORT_NOT_INITIALIZED:
                    return TSE_Base.TSEErrorEnum.ExportNotInitialized;
                case WormError.WORM_ERROR_EXPORT_FAILED:
                    return TSE_Base.TSEErrorEnum.ExportFailed;
                case WormError.WORM_ERROR_INCREMENTAL_EXPORT_INVALID_STATE:
                    return TSE_Base.TSEErrorEnum.IncrementalExportInvalidState;
                // This maps to the same value as WORM_ERROR_EXPORT_NO_DATA_AVAILABLE, so callers
                // see one ExportNoDataAvailable for both.
                case WormError.WORM_ERROR_INCREMENTAL_EXPORT_NO_DATA:
                    return TSE_Base.TSEErrorEnum.ExportNoDataAvailable;
                case WormError.WORM_ERROR_POWER_CYCLE_DETECTED:
                    return TSE_Base.TSEErrorEnum.PowerCycleDetected;
                case WormError.WORM_ERROR_FIRMWARE_UPDATE_NOT_APPLIED:
                    return TSE_Base.TSEErrorEnum.FirmwareUpdateNotApplied;
                case WormError.WORM_ERROR_THREAD_START_FAILED:
                    return TSE_Base.TSEErrorEnum.ThreadStartFailed;
                case WormError.WORM_ERROR_FROM_CARD_FIRST:
                    return TSE_Base.TSEErrorEnum.FromCardFirst;
                case WormError.WORM_ERROR_UNKNOWN:
                    return TSE_Base.TSEErrorEnum.UnknownError;
                case WormError.WORM_ERROR_NO_TIME_SET:
                    return TSE_Base.TSEErrorEnum.NoTimeSet;
                case WormError.WORM_ERROR_NO_TRANSACTION_IN_PROGRESS:
                    return TSE_Base.TSEErrorEnum.NoTransactionInProgress;
                case WormError.WORM_ERROR_INVALID_CMD_SYNTAX:
                    return TSE_Base.TSEErrorEnum.InvalidCmdSyntax;
                case WormError.WORM_ERROR_NOT_ENOUGH_DATA_WRITTEN:
                    return TSE_Base.TSEErrorEnum.NotEnoughDataWritten;
                case WormError.WORM_ERROR_TSE_INVALID_PARAMETER:
                    return TSE_Base.TSEErrorEnum.TSEInvalidParameter;
                case WormError.WORM_ERROR_TRANSACTION_NOT_STARTED:
                    return TSE_Base.TSEErrorEnum.TransactionNotStarted;
                case WormError.WORM_ERROR_MAX_PARALLEL_TRANSACTIONS:
                    return TSE_Base.TSEErrorEnum.MaxParallelTransactions;
                case WormError.WORM_ERROR_CERTIFICATE_EXPIRED:
                    return TSE_Base.TSEErrorEnum.CertificateExpired;
                case WormError.WORM_ERROR_NO_LAST_TRANSACTION:
                    return TSE_Base.TSEErrorEnum.NoLastTransaction;
                case WormError.WORM_ERROR_CMD_NOT_ALLOWED:
                    return TSE_Base.TSEErrorEnum.CmdNotAllowed;
                case WormError.WORM_ERROR_TRANSACTION_SIGNATURES_EXCEEDED:
                    return TSE_Base.TSEErrorEnum.TransactionSignaturesExceeded;
                case WormError.WORM_ERROR_NOT_AUTHORIZED:
                    return TSE_Base.TSEErrorEnum.NotAuthorized;
                case WormError.WORM_ERROR_MAX_REGISTERED_CLIENTS_REACHED:
                    return TSE_Base.TSEErrorEnum.MaxRegisteredClientsReached;
                case WormError.WORM_ERROR_CLIENT_NOT_REGISTERED:
                    return TSE_Base.TSEErrorEnum.ClientNotRegistered;
                case WormError.WORM_ERROR_EXPORT_UNACKNOWLEDGED_DATA:
                    return TSE_Base.TSEErrorEnum.ExportUnacknowledgedData;
                case WormError.WORM_ERROR_CLIENT_HAS_UNFINISHED_TRANSACTIONS:
                    return TSE_Base.TSEErrorEnum.ClientHasUnfinishedTransactions;
                case WormError.WORM_ERROR_TSE_HAS_UNFINISHED_TRANSACTIONS:
                    return TSE_Base.TSEErrorEnum.TSEHasUnfinishedTransactions;
                case WormError.WORM_ERROR_TSE_NO_RESPONSE_TO_FETCH:
                    return TSE_Base.TSEErrorEnum.TSENoResponseToFetch;
                case WormError.WORM_ERROR_NOT_ALLOWED_EXPORT_IN_PROGRESS:
                    return TSE_Base.TSEErrorEnum.NotAllowedExportInProgress;
                case WormError.WORM_ERROR_STORE_FULL:
                    return TSE_Base.TSEErrorEnum.StoreFull;
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE:
                    return TSE_Base.TSEErrorEnum.WrongStateNeedsPUKChange;
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE:
                    return TSE_Base.TSEErrorEnum.WrongStateNeedsPINChange;
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_ACTIVE_CTSS:
                    return TSE_Base.TSEErrorEnum.WrongStateNeedsActiveCTSS;
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST:
                    return TSE_Base.TSEErrorEnum.WrongStateNeedsSelfTest;
                case WormError.WORM_ERROR_WRONG_STATE_NEEDS_SELF_TEST_PASSED:
                    return TSE_Base.TSEErrorEnum.WrongStateNeedsSelfTestPassed;
                case WormError.WORM_ERROR_FWU_INTEGRITY_FAILURE:
                    return TSE_Base.TSEErrorEnum.FwuIntegrityFailure;
                case WormError.WORM_ERROR_FWU_DECRYPTION_FAILURE:
                    return TSE_Base.TSEErrorEnum.FwuDecryptionFailure;
                case WormError.WORM_ERROR_FWU_WRONG_FORMAT:
                    return TSE_Base.TSEErrorEnum.FwuWrongFormat;
                case WormError.WORM_ERROR_FWU_INTERNAL_ERROR:
                    return TSE_Base.TSEErrorEnum.FwuInternalError;
                case WormError.WORM_ERROR_FWU_DOWNGRADE_PROHIBITED:
                    return TSE_Base.TSEErrorEnum.FwuDowngradeProhibited;
                case WormError.WORM_ERROR_TSE_ALREADY_INITIALIZED:
                    return TSE_Base.TSEErrorEnum.TSEAlreadyInitialized;
                case WormError.WORM_ERROR_TSE_DECOMMISSIONED:
                    return TSE_Base.TSEErrorEnum.TSEDecommissioned;
                // Worm_E_NOT_INITIALIZED shares this value and also lands on NotInitialized.
                case WormError.WORM_ERROR_TSE_NOT_INITIALIZED:
                    return TSE_Base.TSEErrorEnum.NotInitialized;
                // Worm_E_WRONG_PIN shares this value and also lands on AuthenticationFailed.
                case WormError.WORM_ERROR_AUTHENTICATION_FAILED:
                    return TSE_Base.TSEErrorEnum.AuthenticationFailed;
                case WormError.WORM_ERROR_AUTHENTICATION_PIN_BLOCKED:
                    return TSE_Base.TSEErrorEnum.AuthenticationPinBlocked;
                case WormError.WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN:
                    return TSE_Base.TSEErrorEnum.AuthenticationUserNotLoggedIn;
                case WormError.WORM_ERROR_SELF_TEST_FAILED_FW:
                    return TSE_Base.TSEErrorEnum.SelfTestFailedFw;
                case WormError.WORM_ERROR_SELF_TEST_FAILED_CSP:
                    return TSE_Base.TSEErrorEnum.SelfTestFailedCsp;
                case WormError.WORM_ERROR_SELF_TEST_FAILED_RNG:
                    return TSE_Base.TSEErrorEnum.SelfTestFailedRng;
                case WormError.WORM_ERROR_FWU_BASE_FW_ERROR:
                    return TSE_Base.TSEErrorEnum.FwuBaseFwError;
                case WormError.WORM_ERROR_FWU_FWEXT_ERROR:
                    return TSE_Base.TSEErrorEnum.FwuFWextError;
                case WormError.WORM_ERROR_FWU_CSP_ERROR:
                    return TSE_Base.TSEErrorEnum.FwuCspError;
                case WormError.WORM_ERROR_EXPORT_NONE_IN_PROGRESS:
                    return TSE_Base.TSEErrorEnum.ExportNoneInProgress;
                case WormError.WORM_ERROR_EXPORT_RETRY:
                    return TSE_Base.TSEErrorEnum.ExportRetry;
                case WormError.WORM_ERROR_EXPORT_NO_DATA_AVAILABLE:
                    return TSE_Base.TSEErrorEnum.ExportNoDataAvailable;
                case WormError.WORM_ERROR_CMD_NOT_FOUND:
                    return TSE_Base.TSEErrorEnum.CmdNotFound;
                case WormError.WORM_ERROR_SIG_ERROR:
                    return TSE_Base.TSEErrorEnum.SigError;
                case WormError.WORM_ERROR_FROM_CARD_LAST:
                    return TSE_Base.TSEErrorEnum.FromCardLast;
            }

            return TSE_Base.TSEErrorEnum.UnknownError;
        }

        /// <summary>
        /// Wandelt die Logzeit der TSE (Sekunden seit 1970, UTC) in ein UTC-Datum um.
        /// </summary>
        public static DateTime GetUTCDateTimeForBribelixLogtime(long logTime)
        {
            // The input is in seconds, not milliseconds: 90 gives one minute thirty seconds past
            // the epoch. FromUnixTimeSeconds throws ArgumentOutOfRangeException outside
            // -62135596800 to 253402300799. The result has DateTimeKind.Utc.
            return DateTimeOffset.FromUnixTimeSeconds(logTime).UtcDateTime;
        }
    }
}
