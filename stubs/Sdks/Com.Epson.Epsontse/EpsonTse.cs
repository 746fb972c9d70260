// Stand-in for the Epson TSE SDK (Com.Epson.Epsontse): the store on the emulated signing device of
// stubs/Tse (default storage or a card at a mount point). Errors carry the device's codes.
using System;
using System.IO;
using Android.Runtime;
using Stubs.Tse;

namespace Com.Epson.Epsontse
{
    public enum TSEError
    {
        TseErrorNoerror = 0,
        TseErrorInvalidParameter = 1,
        TseErrorNoWormCard = 2,
        TseErrorIo = 3,
        TseErrorTimeout = 4,
        TseErrorOutofmem = 5,
        TseErrorInvalidResponse = 6,
        TseErrorStoreFullInternal = 7,
        TseErrorResponseMissing = 8,
        TseErrorExportNotInitialized = 9,
        TseErrorExportFailed = 10,
        TseErrorIncrementalExportInvalidState = 11,
        TseErrorIncrementalExportNoData = 12,
        TseErrorPowerCycleDetected = 13,
        TseErrorFirmwareUpdateNotApplied = 14,
        TseErrorThreadStartFailed = 15,
        TseErrorFromCardFirst = 0x1000,
        TseErrorUnknown = 0x1001,
        TseErrorNoTimeSet = 0x1002,
        TseErrorNoTransactionInProgress = 0x1004,
        TseErrorInvalidCmdSyntax = 0x1005,
        TseErrorWrongLength = 0x1005,
        TseErrorNotEnoughDataWritten = 0x1006,
        TseErrorTseInvalidParameter = 0x1007,
        TseErrorTransactionNotStarted = 0x1008,
        TseErrorMaxParallelTransactions = 0x1009,
        TseErrorCertificateExpired = 0x100A,
        TseErrorNoLastTransaction = 0x100C,
        TseErrorCmdNotAllowed = 0x100D,
        TseErrorTransactionSignaturesExceeded = 0x100E,
        TseErrorNotAuthorized = 0x100F,
        TseErrorMaxRegisteredClientsReached = 0x1010,
        TseErrorClientNotRegistered = 0x1011,
        TseErrorExportUnacknowledgedData = 0x1012,
        TseErrorClientHasUnfinishedTransactions = 0x1013,
        TseErrorTseHasUnfinishedTransactions = 0x1014,
        TseErrorTseNoResponseToFetch = 0x1015,
        TseErrorNotAllowedExportInProgress = 0x1016,
        TseErrorStoreFull = 0x1017,
        TseErrorWrongStateNeedsPukChange = 0x1050,
        TseErrorWrongStateNeedsPinChange = 0x1051,
        TseErrorWrongStateNeedsActiveCtss = 0x1053,
        TseErrorWrongStateNeedsActiveErs = 0x1053,
        TseErrorWrongStateNeedsSelfTest = 0x1054,
        TseErrorWrongStateNeedsSelfTestPassed = 0x1055,
        TseErrorFwuIntegrityFailure = 0x1061,
        TseErrorFwuDecryptionFailure = 0x1062,
        TseErrorFwuWrongFormat = 0x1064,
        TseErrorFwuInternalError = 0x1065,
        TseErrorFwuDowngradeProhibited = 0x1067,
        TseErrorTseAlreadyInitialized = 0x10FD,
        TseErrorTseDecommissioned = 0x10FE,
        TseErrorTseNotInitialized = 0x10FF,
        TseErrorAuthenticationFailed = 0x1100,
        TseErrorAuthenticationPinBlocked = 0x1201,
        TseErrorAuthenticationUserNotLoggedIn = 0x1202,
        TseErrorSelfTestFailedFw = 0x1300,
        TseErrorSelfTestFailedCsp = 0x1310,
        TseErrorSelfTestFailedRng = 0x1320,
        TseErrorFwuBaseFwError = 0x1400,
        TseErrorFwuFwextError = 0x1500,
        TseErrorFwuCspError = 0x1600,
        TseErrorExportNoneInProgress = 0x2001,
        TseErrorExportRetry = 0x2002,
        TseErrorExportNoDataAvailable = 0x2003,
        TseErrorCmdNotFound = 0xF000,
        TseErrorSigError = 0xFF00,
        TseErrorFromCardLast = 0xFFFF,    }

    public enum TSEUserId
    {
        TseUserUnauthenticated = TseDevice.UserUnauthenticated,
        TseUserAdmin = TseDevice.UserAdmin,
        TseUserTimeAdmin = TseDevice.UserTimeAdmin,
    }

    public enum TSEInitializationState
    {
        TseInitUninitialized,
        TseInitInitialized,
        TseInitDecommissioned,
    }

    public class TSEException : Exception
    {
        public TSEException(TSEError error, string message) : base(message)
        {
            TSEError = error;
        }

        public TSEError TSEError { get; }
    }

    public class TSENeedsRemountException : TSEException
    {
        public TSENeedsRemountException(string message) : base(TSEError.TseErrorIo, message)
        {
        }
    }

    public interface ITSEExportTarCallback : IJavaObject
    {
        int OnNewData(byte[] data);
    }

    /// <summary>A list of numbers (Java Long values).</summary>
    public class LongVector : Java.Lang.Object
    {
        private readonly long[] m_Values;

        internal LongVector(long[] values)
        {
            m_Values = values;
        }

        public bool IsEmpty => m_Values.Length == 0;

        public int Size() => m_Values.Length;

        public Java.Lang.Object Get(int index) => new Java.Math.BigInteger(m_Values[index].ToString(System.Globalization.CultureInfo.InvariantCulture));
    }

    public class TSETransactionResponse : Java.Lang.Object
    {
        private readonly TseTransactionResponse m_Response;

        internal TSETransactionResponse(TseTransactionResponse response)
        {
            m_Response = response;
        }

        private static Java.Math.BigInteger Big(long value) => new Java.Math.BigInteger(value.ToString(System.Globalization.CultureInfo.InvariantCulture));

        public Java.Math.BigInteger LogTime() => Big(m_Response.LogTime);
        public Java.Math.BigInteger SignatureCounter() => Big(m_Response.SignatureCounter);
        public Java.Math.BigInteger TransactionNumber() => Big(m_Response.TransactionNumber);
        public byte[] SerialNumber() => m_Response.SerialNumber;
        public byte[] Signature() => m_Response.Signature;
    }

    public class TSEInformation : Java.Lang.Object
    {
        private readonly TseDevice m_Device;

        internal TSEInformation(TseDevice device)
        {
            m_Device = device;
        }

        public TSEInitializationState InitializationState() => m_Device.IsDecommissioned ? TSEInitializationState.TseInitDecommissioned : m_Device.IsInitialized ? TSEInitializationState.TseInitInitialized : TSEInitializationState.TseInitUninitialized;
        public long TimeUntilNextSelfTest() => m_Device.TimeUntilNextSelfTest;
        public long MaxTimeSynchronizationDelay() => TseDevice.MaxTimeSynchronizationDelay;
        public long CreatedSignatures() => m_Device.CreatedSignatures;
        public long MaxSignatures() => TseDevice.MaxSignatures;
        public string FormFactor() => TseDevice.FormFactor;
        public byte[] TseSerialNumber() => m_Device.SerialNumber;
        public byte[] TsePublicKey() => m_Device.PublicKey;
    }

    public static class TSEStoreFactory
    {
        /// <summary>The TSE of the default storage.</summary>
        public static TSEStore CreateTSEStore(Android.Content.Context context)
        {
            return new TSEStore(TSEStore.Run(() => TseDevice.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "EpsonTSE"), true)));
        }

        /// <summary>The TSE card mounted at the folder.</summary>
        public static TSEStore CreateTSEStore(Android.Content.Context context, Java.IO.File directory)
        {
            return new TSEStore(TSEStore.Run(() => TseDevice.Open(directory.AbsolutePath)));
        }
    }

    public class TSEStore : Java.Lang.Object
    {
        private TseDevice m_Device;

        internal TSEStore(TseDevice device)
        {
            m_Device = device;
        }

        private TseDevice Device => m_Device ?? throw new TSEException(TSEError.TseErrorNoWormCard, "TSE store closed");

        /// <summary>Runs a device command; a device error becomes a TSEException.</summary>
        internal static T Run<T>(Func<T> command)
        {
            try
            {
                return command();
            }
            catch (TseDeviceException ex)
            {
                throw new TSEException((TSEError)ex.Code, ex.Message);
            }
        }

        private static void Run(Action command)
        {
            Run(() =>
            {
                command();
                return 0;
            });
        }

        /// <summary>PIN commands: a negative number on success, else the tries left.</summary>
        private static int RunPin(Action command)
        {
            try
            {
                command();
                return -1;
            }
            catch (TseDeviceException ex) when (ex.RemainingRetries.HasValue)
            {
                return ex.RemainingRetries.Value;
            }
            catch (TseDeviceException ex)
            {
                throw new TSEException((TSEError)ex.Code, ex.Message);
            }
        }

        public static string SignatureAlgorithm() => TseDevice.SignatureAlgorithm;

        public static string LogTimeFormat() => TseDevice.LogTimeFormat;

        public void Close()
        {
            m_Device = null;
        }

        public TSEInformation Info() => new TSEInformation(Device);

        public byte[] GetLogMessageCertificate() => Device.Certificate;

        public void Tse_setup(string puk, string adminPin, string timeAdminPin, string clientId) => Run(() => Device.Setup(Array.Empty<byte>(), Bytes(puk), Bytes(adminPin), Bytes(timeAdminPin), clientId));
        public void Tse_runSelfTest(string clientId) => Run(() => Device.RunSelfTest(clientId));
        public void Tse_registerClient(string clientId) => Run(() => Device.RegisterClient(clientId));
        public void Tse_factoryReset() => Run(() => Device.FactoryReset());
        public void Tse_updateTime(Java.Math.BigInteger unixSeconds) => Run(() => Device.UpdateTime(unixSeconds.LongValue()));

        public int User_login(TSEUserId id, string pin) => RunPin(() => Device.Login((int)id, Bytes(pin)));
        public void User_logout(TSEUserId id) => Run(() => Device.Logout((int)id));
        public int User_unblock(TSEUserId id, string puk, string newPin) => RunPin(() => Device.Unblock((int)id, Bytes(puk), Bytes(newPin)));
        public int User_change_pin(TSEUserId id, string oldPin, string newPin) => RunPin(() => Device.ChangePin((int)id, Bytes(oldPin), Bytes(newPin)));
        public int User_change_puk(string oldPuk, string newPuk) => RunPin(() => Device.ChangePuk(Bytes(oldPuk), Bytes(newPuk)));

        public TSETransactionResponse Transaction_start(string clientId, byte[] processData, string processType) => new TSETransactionResponse(Run(() => Device.StartTransaction(clientId, processData, processType)));
        public TSETransactionResponse Transaction_finish(string clientId, Java.Math.BigInteger transactionNumber, byte[] processData, string processType) => new TSETransactionResponse(Run(() => Device.FinishTransaction(clientId, transactionNumber.LongValue(), processData, processType)));
        public LongVector Transaction_listStartedTransactions() => new LongVector(Run(() => Device.ListStartedTransactions()));

        /// <summary>Hands the TAR of the time range to the callback in chunks, in order.</summary>
        public void Export_tar_filtered_time(Java.Math.BigInteger from, Java.Math.BigInteger to, string clientId, ITSEExportTarCallback callback)
        {
            byte[] tar = Run(() => Device.ExportTarFilteredTime(from.LongValue(), to.LongValue(), clientId));
            for (int offset = 0; offset < tar.Length; offset += 8192)
            {
                byte[] chunk = new byte[Math.Min(8192, tar.Length - offset)];
                Array.Copy(tar, offset, chunk, 0, chunk.Length);
                if (callback.OnNewData(chunk) != 0)
                {
                    throw new TSEException(TSEError.TseErrorExportFailed, "Export stopped");
                }
            }
        }

        private static byte[] Bytes(string text) => text == null ? null : System.Text.Encoding.UTF8.GetBytes(text);
    }
}
