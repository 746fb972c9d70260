namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Gemeinsame Werte der TSE-Anbindungen.
    /// </summary>
    public class TSE_Base
    {
        /// <summary>
        /// Ergebnis einer TSE-Operation, für alle TSE-Typen gleich.
        /// </summary>
        public enum TSEErrorEnum
        {
            /// <summary>
            /// Only NoError has an explicit value. Each later member counts on from the one before,
            /// and an alias reuses its target, so TSE_ERROR_REQUEST_NOT_POSSIBLE is 2 and
            /// UnknownError is 3. Inserting or reordering members renumbers all that follow.
            /// </summary>
            NoError = 0,
            TSE_ERROR_OK = NoError,
            NotInitialized,
            TSE_ERROR_NOT_INITIALIZED = NotInitialized,
            TSE_ERROR_REQUEST_NOT_POSSIBLE,
            UnknownError,
            Undefined,
            AuthenticationFailed,
            AuthenticationPinBlocked,
            AuthenticationUserNotLoggedIn,
            CertificateExpired,
            ClientHasUnfinishedTransactions,
            ClientNotRegistered,
            CmdNotAllowed,
            CmdNotFound,
            ExportFailed,
            ExportNoDataAvailable,
            ExportNoneInProgress,
            ExportNotInitialized,
            ExportRetry,
            ExportUnacknowledgedData,
            FirmwareUpdateNotApplied,
            FromCardFirst,
            FromCardLast,
            FwuBaseFwError,
            FwuCspError,
            FwuDecryptionFailure,
            FwuDowngradeProhibited,
            FwuFWextError,
            FwuIntegrityFailure,
            FwuInternalError,
            FwuWrongFormat,
            IncrementalExportInvalidState,
            InvalidCmdSyntax,
            InvalidParameter,
            InvalidResponse,
            IO,
            MaxParallelTransactions,
            MaxRegisteredClientsReached,
            NoLastTransaction,
            NotAllowedExportInProgress,
            NotAuthorized,
            NotEnoughDataWritten,
            NoTimeSet,
            NoTransactionInProgress,
            NoWormCard,
            OutOfMemory,
            PowerCycleDetected,
            ResponseMissing,
            SelfTestFailedCsp,
            SelfTestFailedFw,
            SelfTestFailedRng,
            SigError,
            StoreFull,
            StoreFullInternal,
            ThreadStartFailed,
            Timeout,
            TransactionNotStarted,
            TransactionSignaturesExceeded,
            TSEAlreadyInitialized,
            TSEDecommissioned,
            TSEHasUnfinishedTransactions,
            TSEInvalidParameter,
            TSENoResponseToFetch,
            WrongLength,
            WrongStateNeedsActiveCTSS,
            WrongStateNeedsActiveERS,
            WrongStateNeedsPINChange,
            WrongStateNeedsPUKChange,
            WrongStateNeedsSelfTest,
            WrongStateNeedsSelfTestPassed,
        }

        /// <summary>
        /// Der Vorgangstyp als Text für die TSE (DSFinV-K).
        /// </summary>
        public static string GetTSEProcessTypeString(TSETransactionProcessTypeEnum processType)
        {
            // Any value other than the two listed, including a value with no member, gives
            // "SonstigerVorgang". These texts are the process type for the TSE, so their spelling
            // and the "-V1" suffix must stay exact.
            switch (processType)
            {
                case TSETransactionProcessTypeEnum.Kassenbeleg:
                    return "Kassenbeleg-V1";
                case TSETransactionProcessTypeEnum.Bestellung:
                    return "Bestellung-V1";
                default:
                    return "SonstigerVorgang";
            }
        }
    }
}
