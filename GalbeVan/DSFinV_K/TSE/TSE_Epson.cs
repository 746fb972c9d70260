using static GalbeVan.DSFinV_K.TSE.TSE_Base;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Werte der Epson-TSE im Drucker (Netzwerk).
    /// </summary>
    public class TSE_Epson
    {
        /// <summary>
        /// Ergebnis eines Befehls an die TSE im Drucker ("result" der Antwort).
        /// </summary>
        public enum EpsonTSEResultEnum
        {
            /// <summary>
            /// First member, so it has the value 0 and is what default(EpsonTSEResultEnum) yields.
            /// A zero or default value therefore means success. No member has an explicit value, so
            /// inserting one renumbers every member after it.
            /// </summary>
            EXECUTION_OK,
            /// <summary>
            /// Besides mapping to NotAuthorized, this raw value makes TSE_Epson_Socket.Execute
            /// reconnect, log the host in again and repeat the command once.
            /// </summary>
            OTHER_ERROR_HOST_AUTHENTICATION_FAILED,
            /// <summary>
            /// This member and the next have no case in ConvertError and end as UnknownError.
            /// </summary>
            OTHER_ERROR_UNKNOWN_FUNCTION,
            OTHER_ERROR_UNKNOWN,
            TSE1_ERROR_INVALID_PARAMETER,
            TSE1_ERROR_NO_WORM_CARD,
            TSE1_ERROR_IO,
            TSE1_ERROR_TIMEOUT,
            TSE1_ERROR_OUTOFMEM,
            TSE1_ERROR_INVALID_RESPONSE,
            TSE1_ERROR_STORE_FULL_INTERNAL,
            TSE1_ERROR_RESPONSE_MISSING,
            TSE1_ERROR_EXPORT_NOT_INITIALIZED,
            TSE1_ERROR_EXPORT_FAILED,
            TSE1_ERROR_INCREMENTAL_EXPORT_INVALID_STATE,
            TSE1_ERROR_INCREMENTAL_EXPORT_NO_DATA,
            TSE1_ERROR_POWER_CYCLE_DETECTED,
            TSE1_ERROR_FIRMWARE_UPDATE_NOT_APPLIED,
            TSE1_ERROR_THREAD_START_FAILED,
            /// <summary>
            /// No member from here through TSE1_ERROR_FWU_NOT_AVAILABLE has a case in ConvertError.
            /// All of them become UnknownError, so callers of the general enum cannot tell them
            /// from TSE1_ERROR_UNKNOWN.
            /// </summary>
            TSE1_ERROR_NETWORK,
            TSE1_ERROR_CMD_NOT_SUPPORTED,
            TSE1_ERROR_LAN_INVALID_API_TOKEN,
            TSE1_ERROR_NETWORK_TIMEOUT,
            TSE1_ERROR_CONNECTION_FAILED,
            TSE1_ERROR_LAN_UNBALANCED_LOCKS,
            TSE1_ERROR_LAN_INVALID_SERVER_RESPONSE,
            TSE1_ERROR_INVALID_STATE,
            TSE1_ERROR_TSE_NOT_FOUND,
            TSE1_ERROR_INCREMENTAL_EXPORT_LIMIT_TOO_LOW,
            TSE1_ERROR_FWU_NOT_AVAILABLE,
            TSE1_ERROR_FROM_CARD_FIRST,
            TSE1_ERROR_UNKNOWN,
            TSE1_ERROR_NO_TIME_SET,
            TSE1_ERROR_NO_TRANSACTION_IN_PROGRESS,
            TSE1_ERROR_INVALID_CMD_SYNTAX,
            /// <summary>
            /// No case in ConvertError, so this becomes UnknownError.
            /// </summary>
            TSE1_ERROR_WRONG_LENGTH,
            TSE1_ERROR_NOT_ENOUGH_DATA_WRITTEN,
            TSE1_ERROR_TSE_INVALID_PARAMETER,
            TSE1_ERROR_TRANSACTION_NOT_STARTED,
            TSE1_ERROR_MAX_PARALLEL_TRANSACTIONS,
            TSE1_ERROR_CERTIFICATE_EXPIRED,
            TSE1_ERROR_NO_LAST_TRANSACTION,
            TSE1_ERROR_CMD_NOT_ALLOWED,
            TSE1_ERROR_TRANSACTION_SIGNATURES_EXCEEDED,
            TSE1_ERROR_NOT_AUTHORIZED,
            TSE1_ERROR_MAX_REGISTERED_CLIENTS_REACHED,
            TSE1_ERROR_CLIENT_NOT_REGISTERED,
            TSE1_ERROR_EXPORT_UNACKNOWLEDGED_DATA,
            TSE1_ERROR_CLIENT_HAS_UNFINISHED_TRANSACTIONS,
            TSE1_ERROR_TSE_HAS_UNFINISHED_TRANSACTIONS,
            TSE1_ERROR_TSE_NO_RESPONSE_TO_FETCH,
            TSE1_ERROR_NOT_ALLOWED_EXPORT_IN_PROGRESS,
            TSE1_ERROR_STORE_FULL,
            TSE1_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE,
            TSE1_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE,
            TSE1_ERROR_WRONG_STATE_NEEDS_ACTIVE_CTSS,
            /// <summary>
            /// Unlike the other WRONG_STATE members, this one has no case in ConvertError and
            /// becomes UnknownError.
            /// </summary>
            TSE1_ERROR_WRONG_STATE_NEEDS_ACTIVE_ERS,
            TSE1_ERROR_WRONG_STATE_NEEDS_SELF_TEST,
            TSE1_ERROR_WRONG_STATE_NEEDS_SELF_TEST_PASSED,
            TSE1_ERROR_FWU_INTEGRITY_FAILURE,
            TSE1_ERROR_FWU_DECRYPTION_FAILURE,
            TSE1_ERROR_FWU_WRONG_FORMAT,
            TSE1_ERROR_FWU_INTERNAL_ERROR,
            TSE1_ERROR_FWU_DOWNGRADE_PROHIBITED,
            TSE1_ERROR_TSE_ALREADY_INITIALIZED,
            TSE1_ERROR_TSE_DECOMMISSIONED,
            TSE1_ERROR_TSE_NOT_INITIALIZED,
            TSE1_ERROR_AUTHENTICATION_FAILED,
            TSE1_ERROR_AUTHENTICATION_PIN_BLOCKED,
            TSE1_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN,
            TSE1_ERROR_SELF_TEST_FAILED_FW,
            TSE1_ERROR_SELF_TEST_FAILED_CSP,
            TSE1_ERROR_SELF_TEST_FAILED_RNG,
            TSE1_ERROR_FWU_BASE_FW_ERROR,
            TSE1_ERROR_FWU_FWEXT_ERROR,
            TSE1_ERROR_FWU_CSP_ERROR,
            TSE1_ERROR_EXPORT_NONE_IN_PROGRESS,
            TSE1_ERROR_EXPORT_RETRY,
            TSE1_ERROR_EXPORT_NO_DATA_AVAILABLE,
            TSE1_ERROR_CMD_NOT_FOUND,
            TSE1_ERROR_SIG_ERROR,
            TSE1_ERROR_FROM_CARD_LAST,
        }

        /// <summary>
        /// Wandelt das Ergebnis des Druckers in den allgemeinen TSE-Fehler um.
        /// </summary>
        public static TSEErrorEnum ConvertError(EpsonTSEResultEnum result)
        {
            // Every result other than success is logged by member name before mapping, including
            // members that end as UnknownError. A value outside the enum, such as a cast 500, logs
            // as "500".
            if (result != EpsonTSEResultEnum.EXECUTION_OK) Logwriter.WriteDebugTSELog(result.ToString(), "TSE_Epson.ConvertError");
            // Each case maps exactly one member. A new member needs its own case to keep a
            // specific meaning; without one it falls out of the switch to UnknownError.
            switch (result)
            {
                case EpsonTSEResultEnum.EXECUTION_OK:
                    return TSEErrorEnum.NoError;
                // Host and user authorization failures both become NotAuthorized (see
                // TSE1_ERROR_NOT_AUTHORIZED below), so they cannot be told apart after conversion.
                // The socket's retry reads the raw value before converting, so it does not depend
                // on this.
                case EpsonTSEResultEnum.OTHER_ERROR_HOST_AUTHENTICATION_FAILED:
                    return TSEErrorEnum.NotAuthorized;
                // Kept apart from TSE1_ERROR_TSE_INVALID_PARAMETER, which maps to
                // TSEInvalidParameter.
                case EpsonTSEResultEnum.TSE1_ERROR_INVALID_PARAMETER:
                    return TSEErrorEnum.InvalidParameter;
                case EpsonTSEResultEnum.TSE1_ERROR_NO_WORM_CARD:
                    return TSEErrorEnum.NoWormCard;
                case EpsonTSEResultEnum.TSE1_ERROR_IO:
                    return TSEErrorEnum.IO;
                case EpsonTSEResultEnum.TSE1_ERROR_TIMEOUT:
                    return TSEErrorEnum.Timeout;
                case EpsonTSEResultEnum.TSE1_ERROR_OUTOFMEM:
                    return TSEErrorEnum.OutOfMemory;
                case EpsonTSEResultEnum.TSE1_ERROR_INVALID_RESPONSE:
                    return TSEErrorEnum.InvalidResponse;
                case EpsonTSEResultEnum.TSE1_ERROR_STORE_FULL_INTERNAL:
                    return TSEErrorEnum.StoreFullInternal;
                case EpsonTSEResultEnum.TSE1_ERROR_RESPONSE_MISSING:
                    return TSEErrorEnum.ResponseMissing;
                case EpsonTSEResultEnum.TSE1_ERROR_EXPORT_NOT_INITIALIZED:
                    return TSEErrorEnum.ExportNotInitialized;
                case EpsonTSEResultEnum.TSE1_ERROR_EXPORT_FAILED:
                    return TSEErrorEnum.ExportFailed;
                case EpsonTSEResultEnum.TSE1_ERROR_INCREMENTAL_EXPORT_INVALID_STATE:
                    return TSEErrorEnum.IncrementalExportInvalidState;
                // This member and TSE1_ERROR_EXPORT_NO_DATA_AVAILABLE both map to
                // ExportNoDataAvailable.
                case EpsonTSEResultEnum.TSE1_ERROR_INCREMENTAL_EXPORT_NO_DATA:
                    return TSEErrorEnum.ExportNoDataAvailable;
                case EpsonTSEResultEnum.TSE1_ERROR_POWER_CYCLE_DETECTED:
                    return TSEErrorEnum.PowerCycleDetected;
                case EpsonTSEResultEnum.TSE1_ERROR_FIRMWARE_UPDATE_NOT_APPLIED:
                    return TSEErrorEnum.FirmwareUpdateNotApplied;
                case EpsonTSEResultEnum.TSE1_ERROR_THREAD_START_FAILED:
                    return TSEErrorEnum.ThreadStartFailed;
                case EpsonTSEResultEnum.TSE1_ERROR_FROM_CARD_FIRST:
                    return TSEErrorEnum.FromCardFirst;
                // Same target as the fallback below, so an explicit unknown from the device looks
                // like an unmapped member.
                case EpsonTSEResultEnum.TSE1_ERROR_UNKNOWN:
                    return TSEErrorEnum.UnknownError;
                case EpsonTSEResultEnum.TSE1_ERROR_NO_TIME_SET:
                    return TSEErrorEnum.NoTimeSet;
                case EpsonTSEResultEnum.TSE1_ERROR_NO_TRANSACTION_IN_PROGRESS:
                    return TSEErrorEnum.NoTransactionInProgress;
                case EpsonTSEResultEnum.TSE1_ERROR_INVALID_CMD_SYNTAX:
                    return TSEErrorEnum.InvalidCmdSyntax;
                case EpsonTSEResultEnum.TSE1_ERROR_NOT_ENOUGH_DATA_WRITTEN:
                    return TSEErrorEnum.NotEnoughDataWritten;
                case EpsonTSEResultEnum.TSE1_ERROR_TSE_INVALID_PARAMETER:
                    return TSEErrorEnum.TSEInvalidParameter;
                case EpsonTSEResultEnum.TSE1_ERROR_TRANSACTION_NOT_STARTED:
                    return TSEErrorEnum.TransactionNotStarted;
                case EpsonTSEResultEnum.TSE1_ERROR_MAX_PARALLEL_TRANSACTIONS:
                    return TSEErrorEnum.MaxParallelTransactions;
                case EpsonTSEResultEnum.TSE1_ERROR_CERTIFICATE_EXPIRED:
                    return TSEErrorEnum.CertificateExpired;
                case EpsonTSEResultEnum.TSE1_ERROR_NO_LAST_TRANSACTION:
                    return TSEErrorEnum.NoLastTransaction;
                case EpsonTSEResultEnum.TSE1_ERROR_CMD_NOT_ALLOWED:
                    return TSEErrorEnum.CmdNotAllowed;
                case EpsonTSEResultEnum.TSE1_ERROR_TRANSACTION_SIGNATURES_EXCEEDED:
                    return TSEErrorEnum.TransactionSignaturesExceeded;
                case EpsonTSEResultEnum.TSE1_ERROR_NOT_AUTHORIZED:
                    return TSEErrorEnum.NotAuthorized;
                case EpsonTSEResultEnum.TSE1_ERROR_MAX_REGISTERED_CLIENTS_REACHED:
                    return TSEErrorEnum.MaxRegisteredClientsReached;
                case EpsonTSEResultEnum.TSE1_ERROR_CLIENT_NOT_REGISTERED:
                    return TSEErrorEnum.ClientNotRegistered;
                case EpsonTSEResultEnum.TSE1_ERROR_EXPORT_UNACKNOWLEDGED_DATA:
                    return TSEErrorEnum.ExportUnacknowledgedData;
                case EpsonTSEResultEnum.TSE1_ERROR_CLIENT_HAS_UNFINISHED_TRANSACTIONS:
                    return TSEErrorEnum.ClientHasUnfinishedTransactions;
                case EpsonTSEResultEnum.TSE1_ERROR_TSE_HAS_UNFINISHED_TRANSACTIONS:
                    return TSEErrorEnum.TSEHasUnfinishedTransactions;
                case EpsonTSEResultEnum.TSE1_ERROR_TSE_NO_RESPONSE_TO_FETCH:
                    return TSEErrorEnum.TSENoResponseToFetch;
                case EpsonTSEResultEnum.TSE1_ERROR_NOT_ALLOWED_EXPORT_IN_PROGRESS:
                    return TSEErrorEnum.NotAllowedExportInProgress;
                case EpsonTSEResultEnum.TSE1_ERROR_STORE_FULL:
                    return TSEErrorEnum.StoreFull;
                case EpsonTSEResultEnum.TSE1_ERROR_WRONG_STATE_NEEDS_PUK_CHANGE:
                    return TSEErrorEnum.WrongStateNeedsPUKChange;
                case EpsonTSEResultEnum.TSE1_ERROR_WRONG_STATE_NEEDS_PIN_CHANGE:
                    return TSEErrorEnum.WrongStateNeedsPINChange;
                case EpsonTSEResultEnum.TSE1_ERROR_WRONG_STATE_NEEDS_ACTIVE_CTSS:
                    return TSEErrorEnum.WrongStateNeedsActiveCTSS;
                case EpsonTSEResultEnum.TSE1_ERROR_WRONG_STATE_NEEDS_SELF_TEST:
                    return TSEErrorEnum.WrongStateNeedsSelfTest;
                case EpsonTSEResultEnum.TSE1_ERROR_WRONG_STATE_NEEDS_SELF_TEST_PASSED:
                    return TSEErrorEnum.WrongStateNeedsSelfTestPassed;
                case EpsonTSEResultEnum.TSE1_ERROR_FWU_INTEGRITY_FAILURE:
                    return TSEErrorEnum.FwuIntegrityFailure;
                case EpsonTSEResultEnum.TSE1_ERROR_FWU_DECRYPTION_FAILURE:
                    return TSEErrorEnum.FwuDecryptionFailure;
                case EpsonTSEResultEnum.TSE1_ERROR_FWU_WRONG_FORMAT:
                    return TSEErrorEnum.FwuWrongFormat;
                case EpsonTSEResultEnum.TSE1_ERROR_FWU_INTERNAL_ERROR:
                    return TSEErrorEnum.FwuInternalError;
                case EpsonTSEResultEnum.TSE1_ERROR_FWU_DOWNGRADE_PROHIBITED:
                    return TSEErrorEnum.FwuDowngradeProhibited;
                case EpsonTSEResultEnum.TSE1_ERROR_TSE_ALREADY_INITIALIZED:
                    return TSEErrorEnum.TSEAlreadyInitialized;
                case EpsonTSEResultEnum.TSE1_ERROR_TSE_DECOMMISSIONED:
                    return TSEErrorEnum.TSEDecommissioned;
                case EpsonTSEResultEnum.TSE1_ERROR_TSE_NOT_INITIALIZED:
                    return TSEErrorEnum.NotInitialized;
                case EpsonTSEResultEnum.TSE1_ERROR_AUTHENTICATION_FAILED:
                    return TSEErrorEnum.AuthenticationFailed;
                case EpsonTSEResultEnum.TSE1_ERROR_AUTHENTICATION_PIN_BLOCKED:
                    return TSEErrorEnum.AuthenticationPinBlocked;
                case EpsonTSEResultEnum.TSE1_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN:
                    return TSEErrorEnum.AuthenticationUserNotLoggedIn;
                case EpsonTSEResultEnum.TSE1_ERROR_SELF_TEST_FAILED_FW:
                    return TSEErrorEnum.SelfTestFailedFw;
                case EpsonTSEResultEnum.TSE1_ERROR_SELF_TEST_FAILED_CSP:
                    return TSEErrorEnum.SelfTestFailedCsp;
                case EpsonTSEResultEnum.TSE1_ERROR_SELF_TEST_FAILED_RNG:
                    return TSEErrorEnum.SelfTestFailedRng;
                case EpsonTSEResultEnum.TSE1_ERROR_FWU_BASE_FW_ERROR:
                    return TSEErrorEnum.FwuBaseFwError;
                case EpsonTSEResultEnum.TSE1_ERROR_FWU_FWEXT_ERROR:
                    return TSEErrorEnum.FwuFWextError;
                case EpsonTSEResultEnum.TSE1_ERROR_FWU_CSP_ERROR:
                    return TSEErrorEnum.FwuCspError;
                case EpsonTSEResultEnum.TSE1_ERROR_EXPORT_NONE_IN_PROGRESS:
                    return TSEErrorEnum.ExportNoneInProgress;
                case EpsonTSEResultEnum.TSE1_ERROR_EXPORT_RETRY:
                    return TSEErrorEnum.ExportRetry;
                case EpsonTSEResultEnum.TSE1_ERROR_EXPORT_NO_DATA_AVAILABLE:
                    return TSEErrorEnum.ExportNoDataAvailable;
                case EpsonTSEResultEnum.TSE1_ERROR_CMD_NOT_FOUND:
                    return TSEErrorEnum.CmdNotFound;
                case EpsonTSEResultEnum.TSE1_ERROR_SIG_ERROR:
                    return TSEErrorEnum.SigError;
                case EpsonTSEResultEnum.TSE1_ERROR_FROM_CARD_LAST:
                    return TSEErrorEnum.FromCardLast;
            }

            // Reached by members without a case and by values outside the enum.
            return TSEErrorEnum.UnknownError;
        }
    }
}
