// Emulated TSE signing device: an error of the device, numbered as the wormapi SDK numbers them.
using System;

namespace Stubs.Tse
{
    public class TseDeviceException : Exception
    {
        public TseDeviceException(int code, string message) : base(message)
        {
            Code = code;
        }

        /// <summary>The error code (values of the SDK's WormError).</summary>
        public int Code { get; }

        /// <summary>Tries left when a PIN or PUK was wrong, else null.</summary>
        public int? RemainingRetries { get; set; }
    }

    /// <summary>The device's error codes.</summary>
    public static class TseErrors
    {
        public const int NoError = 0;
        public const int InvalidParameter = 1;
        public const int NoWormCard = 2;
        public const int CmdNotSupported = 17;
        public const int ConnectionFailed = 20;
        public const int IncrementalExportNoData = 12;
        public const int IncrementalExportInvalidState = 11;
        public const int IncrementalExportLimitTooLow = 25;
        public const int FwuNotAvailable = 26;
        public const int NoTimeSet = 0x1002;
        public const int TransactionNotStarted = 0x1008;
        public const int MaxParallelTransactions = 0x1009;
        public const int NoLastTransaction = 0x100C;
        public const int CmdNotAllowed = 0x100D;
        public const int NotAuthorized = 0x100F;
        public const int MaxRegisteredClientsReached = 0x1010;
        public const int ClientNotRegistered = 0x1011;
        public const int ClientHasUnfinishedTransactions = 0x1013;
        public const int TseHasUnfinishedTransactions = 0x1014;
        public const int TseAlreadyInitialized = 0x10FD;
        public const int TseDecommissioned = 0x10FE;
        public const int TseNotInitialized = 0x10FF;
        public const int AuthenticationFailed = 0x1100;
        public const int AuthenticationPinBlocked = 0x1201;
        public const int AuthenticationUserNotLoggedIn = 0x1202;
        public const int ExportNoDataAvailable = 0x2003;
    }
}
