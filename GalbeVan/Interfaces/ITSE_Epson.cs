using System;
using System.Collections.Generic;
using GalbeVan.DSFinV_K.TSE;
using static GalbeVan.DSFinV_K.TSE.EpsonTSEValues;
using static GalbeVan.DSFinV_K.TSE.TSE_Base;

namespace GalbeVan.Interfaces
{
    public interface ITSE_Epson
    {
        bool AuthenticateHost(out string error);

        TSEErrorEnum ChangePUK(string currentPUK, string newPUK, out string errorMessage, out int? triesLeft);

        /// <summary>
        /// The user and the cash register ID are both given for PIN changes.
        /// </summary>
        TSEErrorEnum ChangeUserPIN(EpsonTSE_UserEnum user, string cashRegisterID, string currentPIN, string newPIN, out string errorMessage, out int? triesLeft);

        bool DeauthenticateHost(out string error);

        bool FactoryReset();

        /// <summary>
        /// readNew chooses whether the value is read anew. The result is nullable, so it may be
        /// missing.
        /// </summary>
        long? GetCreatedSignaturesCount(bool readNew);

        EpsonTSE_ExportResult GetExportData(DateTime fromUTC, DateTime toUTC, string cashRegisterID);

        string GetFormFactor();

        string GetLogMessageCertificate();

        long? GetMaxSignaturesCount(bool readNew);

        TSEErrorEnum GetOpenTransactions(out List<long> openTransactions, out string error);

        string GetSerialNumber(bool readNew);

        string GetSerialWithoutSetup(string mountPoint, out string error);

        /// <summary>
        /// notNeeded is reported separately from a null interval.
        /// </summary>
        long? GetSetTimeInterval(out bool notNeeded);

        long? GetTimeUntilNextSelfTest(bool readNew);

        TSEData GetTSEData();

        TSEErrorEnum InitializeTSE(string mountPoint, out bool tseNeedsRemount, out string error);

        bool? IsInitialized();

        /// <summary>
        /// A secretKey is required beside the PIN, unlike ITSE_Bribelix.
        /// </summary>
        TSEErrorEnum LoginUser(EpsonTSE_UserEnum user, string cashRegisterID, string pin, string secretKey, out string errorMessage, out bool pinWrong, out int? pinTriesLeft);

        bool LogoutUser(EpsonTSE_UserEnum user, string cashRegisterID, out string errorMessage);

        TSEErrorEnum RegisterClient(string cashRegisterID, out string error);

        bool RegisterSecretKey(string secretKey, out string error);

        TSEErrorEnum RunSelfTest(string cashRegisterID, out string error);

        TSEErrorEnum SetTime(string cashRegisterID, out string error);

        TSEErrorEnum Setup(string adminPuk, string adminPin, string timeAdminPin, string cashRegisterID, out string error);

        bool SetUpForPrinter();

        /// <summary>
        /// Process data is a string here and a publicKey is passed in.
        /// </summary>
        StartTransactionResult_Epson StartTransaction(string cashRegisterID, string processData, string processType, string publicKey);

        /// <summary>
        /// The finish takes the start's data and algorithm, so those must be kept from
        /// StartTransaction.
        /// </summary>
        FinishTransactionResult_Epson FinishTransaction(string cashRegisterID, long transactionNumber, string processData, TSETransactionProcessTypeEnum processType, StartedTSETransaction startedTSETransactionData, string algorithm);

        /// <summary>
        /// Unblocking takes the current PUK and sets a new PIN.
        /// </summary>
        TSEErrorEnum UnblockUser(EpsonTSE_UserEnum user, string currentPUK, string newPIN, out string errorMessage, out int? triesLeft);

        bool UninitializeTSE();
    }
}
