using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static GalbeVan.DSFinV_K.TSE.EpsonTSEValues;
using static GalbeVan.DSFinV_K.TSE.TSE_Base;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Verbindung zur Epson-TSE im Drucker über das Netzwerk: je Befehl eine JSON-Zeile
    /// {"function", "input"}, je Antwort eine JSON-Zeile {"result", "function", "output"}.
    /// Der Drucker verlangt die Anmeldung des Hosts mit dem geheimen Schlüssel.
    /// </summary>
    /// <remarks>
    /// Class is singleton.
    /// </remarks>
    public class TSE_Epson_Socket
    {
        private static TSE_Epson_Socket s_Instance;
        /// <summary>
        /// Serializes connection changes and request/answer pairs. A request carries only function
        /// and input, no id, so a second thread writing between another thread's WriteLine and
        /// ReadLine would receive that thread's answer.
        /// </summary>
        private readonly object m_Lock = new object();
        private TcpClient m_Client;
        private StreamReader m_Reader;
        private StreamWriter m_Writer;
        /// <summary>
        /// Survives Disconnect; only UninitializeTSE clears it. Execute reconnects to this address
        /// after a lost connection.
        /// </summary>
        private string m_Address;
        private int m_Port;
        private string m_SecretKey;
        /// <summary>
        /// Cache for GetStorageInfo. Disconnect drops it, so it never outlives the connection it
        /// was read over.
        /// </summary>
        private JSONGetStorageInfoData m_StorageInfo;

        private TSE_Epson_Socket()
        { }

        public static TSE_Epson_Socket Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new TSE_Epson_Socket();
                }

                return s_Instance;
            }
        }

        /// <summary>
        /// Port der TSE im Drucker.
        /// </summary>
        public static int Port { get; set; } = 8009;

        #region Connection

        private bool Connect(string address)
        {
            lock (m_Lock)
            {
                // The connection is reused only when both the address and the static Port match.
                // Changing Port forces a new connection on the next call.
                if (m_Client != null && m_Address == address && m_Port == Port)
                {
                    return true;
                }

                // This also drops the cached storage info. m_Address keeps its old value until the
                // new connection succeeds.
                Disconnect();
                try
                {
                    m_Client = new TcpClient();
                    m_Client.Connect(address, Port);
                    // UTF8Encoding(false) writes no byte-order mark, so the first line the printer
                    // receives starts directly with the JSON.
                    m_Reader = new StreamReader(m_Client.GetStream(), new UTF8Encoding(false));
                    // AutoFlush sends each WriteLine at once. Without it, ReadLine in Send would
                    // wait for an answer to a command still sitting in the buffer.
                    m_Writer = new StreamWriter(m_Client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
                    m_Address = address;
                    m_Port = Port;
                    return true;
                }
                catch (Exception exception)
                {
                    Logwriter.WriteLog(exception.Message, "TSE_Epson_Socket.Connect");
                    Disconnect();
                    return false;
                }
            }
        }

        /// <summary>
        /// The shown callers all hold m_Lock when calling this. m_Address and m_Port are left in
        /// place.
        /// </summary>
        private void Disconnect()
        {
            m_Reader?.Dispose();
            m_Writer?.Dispose();
            m_Client?.Dispose();
            m_Client = null;
            m_Reader = null;
            m_Writer = null;
            m_StorageInfo = null;
        }

        /// <summary>
        /// Sendet einen Befehl; null, wenn keine Antwort kam.
        /// </summary>
        private T Send<T>(string function, object input) where T : JSONResultData
        {
            lock (m_Lock)
            {
                if (m_Writer == null)
                {
                    return null;
                }

                try
                {
                    // A null input is sent as {}, so "input" is always an object. For example,
                    // Send("RunTSESelfTest", null) writes
                    // {"function":"RunTSESelfTest","input":{}}.
                    m_Writer.WriteLine(JsonConvert.SerializeObject(new { function, input = input ?? new object() }));
                    string line = m_Reader.ReadLine();
                    // Null when the stream ended before a line arrived. A line that does not
                    // deserialize to T throws and lands in the catch.
                    return line == null ? null : JsonConvert.DeserializeObject<T>(line);
                }
                catch (Exception exception)
                {
                    Logwriter.WriteLog(exception.Message, "TSE_Epson_Socket.Send");
                    // Any failure, a malformed answer included, drops the connection. The address
                    // is kept so Execute can reconnect to it.
                    string address = m_Address;
                    Disconnect();
                    m_Address = address;
                    return null;
                }
            }
        }

        /// <summary>
        /// Sendet einen Befehl. Ist der Host nicht (mehr) angemeldet oder die Verbindung verloren,
        /// wird beim ersten Versuch neu verbunden, der Host angemeldet und der Befehl wiederholt.
        /// </summary>
        private T Execute<T>(string function, object input, bool isRetry) where T : JSONResultData
        {
            T result = Send<T>(function, input);
            // Retries at most once, because the repeat passes isRetry true. It triggers on a
            // missing answer or on host authentication failure. A caller passing isRetry true gets
            // no reconnect at all.
            if (!isRetry && (result == null || result.ResultAsEnum == TSE_Epson.EpsonTSEResultEnum.OTHER_ERROR_HOST_AUTHENTICATION_FAILED))
            {
                // While the connection is still open, Connect returns at once, so after a host
                // authentication failure only the host login is repeated. A null m_Address, as
                // after UninitializeTSE, disables this path. AuthenticateHost uses Send directly
                // and cannot recurse into Execute.
                if (m_Address != null && Connect(m_Address) && AuthenticateHost(true, out _))
                {
                    // The command is sent a second time. If the first one reached the printer and
                    // only its answer was lost, the printer receives it twice.
                    return Execute<T>(function, input, true);
                }
            }

            return result;
        }

        private TSEErrorEnum Execute(string function, object input, bool isRetry, out string error)
        {
            JSONResultData result = Execute<JSONResultData>(function, input, isRetry);
            return ToError(result, out error);
        }

        /// <summary>
        /// No answer maps to UnknownError with a fixed text. Otherwise error holds result.Result,
        /// or null on success.
        /// </summary>
        private static TSEErrorEnum ToError(JSONResultData result, out string error)
        {
            if (result == null)
            {
                error = "No answer received.";
                return TSEErrorEnum.UnknownError;
            }

            error = result.ResultAsEnum == TSE_Epson.EpsonTSEResultEnum.EXECUTION_OK ? null : result.Result;
            return TSE_Epson.ConvertError(result.ResultAsEnum);
        }

        private static string UserId(EpsonTSE_UserEnum user)
        {
            switch (user)
            {
                case EpsonTSE_UserEnum.Admin:
                    return "Administrator";
                case EpsonTSE_UserEnum.TimeAdmin:
                    return "TimeAdministrator";
                default:
                    return "Unauthenticated";
            }
        }

        /// <summary>
        /// Verbleibende Versuche nach einer falschen PIN/PUK.
        /// </summary>
        private static int? RemainingRetries(JSONResultData result)
        {
            // Null when there is no answer, no output or no remainingRetries field.
            return result?.RawOutput?["remainingRetries"]?.Value<int?>();
        }

        #endregion

        #region Device

        public JSONGetStorageInfoData GetInfoWithConnect(string ip)
        {
            if (!Connect(ip))
            {
                return null;
            }

            return GetStorageInfo(true);
        }

        private JSONGetStorageInfoData GetStorageInfo(bool readNew)
        {
            // Uses Send, not Execute, so it neither reconnects nor logs the host in again. A
            // failed fresh read returns null but keeps the previous cache for later calls with
            // readNew false.
            if (readNew || m_StorageInfo == null)
            {
                JSONGetStorageInfoData info = Send<JSONGetStorageInfoData>("GetStorageInfo", null);
                if (info != null)
                {
                    m_StorageInfo = info;
                }

                return info;
            }

            return m_StorageInfo;
        }

        private JSONGetStorageInfoData.TSEInformationData Information(bool readNew)
        {
            return GetStorageInfo(readNew)?.Output?.TSEInformation;
        }

        public TSEErrorEnum Initialize(string ip, out bool cardNeedsRemount, out string error)
        {
            cardNeedsRemount = false;
            if (!Connect(ip))
            {
                error = "No connection to the printer " + ip + ".";
                return TSEErrorEnum.IO;
            }

            return ToError(GetStorageInfo(true), out error);
        }

        public bool UninitializeTSE()
        {
            lock (m_Lock)
            {
                Disconnect();
                // Clearing the address stops Execute from reconnecting until the next Connect.
                m_Address = null;
                return true;
            }
        }

        public bool? IsInitialized()
        {
            JSONGetStorageInfoData.TSEInformationData information = Information(true);
            if (information == null)
            {
                return null;
            }

            // Exact, case-sensitive match. Any other state string gives false; no answer gives
            // null.
            return information.TSEInitializationState == "INITIALIZED";
        }

        public TSEErrorEnum Setup(string adminPuk, string adminPin, string timeAdminPin, bool isRetry, out string error)
        {
            return Execute("SetUp", new { puk = adminPuk, adminPin, timeAdminPin }, isRetry, out error);
        }

        public bool SetUpForPrinter()
        {
            return Execute("SetUpForPrinter", null, false, out _) == TSEErrorEnum.NoError;
        }

        public bool FactoryReset()
        {
            return Execute("FactoryReset", null, false, out _) == TSEErrorEnum.NoError;
        }

        public bool AuthenticateHost(bool isRetry, out string error)
        {
            return ToError(Send<JSONResultData>("AuthenticateHost", new { secretKey = m_SecretKey }), out error) == TSEErrorEnum.NoError;
        }

        public bool DeauthenticateHost(bool isRetry, out string error)
        {
            return ToError(Send<JSONResultData>("DeauthenticateHost", null), out error) == TSEErrorEnum.NoError;
        }

        public bool RegisterSecretKey(string secretKey, bool isRetry, out string error)
        {
            bool registered = Execute("RegisterSecretKey", new { secretKey }, isRetry, out error) == TSEErrorEnum.NoError;
            if (registered)
            {
                m_SecretKey = secretKey;
            }

            return registered;
        }

        #endregion

        #region Users

        public TSEErrorEnum LoginUser(EpsonTSE_UserEnum user, string cashRegisterID, string pin, string secretKey, out string errorMessage, out bool pinWrong, out int? pinTriesLeft)
        {
            if (!string.IsNullOrEmpty(secretKey))
            {
                // An empty key keeps the previous one. The key is set before the call so a host
                // login inside Execute already uses it.
                m_SecretKey = secretKey;
            }

            JSONResultData result = Execute<JSONResultData>("AuthenticateUser", new { userId = UserId(user), pin, clientId = cashRegisterID }, false);
            TSEErrorEnum error = ToError(result, out errorMessage);
            // Only AuthenticationFailed counts as a wrong PIN. A blocked PIN shows only in the
            // returned error.
            pinWrong = error == TSEErrorEnum.AuthenticationFailed;
            pinTriesLeft = RemainingRetries(result);
            return error;
        }

        public bool LogoutUser(EpsonTSE_UserEnum user, string cashRegisterID, out string errorMessage)
        {
            return Execute("LogOut", new { userId = UserId(user), clientId = cashRegisterID }, false, out errorMessage) == TSEErrorEnum.NoError;
        }

        public TSEErrorEnum ChangeUserPIN(EpsonTSE_UserEnum user, string cashRegisterID, string oldPin, string newPin, out string errorMessage, out int? pinTriesLeft)
        {
            JSONResultData result = Execute<JSONResultData>("ChangePin", new { userId = UserId(user), oldPin, newPin }, false);
            pinTriesLeft = RemainingRetries(result);
            return ToError(result, out errorMessage);
        }

        public TSEErrorEnum UnblockUser(EpsonTSE_UserEnum user, string puk, string newPin, bool isRetry, out string errorMessage, out int? triesLeft)
        {
            JSONResultData result = Execute<JSONResultData>("UnblockUser", new { userId = UserId(user), puk, newPin }, isRetry);
            triesLeft = RemainingRetries(result);
            return ToError(result, out errorMessage);
        }

        public TSEErrorEnum ChangePuk(string oldPuk, string newPuk, bool isRetry, out string errorMessage, out int? triesLeft)
        {
            JSONResultData result = Execute<JSONResultData>("ChangePuk", new { oldPuk, newPuk }, isRetry);
            triesLeft = RemainingRetries(result);
            return ToError(result, out errorMessage);
        }

        #endregion

        #region Commands

        public TSEErrorEnum SetTime(DateTime timestampUTC, string cashRegisterID, bool isRetry, out string error)
        {
            // SpecifyKind relabels the value without converting it, so a local time passed in is
            // sent as if it were UTC. ToUnixTimeSeconds drops fractions; 12.9 s after the epoch
            // becomes 12.
            return Execute("UpdateTime", new { newDateTime = new DateTimeOffset(DateTime.SpecifyKind(timestampUTC, DateTimeKind.Utc)).ToUnixTimeSeconds(), clientId = cashRegisterID }, isRetry, out error);
        }

        public TSEErrorEnum Selftest(bool isRetry, out string error)
        {
            return Execute("RunTSESelfTest", null, isRetry, out error);
        }

        public TSEErrorEnum RegisterClient(string cashRegisterID, bool isRetry, out string error)
        {
            return Execute("RegisterClient", new { clientId = cashRegisterID }, isRetry, out error);
        }

        #endregion

        #region Information

        public long? GetTimeUntilNextSelfTest(bool readNew)
        {
            return Information(readNew)?.TimeUntilNextSelfTest;
        }

        public long? GetCreatedSignaturesCount(bool readNew)
        {
            return Information(readNew)?.CreatedSignatures;
        }

        public long? GetMaxSignaturesCount(bool readNew)
        {
            return Information(readNew)?.MaxSignatures;
        }

        public string GetFormFactor()
        {
            return Information(false)?.FormFactor ?? string.Empty;
        }

        public string GetSerialNumber(bool readNew)
        {
            return Information(readNew)?.SerialNumber;
        }

        public string GetPublicKey(bool readNew)
        {
            return Information(readNew)?.TSEPublicKey;
        }

        public string GetAlgorithm(bool readNew)
        {
            return Information(readNew)?.SignatureAlgorithm;
        }

        public string GetLogTimeFormat(bool readNew)
        {
            return Information(readNew)?.LogTimeFormat;
        }

        public string GetLogMessageCertificate(bool readNew)
        {
            return Information(readNew)?.Certificate;
        }

        #endregion

        #region Transactions

        public JSONResultData_StartTransaction StartTransaction(string cashRegisterID, string processData, string processType)
        {
            return Execute<JSONResultData_StartTransaction>("StartTransaction", new { clientId = cashRegisterID, processData = processData ?? string.Empty, processType }, false);
        }

        public StartTransactionResult_Epson ConvertStartTransactionResult(JSONResultData_StartTransaction result, string publicKey)
        {
            var output = new StartTransactionResult_Epson
            {
                Result = ToError(result, out _),
                PublicKeyB64 = publicKey,
            };
            JSONResultData_StartTransaction.TransactionOutput data = result?.Output;
            // The fields stay at their defaults unless the result is NoError with output.
            // Convert.FromBase64String throws on null or invalid Base64, and nothing here catches
            // that.
            if (output.Result == TSEErrorEnum.NoError && data != null)
            {
                output.LogTime = DateTimeOffset.FromUnixTimeSeconds(data.LogTime).UtcDateTime;
                output.SerialNumber = Convert.FromBase64String(data.SerialNumber);
                output.SignatureCounter = data.SignatureCounter;
                output.SignatureValue = Convert.FromBase64String(data.Signature);
                output.TransactionNumber = data.TransactionNumber;
            }

            return output;
        }

        public JSONResultData_FinishTransaction FinishTransaction(string cashRegisterID, long transactionNumber, string processData, string processType)
        {
            return Execute<JSONResultData_FinishTransaction>("FinishTransaction", new { clientId = cashRegisterID, transactionNumber, processData = processData ?? string.Empty, processType }, false);
        }

        public FinishTransactionResult_Epson ConvertFinishTransactionResult(JSONResultData_FinishTransaction result, string cashRegisterID, string processData, TSETransactionProcessTypeEnum processType)
        {
            var output = new FinishTransactionResult_Epson
            {
                Result = ToError(result, out _),
                CashRegisterID = cashRegisterID,
                ProcessData = processData,
                ProcessType = processType,
            };
            JSONResultData_FinishTransaction.TransactionOutput data = result?.Output;
            if (output.Result == TSEErrorEnum.NoError && data != null)
            {
                output.LogTime = DateTimeOffset.FromUnixTimeSeconds(data.LogTime).UtcDateTime;
                output.SignatureCounter = data.SignatureCounter;
                output.SignatureValue = Convert.FromBase64String(data.Signature);
            }

            return output;
        }

        public JSONResultData_GetStartedTransactionsList GetStartedTransactionsList()
        {
            return Execute<JSONResultData_GetStartedTransactionsList>("GetStartedTransactionList", null, false);
        }

        public EpsonTSE_ExportResult GetExportDataForTime(DateTime fromUTC, DateTime toUTC)
        {
            JSONResultData result = Execute<JSONResultData>("Export", new
            {
                startDate = new DateTimeOffset(DateTime.SpecifyKind(fromUTC, DateTimeKind.Utc)).ToUnixTimeSeconds(),
                endDate = new DateTimeOffset(DateTime.SpecifyKind(toUTC, DateTimeKind.Utc)).ToUnixTimeSeconds(),
            }, false);
            TSEErrorEnum error = ToError(result, out string errorMessage);
            // Null when there is no answer or no exportData field. Success follows only the
            // result, so a successful export can still carry null data.
            string data = result?.RawOutput?["exportData"]?.Value<string>();
            return new EpsonTSE_ExportResult
            {
                ExportData = data == null ? null : Convert.FromBase64String(data),
                Success = error == TSEErrorEnum.NoError,
                FirstError = errorMessage,
            };
        }

        #endregion
    }
}
