/*
 * Android implementation of the Epson TSE interface, registered through the Xamarin.Forms
 * dependency attribute. Almost every member forwards unchanged to the shared
 * ObjMng_TSE_Epson.Instance singleton, so connection, login and cached device state all live
 * there. Two members do more than forward. GetTSEData gathers certificate, algorithm, serial,
 * public key and log-time format into one object. FinishTransaction copies the caller's inputs
 * onto the device's result. GetSerialWithoutSetup is the one member documented to work before
 * Initialize or Setup has run.
 */
using System;
using System.Collections.Generic;
using System.Text;

using GalbeVan.Interfaces;
using GalbeVan.DSFinV_K.TSE;
using static GalbeVan.DSFinV_K.TSE.EpsonTSEValues;
using static GalbeVan.DSFinV_K.TSE.TSE_Epson;
using static GalbeVan.DSFinV_K.TSE.TSE_Base;
using GalbeVan.Classes;
using static GalbeVan.DSFinV_K.ObjMngDSFinV_K;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.TSE_Epson_Android))]


namespace GalbeVan.Droid.InterfaceImplementations
{
    public class TSE_Epson_Android : ITSE_Epson
    {
        /// <summary>
        /// Host authentication reports success as a bool plus error text, unlike the user and PIN
        /// calls, which return a TSEErrorEnum.
        /// </summary>
        public bool AuthenticateHost(out string error)
        {
            return ObjMng_TSE_Epson.Instance.AuthenticateHost(out error);
        }

        /// <summary>
        /// The error text and remaining tries come straight from the manager's out values, without
        /// any change here.
        /// </summary>
        public TSEErrorEnum ChangePUK(string currentPUK, string newPUK, out string errorMessage, out int? triesLeft)
        {
            return ObjMng_TSE_Epson.Instance.ChangePUK(currentPUK, newPUK, out errorMessage, out triesLeft);
        }

        public TSEErrorEnum ChangeUserPIN(EpsonTSE_UserEnum user, string cashRegisterID, string currentPIN, string newPIN, out string errorMessage, out int? triesLeft)
        {
            return ObjMng_TSE_Epson.Instance.ChangeUserPIN(user, cashRegisterID, currentPIN, newPIN, out errorMessage, out triesLeft);
        }

        public bool DeauthenticateHost(out string error)
        {
            return ObjMng_TSE_Epson.Instance.DeauthenticateHost(out error);
        }

        /// <summary>
        /// Factory reset gives only a bool, with no error text.
        /// </summary>
        public bool FactoryReset()
        {
            return ObjMng_TSE_Epson.Instance.FactoryReset();
        }

        /// <summary>
        /// readNew makes the printer path read the device's storage info again instead of its cached
        /// copy; the direct path always reads the device. The same flag appears on the other
        /// counters and on the serial number.
        /// </summary>
        public long? GetCreatedSignaturesCount(bool readNew)
        {
            return ObjMng_TSE_Epson.Instance.GetCreatedSignaturesCount(readNew);
        }

        public EpsonTSE_ExportResult GetExportData(DateTime fromUTC, DateTime toUTC, string cashRegisterID)
        {
            return ObjMng_TSE_Epson.Instance.GetExportData(fromUTC, toUTC, cashRegisterID);
        }

        public string GetFormFactor()
        {
            return ObjMng_TSE_Epson.Instance.GetFormFactor();
        }

        /// <summary>
        /// The interface name differs from the manager call, which is GetCertificate.
        /// </summary>
        public string GetLogMessageCertificate()
        {
            return ObjMng_TSE_Epson.Instance.GetCertificate();
        }

        public long? GetMaxSignaturesCount(bool readNew)
        {
            return ObjMng_TSE_Epson.Instance.GetMaxSignaturesCount(readNew);
        }

        /// <summary>
        /// Open transactions are returned as transaction numbers, with the status as a
        /// TSEErrorEnum.
        /// </summary>
        public TSEErrorEnum GetOpenTransactions(out List<long> openTransactions, out string error)
        {
            return ObjMng_TSE_Epson.Instance.GetOpenTransactions(out openTransactions, out error);
        }

        public string GetSerialNumber(bool readNew)
        {
            return ObjMng_TSE_Epson.Instance.GetSerialNumber(readNew);
        }

        /// <summary>
        /// Reads the serial through mountPoint without Initialize or Setup having run (a separate
        /// store, or the printer at that address).
        /// </summary>
        public string GetSerialWithoutSetup(string mountPoint, out string error)
        {
            return ObjMng_TSE_Epson.Instance.GetSerialWithoutSetup(mountPoint, out error);
        }

        /// <summary>
        /// The manager fills notNeeded alongside the interval value it returns.
        /// </summary>
        public long? GetSetTimeInterval(out bool notNeeded)
        {
            return ObjMng_TSE_Epson.Instance.GetSetTimeInterval(out notNeeded);
        }

        public long? GetTimeUntilNextSelfTest(bool readNew)
        {
            return ObjMng_TSE_Epson.Instance.GetTimeUntilNextSelfTest(readNew);
        }

        /// <summary>
        /// Only the algorithm is requested with true. The public key, serial and log-time format
        /// are requested with false, so they may come from the manager's cache.
        /// </summary>
        public TSEData GetTSEData()
        {
            TSEData tseData = new TSEData();
            string signatureAlgorithm = ObjMng_TSE_Epson.Instance.GetAlgorithm(true);
            string publicKey = ObjMng_TSE_Epson.Instance.GetPublicKey(false);

            tseData.CertificateB64 = GetLogMessageCertificate();
            // The algorithm is kept both as the mapped enum and as the raw string the device
            // returned.
            tseData.SignatureAlgorithm = TSESettings.GetTSESignatureAlgorithmEnum(signatureAlgorithm);
            tseData.SignatureAlgorithmString = signatureAlgorithm;
            tseData.SerialB64 = GetSerialNumber(false);
            tseData.PublicKeyB64 = publicKey;
            tseData.LogTimeFormat = ObjMng_TSE_Epson.Instance.GetLogTimeFormat(false);
            // The encoding is fixed to UTF8 and is not read from the device.
            tseData.Encoding = TSESettings.TSEEncodingEnum.UTF8;

            return tseData;
        }

        /// <summary>
        /// tseNeedsRemount is set by the manager's Initialize and passed back to the caller.
        /// </summary>
        public TSEErrorEnum InitializeTSE(string mountPoint, out bool tseNeedsRemount, out string error)
        {
            return ObjMng_TSE_Epson.Instance.Initialize(mountPoint, out tseNeedsRemount, out error);
        }

        public bool? IsInitialized()
        {
            return ObjMng_TSE_Epson.Instance.IsInitialized();
        }

        /// <summary>
        /// Besides the status, the caller learns whether the PIN was wrong and how many tries
        /// remain.
        /// </summary>
        public TSEErrorEnum LoginUser(EpsonTSE_UserEnum user, string cashRegisterID, string pin, string secretKey, out string errorMessage, out bool pinWrong, out int? pinTriesLeft)
        {
            return ObjMng_TSE_Epson.Instance.LoginUser(user, cashRegisterID, pin, secretKey, out errorMessage, out pinWrong, out pinTriesLeft);
        }

        public bool LogoutUser(EpsonTSE_UserEnum user, string cashRegisterID, out string errorMessage)
        {
            return ObjMng_TSE_Epson.Instance.LogoutUser(user, cashRegisterID, out errorMessage);
        }

        public TSEErrorEnum RegisterClient(string cashRegisterID, out string error)
        {
            return ObjMng_TSE_Epson.Instance.RegisterClient(cashRegisterID, out error);
        }

        public bool RegisterSecretKey(string secretKey, out string error)
        {
            return ObjMng_TSE_Epson.Instance.RegisterSecretKey(secretKey, out error);
        }

        public TSEErrorEnum RunSelfTest(string cashRegisterID, out string error)
        {
            return ObjMng_TSE_Epson.Instance.RunSelfTest(cashRegisterID, out error);
        }

        /// <summary>
        /// Always sends this system's current UTC time; no time can be passed in.
        /// </summary>
        public TSEErrorEnum SetTime(string cashRegisterID, out string error)
        {
            return ObjMng_TSE_Epson.Instance.SetTime(DateTime.UtcNow, cashRegisterID, out error);
        }

        public TSEErrorEnum Setup(string adminPuk, string adminPin, string timeAdminPin, string cashRegisterID, out string error)
        {
            // Forwards to the manager's TSE_Setup with the admin PUK, admin PIN and time-admin PIN
            // in that order.
            return ObjMng_TSE_Epson.Instance.TSE_Setup(adminPuk, adminPin, timeAdminPin, cashRegisterID, out error);
        }

        public bool SetUpForPrinter()
        {
            return ObjMng_TSE_Epson.Instance.SetUpForPrinter();
        }

        /// <summary>
        /// The manager's start result is returned unchanged.
        /// </summary>
        public StartTransactionResult_Epson StartTransaction(string cashRegisterID, string processData, string processType, string publicKey)
        {
            return ObjMng_TSE_Epson.Instance.StartTransaction(cashRegisterID, processData, processType, publicKey);
        }

        public FinishTransactionResult_Epson FinishTransaction(string cashRegisterID, long transactionNumber, string processData, TSETransactionProcessTypeEnum processType, StartedTSETransaction startedTSETransactionData, string algorithm)
        {
            // The manager receives only the register ID, transaction number, process data and
            // process type. The rest of the result is filled in on the following lines.
            FinishTransactionResult_Epson tseResponse = ObjMng_TSE_Epson.Instance.FinishTransaction(cashRegisterID, transactionNumber, processData, processType);

            // Algorithm, process data, process type and start data are copied from the arguments,
            // so the caller gets one object holding both start and finish details.
            tseResponse.Algorithm = algorithm;

            tseResponse.ProcessData = processData;

            tseResponse.ProcessType = processType;

            tseResponse.StartTransactionData = startedTSETransactionData;

            // The time format is requested with false, as in GetTSEData.
            tseResponse.TimeFormat = ObjMng_TSE_Epson.Instance.GetLogTimeFormat(false);

            return tseResponse;
           
        }

        /// <summary>
        /// Unblocking uses the current PUK to set a new PIN for the given user.
        /// </summary>
        public TSEErrorEnum UnblockUser(EpsonTSE_UserEnum user, string currentPUK, string newPIN, out string errorMessage, out int? triesLeft)
        {
            return ObjMng_TSE_Epson.Instance.UnblockUser(user, currentPUK, newPIN, out errorMessage, out triesLeft);
        }

        public bool UninitializeTSE()
        {
            return ObjMng_TSE_Epson.Instance.Uninitialize();
        }
    }
}
