using GalbeVan.DSFinV_K.TSE;
using static GalbeVan.DSFinV_K.TSE.TSE_Bribelix;

namespace GalbeVan.Interfaces
{
    public interface ITSE_Bribelix
    {
        /// <summary>
        /// wormCardNeedsRemount is reported through an out parameter alongside the error.
        /// </summary>
        WormError Worm_Init(string mountPoint, out bool wormCardNeedsRemount);

        WormError SetKeepAlive(int seconds);

        void StopKeepAlive();

        bool? IsInitialized();

        /// <summary>
        /// PINs and the PUK are byte arrays here, whereas ITSE_Epson uses strings.
        /// </summary>
        WormError Worm_TSE_Setup(byte[] credentialSeed, byte[] adminPuk, byte[] adminPin, byte[] timeAdminPin, string cashRegisterID);

        /// <summary>
        /// pinWrong separates a wrong PIN from other errors. pinTriesLeft is nullable, since the
        /// count may be unavailable.
        /// </summary>
        WormError LoginUser(WormUserId id, byte[] pin, out string errorMessage, out bool pinWrong, out int? pinTriesLeft);

        WormError LogoutUser(WormUserId id, out string errorMessage);

        WormError ChangeUserPIN(WormUserId userID, byte[] oldPin, byte[] newPin, out string errorMessage, out int? pinTriesLeft);

        WormError UnblockUser(WormUserId userID, byte[] puk, byte[] newPin, out string errorMessage, out int? triesLeft);

        WormError ChangePUK(byte[] oldPUK, byte[] newPUK, out string errorMessage, out int? triesLeft);

        /// <summary>
        /// The time is passed as a long timestamp.
        /// </summary>
        WormError SetTime(long timestamp);

        WormError RunSelfTest(string cashRegisterID);

        long GetTimeUntilNextSelfTest();

        long GetSetTimeInterval();

        WormError RegisterClient(string cashRegisterID);

        bool Uninitialize();

        StartTransactionResult_Bribelix StartTransaction(string cashRegisterID, byte[] processData, string processType);

        /// <summary>
        /// transactionNumber identifies the transaction begun by StartTransaction.
        /// </summary>
        FinishTransactionResult_Bribelix FinishTransaction(string cashRegisterID, long transactionNumber, byte[] processData, string processType);

        WormError GetOpenTransactions(out long[] openTransactions);

        long GetCreatedSignaturesCount();

        long GetMaxSignaturesCount();

        string GetFormFactor();

        byte[] GetSerialNumber();

        byte[] GetSerialWithoutSetup(string mountPoint, out string error);

        byte[] GetPublicKey();

        string GetAlgorithm();

        string GetLogTimeFormat();

        byte[] GetCertificate();

        /// <summary>
        /// The bounds are long timestamps; the error comes back through an out parameter beside the
        /// data.
        /// </summary>
        byte[] GetExportData(long fromUTC, long toUTC, string cashRegisterID, out WormError error);

        bool FactoryReset();
    }
}
