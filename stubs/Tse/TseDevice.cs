// Emulated TSE signing device (the hardware behind the wormapi and the Epson TSE SDK stand-ins).
// Its state lives in a folder (the mount point): users with PINs and tries left, a PUK, registered
// clients, the clock, transaction and signature counters, the signing key created at setup (ECDSA
// P-256, signatures "plain" r||s over each log message) and the log messages, which are exported
// as a TAR archive.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json;

namespace Stubs.Tse
{
    /// <summary>A response to a transaction command.</summary>
    public sealed class TseTransactionResponse
    {
        public long TransactionNumber { get; set; }
        public long SignatureCounter { get; set; }
        public long LogTime { get; set; }
        public byte[] SerialNumber { get; set; }
        public byte[] Signature { get; set; }
    }

    /// <summary>One log message of the device.</summary>
    public sealed class TseLogEntry
    {
        public const int TypeTransaction = 0;
        public const int TypeSystem = 1;

        public long SignatureCounter { get; set; }
        public int Type { get; set; }
        public long LogTime { get; set; }
        public string ClientId { get; set; }
        public long TransactionNumber { get; set; }
        public string FileName { get; set; }
        public byte[] ProcessData { get; set; }
        /// <summary>The signed data followed by the 64-byte signature.</summary>
        public byte[] LogMessage { get; set; }
    }

    public sealed class TseDevice
    {
        public const string SignatureAlgorithm = "ecdsa-plain-SHA256";
        public const string LogTimeFormat = "unixTime";
        public const string FormFactor = "emulated";
        public const int UserUnauthenticated = 0;
        public const int UserAdmin = 1;
        public const int UserTimeAdmin = 2;
        public const int PinTries = 3;
        public const int PukTries = 10;
        public const long MaxSignatures = 20000000;
        public const long MaxRegisteredClients = 100;
        public const long MaxStartedTransactions = 512;
        public const long SelfTestInterval = 25 * 3600;
        public const long MaxTimeSynchronizationDelay = 1800;
        private const int SignatureLength = 64;

        private static readonly Dictionary<string, TseDevice> s_Devices = new Dictionary<string, TseDevice>();
        private readonly object m_Lock = new object();
        private State m_State;
        private bool m_AdminLoggedIn;
        private bool m_TimeAdminLoggedIn;

        private TseDevice(string folder)
        {
            Folder = folder;
            Load();
        }

        public string Folder { get; }

        /// <summary>The default folder of the device (backend without mount point).</summary>
        public static string DefaultFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TSE");

        /// <summary>The device in the folder; a missing folder is a missing card.</summary>
        public static TseDevice Open(string folder, bool create = false)
        {
            string full = Path.GetFullPath(folder);
            if (create)
            {
                Directory.CreateDirectory(full);
            }

            if (!Directory.Exists(full))
            {
                throw new TseDeviceException(TseErrors.NoWormCard, "No TSE found at " + full);
            }

            lock (s_Devices)
            {
                if (!s_Devices.TryGetValue(full, out TseDevice device))
                {
                    s_Devices[full] = device = new TseDevice(full);
                }

                return device;
            }
        }

        #region State

        private sealed class State
        {
            public string Serial { get; set; }
            public bool Initialized { get; set; }
            public bool Decommissioned { get; set; }
            public string PrivateKey { get; set; }
            public string Certificate { get; set; }
            public string AdminPin { get; set; }
            public string TimeAdminPin { get; set; }
            public string Puk { get; set; }
            public int AdminPinTries { get; set; } = PinTries;
            public int TimeAdminPinTries { get; set; } = PinTries;
            public int PukTriesLeft { get; set; } = PukTries;
            public bool ChangedAdminPin { get; set; }
            public bool ChangedTimeAdminPin { get; set; }
            public bool ChangedPuk { get; set; }
            public List<string> Clients { get; set; } = new List<string>();
            public bool TimeSet { get; set; }
            public long TimeOffset { get; set; }
            public long LastSelfTest { get; set; }
            public long SignatureCounter { get; set; }
            public long TransactionCounter { get; set; }
            public Dictionary<long, string> OpenTransactions { get; set; } = new Dictionary<long, string>();
            public bool CtssActive { get; set; } = true;
            public bool ExportIfCspTestFails { get; set; }
        }

        private string StateFile => Path.Combine(Folder, "tse-state.json");

        private string LogFolder => Path.Combine(Folder, "tse-log");

        private void Load()
        {
            if (File.Exists(StateFile))
            {
                m_State = JsonSerializer.Deserialize<State>(File.ReadAllText(StateFile));
            }
            else
            {
                // The serial is 32 random bytes drawn before any key exists and kept through
                // FactoryReset. A real TSE's serial number is the SHA-256 hash of its signing
                // public key, so here the serial and the key are not tied together.
                m_State = new State { Serial = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)) };
                Save();
            }
        }

        private void Save()
        {
            File.WriteAllText(StateFile, JsonSerializer.Serialize(m_State));
        }

        private static string Hash(byte[] secret)
        {
            return Convert.ToBase64String(SHA256.HashData(secret ?? Array.Empty<byte>()));
        }

        private void RequireInitialized()
        {
            if (m_State.Decommissioned)
            {
                throw new TseDeviceException(TseErrors.TseDecommissioned, "TSE decommissioned");
            }

            if (!m_State.Initialized)
            {
                throw new TseDeviceException(TseErrors.TseNotInitialized, "TSE not initialized");
            }
        }

        private void RequireAdmin()
        {
            RequireInitialized();
            if (!m_AdminLoggedIn)
            {
                throw new TseDeviceException(TseErrors.NotAuthorized, "Admin not logged in");
            }
        }

        #endregion

        #region Information

        public bool IsInitialized { get { lock (m_Lock) { return m_State.Initialized && !m_State.Decommissioned; } } }
        public bool IsDecommissioned { get { lock (m_Lock) { return m_State.Decommissioned; } } }
        public byte[] SerialNumber { get { lock (m_Lock) { return Convert.FromBase64String(m_State.Serial); } } }

        /// <summary>The public key as uncompressed point (0x04 X Y); empty before setup.</summary>
        public byte[] PublicKey
        {
            get
            {
                lock (m_Lock)
                {
                    if (m_State.PrivateKey == null)
                    {
                        return Array.Empty<byte>();
                    }

                    using ECDsa key = LoadKey();
                    ECParameters parameters = key.ExportParameters(false);
                    return new byte[] { 4 }.Concat(parameters.Q.X).Concat(parameters.Q.Y).ToArray();
                }
            }
        }

        /// <summary>The certificate of the signing key (DER); empty before setup.</summary>
        public byte[] Certificate { get { lock (m_Lock) { return m_State.Certificate == null ? Array.Empty<byte>() : Convert.FromBase64String(m_State.Certificate); } } }

        public long CreatedSignatures { get { lock (m_Lock) { return m_State.SignatureCounter; } } }
        public long RegisteredClients { get { lock (m_Lock) { return m_State.Clients.Count; } } }
        public long StartedTransactions { get { lock (m_Lock) { return m_State.OpenTransactions.Count; } } }
        public bool HasValidTime { get { lock (m_Lock) { return m_State.TimeSet; } } }
        public bool HasPassedSelfTest { get { lock (m_Lock) { return m_State.LastSelfTest != 0; } } }
        public bool HasChangedAdminPin { get { lock (m_Lock) { return m_State.ChangedAdminPin; } } }
        public bool HasChangedTimeAdminPin { get { lock (m_Lock) { return m_State.ChangedTimeAdminPin; } } }
        public bool HasChangedPuk { get { lock (m_Lock) { return m_State.ChangedPuk; } } }
        public bool IsCtssActive { get { lock (m_Lock) { return m_State.CtssActive; } } }
        public bool IsExportEnabledIfCspTestFails { get { lock (m_Lock) { return m_State.ExportIfCspTestFails; } } }

        /// <summary>Seconds until the next self test is due (0 = due now).</summary>
        public long TimeUntilNextSelfTest
        {
            get
            {
                lock (m_Lock)
                {
                    long since = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - m_State.LastSelfTest;
                    return m_State.LastSelfTest == 0 ? 0 : Math.Max(0, SelfTestInterval - since);
                }
            }
        }

        /// <summary>Bytes the device holds.</summary>
        public long Size => Directory.Exists(LogFolder) ? new DirectoryInfo(LogFolder).GetFiles().Sum(f => f.Length) : 0;

        /// <summary>
        /// Capacity is a fixed 8 GiB, whatever disk holds the folder, whereas a real device reports
        /// the size of its own storage.
        /// </summary>
        public long Capacity => 8L * 1024 * 1024 * 1024;

        public DateTime CertificateExpiration
        {
            get
            {
                byte[] der = Certificate;
                return der.Length == 0 ? DateTime.MinValue : X509CertificateLoader.LoadCertificate(der).NotAfter.ToUniversalTime();
            }
        }

        /// <summary>The device clock in Unix seconds.</summary>
        public long Now { get { lock (m_Lock) { return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + m_State.TimeOffset; } } }

        public string[] ListClients() { lock (m_Lock) { return m_State.Clients.ToArray(); } }

        #endregion

        #region Setup and users

        public void Setup(byte[] credentialSeed, byte[] puk, byte[] adminPin, byte[] timeAdminPin, string clientId)
        {
            lock (m_Lock)
            {
                if (m_State.Decommissioned)
                {
                    throw new TseDeviceException(TseErrors.TseDecommissioned, "TSE decommissioned");
                }

                if (m_State.Initialized)
                {
                    throw new TseDeviceException(TseErrors.TseAlreadyInitialized, "TSE already initialized");
                }

                if (puk == null || puk.Length == 0 || adminPin == null || adminPin.Length == 0 || timeAdminPin == null || timeAdminPin.Length == 0)
                {
                    throw new TseDeviceException(TseErrors.InvalidParameter, "Missing credentials");
                }

                using (ECDsa key = ECDsa.Create(ECCurve.NamedCurves.nistP256))
                {
                    m_State.PrivateKey = Convert.ToBase64String(key.ExportPkcs8PrivateKey());
                    var request = new CertificateRequest("CN=TSE " + Convert.ToHexString(SerialNumber).Substring(0, 16), key, HashAlgorithmName.SHA256);
                    DateTimeOffset now = DateTimeOffset.UtcNow;
                    using X509Certificate2 certificate = request.CreateSelfSigned(now.AddMinutes(-1), now.AddYears(5));
                    m_State.Certificate = Convert.ToBase64String(certificate.Export(X509ContentType.Cert));
                }

                m_State.Puk = Hash(puk);
                m_State.AdminPin = Hash(adminPin);
                m_State.TimeAdminPin = Hash(timeAdminPin);
                m_State.AdminPinTries = PinTries;
                m_State.TimeAdminPinTries = PinTries;
                m_State.PukTriesLeft = PukTries;
                m_State.Clients = string.IsNullOrEmpty(clientId) ? new List<string>() : new List<string> { clientId };
                m_State.Initialized = true;
                Save();
                LogSystem("Initialize", clientId);
            }
        }

        private string PinOf(int user)
        {
            switch (user)
            {
                case UserAdmin: return m_State.AdminPin;
                case UserTimeAdmin: return m_State.TimeAdminPin;
                default: throw new TseDeviceException(TseErrors.InvalidParameter, "Unknown user " + user);
            }
        }

        private int TriesOf(int user)
        {
            return user == UserAdmin ? m_State.AdminPinTries : m_State.TimeAdminPinTries;
        }

        private void SetTries(int user, int tries)
        {
            if (user == UserAdmin)
            {
                m_State.AdminPinTries = tries;
            }
            else
            {
                m_State.TimeAdminPinTries = tries;
            }
        }

        /// <summary>Checks the user's PIN: a wrong one costs a try; none left blocks the PIN.</summary>
        private void CheckPin(int user, byte[] pin)
        {
            string stored = PinOf(user);
            if (TriesOf(user) <= 0)
            {
                throw new TseDeviceException(TseErrors.AuthenticationPinBlocked, "PIN blocked");
            }

            if (Hash(pin) != stored)
            {
                SetTries(user, TriesOf(user) - 1);
                Save();
                throw new TseDeviceException(TseErrors.AuthenticationFailed, "Authentication failed") { RemainingRetries = TriesOf(user) };
            }

            SetTries(user, PinTries);
        }

        private void CheckPuk(byte[] puk)
        {
            if (m_State.PukTriesLeft <= 0)
            {
                throw new TseDeviceException(TseErrors.AuthenticationPinBlocked, "PUK blocked");
            }

            if (Hash(puk) != m_State.Puk)
            {
                m_State.PukTriesLeft--;
                Save();
                throw new TseDeviceException(TseErrors.AuthenticationFailed, "Authentication failed") { RemainingRetries = m_State.PukTriesLeft };
            }

            m_State.PukTriesLeft = PukTries;
        }

        public void Login(int user, byte[] pin)
        {
            lock (m_Lock)
            {
                RequireInitialized();
                CheckPin(user, pin);
                if (user == UserAdmin)
                {
                    m_AdminLoggedIn = true;
                }
                else
                {
                    m_TimeAdminLoggedIn = true;
                }

                Save();
                LogSystem("AuthenticateUser", user == UserAdmin ? "Admin" : "TimeAdmin");
            }
        }

        public void Logout(int user)
        {
            lock (m_Lock)
            {
                RequireInitialized();
                bool loggedIn = user == UserAdmin ? m_AdminLoggedIn : user == UserTimeAdmin && m_TimeAdminLoggedIn;
                if (!loggedIn)
                {
                    throw new TseDeviceException(TseErrors.AuthenticationUserNotLoggedIn, "User not logged in");
                }

                if (user == UserAdmin)
                {
                    m_AdminLoggedIn = false;
                }
                else
                {
                    m_TimeAdminLoggedIn = false;
                }

                LogSystem("LogOut", user == UserAdmin ? "Admin" : "TimeAdmin");
            }
        }

        public void ChangePin(int user, byte[] oldPin, byte[] newPin)
        {
            lock (m_Lock)
            {
                RequireInitialized();
                CheckPin(user, oldPin);
                if (user == UserAdmin)
                {
                    m_State.AdminPin = Hash(newPin);
                    m_State.ChangedAdminPin = true;
                }
                else
                {
                    m_State.TimeAdminPin = Hash(newPin);
                    m_State.ChangedTimeAdminPin = true;
                }

                Save();
                LogSystem("ChangePin", user == UserAdmin ? "Admin" : "TimeAdmin");
            }
        }

        public void Unblock(int user, byte[] puk, byte[] newPin)
        {
            lock (m_Lock)
            {
                RequireInitialized();
                PinOf(user);
                CheckPuk(puk);
                if (user == UserAdmin)
                {
                    m_State.AdminPin = Hash(newPin);
                }
                else
                {
                    m_State.TimeAdminPin = Hash(newPin);
                }

                SetTries(user, PinTries);
                Save();
                LogSystem("UnblockUser", user == UserAdmin ? "Admin" : "TimeAdmin");
            }
        }

        public void ChangePuk(byte[] oldPuk, byte[] newPuk)
        {
            lock (m_Lock)
            {
                RequireInitialized();
                CheckPuk(oldPuk);
                m_State.Puk = Hash(newPuk);
                m_State.ChangedPuk = true;
                Save();
                LogSystem("ChangePuk", null);
            }
        }

        #endregion

        #region Commands

        /// <summary>Sets the clock (Unix seconds); needs the admin or the time admin.</summary>
        public void UpdateTime(long unixSeconds)
        {
            lock (m_Lock)
            {
                RequireInitialized();
                if (!m_AdminLoggedIn && !m_TimeAdminLoggedIn)
                {
                    throw new TseDeviceException(TseErrors.NotAuthorized, "Time admin not logged in");
                }

                m_State.TimeOffset = unixSeconds - DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                m_State.TimeSet = true;
                Save();
                LogSystem("UpdateTime", unixSeconds.ToString(CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Checks the key by signing and verifying; the result counts for the next 25 hours.</summary>
        public void RunSelfTest(string clientId)
        {
            lock (m_Lock)
            {
                RequireInitialized();
                using (ECDsa key = LoadKey())
                {
                    byte[] probe = RandomNumberGenerator.GetBytes(32);
                    if (!key.VerifyData(probe, key.SignData(probe, HashAlgorithmName.SHA256), HashAlgorithmName.SHA256))
                    {
                        throw new TseDeviceException(0x1310, "Self test failed");
                    }
                }

                m_State.LastSelfTest = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                Save();
                LogSystem("SelfTest", clientId);
            }
        }

        public void RegisterClient(string clientId)
        {
            lock (m_Lock)
            {
                RequireAdmin();
                if (string.IsNullOrEmpty(clientId))
                {
                    throw new TseDeviceException(TseErrors.InvalidParameter, "Client ID missing");
                }

                if (!m_State.Clients.Contains(clientId))
                {
                    if (m_State.Clients.Count >= MaxRegisteredClients)
                    {
                        throw new TseDeviceException(TseErrors.MaxRegisteredClientsReached, "Too many clients");
                    }

                    m_State.Clients.Add(clientId);
                    Save();
                }

                LogSystem("RegisterClient", clientId);
            }
        }

        public void DeregisterClient(string clientId)
        {
            lock (m_Lock)
            {
                RequireAdmin();
                if (!m_State.Clients.Contains(clientId))
                {
                    throw new TseDeviceException(TseErrors.ClientNotRegistered, "Client not registered");
                }

                if (m_State.OpenTransactions.ContainsValue(clientId))
                {
                    throw new TseDeviceException(TseErrors.ClientHasUnfinishedTransactions, "Client has unfinished transactions");
                }

                m_State.Clients.Remove(clientId);
                Save();
                LogSystem("DeregisterClient", clientId);
            }
        }

        public void SetCtss(bool active)
        {
            lock (m_Lock)
            {
                RequireAdmin();
                m_State.CtssActive = active;
                Save();
            }
        }

        public void SetExportIfCspTestFails(bool enabled)
        {
            lock (m_Lock)
            {
                RequireAdmin();
                m_State.ExportIfCspTestFails = enabled;
                Save();
            }
        }

        public void Decommission()
        {
            lock (m_Lock)
            {
                RequireAdmin();
                LogSystem("Decommission", null);
                m_State.Decommissioned = true;
                Save();
            }
        }

        /// <summary>Back to the state of a new device: no setup, no key, no log (the serial stays).</summary>
        public void FactoryReset()
        {
            lock (m_Lock)
            {
                string serial = m_State.Serial;
                if (Directory.Exists(LogFolder))
                {
                    Directory.Delete(LogFolder, true);
                }

                m_State = new State { Serial = serial };
                m_AdminLoggedIn = false;
                m_TimeAdminLoggedIn = false;
                Save();
            }
        }

        /// <summary>Deletes the log messages (after they were exported); needs the admin.</summary>
        public void DeleteStoredData()
        {
            lock (m_Lock)
            {
                RequireAdmin();
                if (m_State.OpenTransactions.Count > 0)
                {
                    throw new TseDeviceException(TseErrors.TseHasUnfinishedTransactions, "TSE has unfinished transactions");
                }

                if (Directory.Exists(LogFolder))
                {
                    Directory.Delete(LogFolder, true);
                }
            }
        }

        #endregion

        #region Transactions

        private void RequireClient(string clientId)
        {
            RequireInitialized();
            if (!m_State.Clients.Contains(clientId ?? string.Empty))
            {
                throw new TseDeviceException(TseErrors.ClientNotRegistered, "Client not registered");
            }

            if (!m_State.TimeSet)
            {
                throw new TseDeviceException(TseErrors.NoTimeSet, "No time set");
            }
        }

        public TseTransactionResponse StartTransaction(string clientId, byte[] processData, string processType)
        {
            lock (m_Lock)
            {
                RequireClient(clientId);
                if (m_State.OpenTransactions.Count >= MaxStartedTransactions)
                {
                    throw new TseDeviceException(TseErrors.MaxParallelTransactions, "Too many open transactions");
                }

                long number = ++m_State.TransactionCounter;
                m_State.OpenTransactions[number] = clientId;
                return LogTransaction("Start", clientId, number, processData, processType);
            }
        }

        public TseTransactionResponse UpdateTransaction(string clientId, long transactionNumber, byte[] processData, string processType)
        {
            lock (m_Lock)
            {
                RequireOpen(clientId, transactionNumber);
                return LogTransaction("Update", clientId, transactionNumber, processData, processType);
            }
        }

        public TseTransactionResponse FinishTransaction(string clientId, long transactionNumber, byte[] processData, string processType)
        {
            lock (m_Lock)
            {
                RequireOpen(clientId, transactionNumber);
                m_State.OpenTransactions.Remove(transactionNumber);
                return LogTransaction("Finish", clientId, transactionNumber, processData, processType);
            }
        }

        private void RequireOpen(string clientId, long transactionNumber)
        {
            RequireClient(clientId);
            if (!m_State.OpenTransactions.TryGetValue(transactionNumber, out string owner) || owner != clientId)
            {
                throw new TseDeviceException(TseErrors.TransactionNotStarted, "Transaction not started");
            }
        }

        /// <summary>Numbers of the open transactions (of one client, or all).</summary>
        public long[] ListStartedTransactions(string clientId = null)
        {
            lock (m_Lock)
            {
                RequireInitialized();
                return m_State.OpenTransactions.Where(t => clientId == null || t.Value == clientId).Select(t => t.Key).OrderBy(n => n).ToArray();
            }
        }

        /// <summary>The response of the client's (or the device's) last transaction command.</summary>
        public TseTransactionResponse LastResponse(string clientId = null)
        {
            lock (m_Lock)
            {
                RequireInitialized();
                TseLogEntry entry = Entries().LastOrDefault(e => e.Type == TseLogEntry.TypeTransaction && (clientId == null || e.ClientId == clientId));
                if (entry == null)
                {
                    throw new TseDeviceException(TseErrors.NoLastTransaction, "No last transaction");
                }

                return new TseTransactionResponse
                {
                    TransactionNumber = entry.TransactionNumber,
                    SignatureCounter = entry.SignatureCounter,
                    LogTime = entry.LogTime,
                    SerialNumber = SerialNumber,
                    Signature = entry.LogMessage.Skip(entry.LogMessage.Length - SignatureLength).ToArray(),
                };
            }
        }

        private TseTransactionResponse LogTransaction(string operation, string clientId, long transactionNumber, byte[] processData, string processType)
        {
            processData ??= Array.Empty<byte>();
            long time = Now;
            string name = "Unixt_" + time + "_Sig-{0}_Log-Tra_No-" + transactionNumber + "_" + operation + "_Client-" + clientId + ".log";
            TseLogEntry entry = Sign(TseLogEntry.TypeTransaction, name, time, new[]
            {
                "operation=" + operation + "Transaction",
                "clientId=" + clientId,
                "transactionNumber=" + transactionNumber,
                "processType=" + processType,
                "processData=" + Convert.ToBase64String(processData),
            }, processData, clientId, transactionNumber);
            return new TseTransactionResponse
            {
                TransactionNumber = transactionNumber,
                SignatureCounter = entry.SignatureCounter,
                LogTime = time,
                SerialNumber = SerialNumber,
                Signature = entry.LogMessage.Skip(entry.LogMessage.Length - SignatureLength).ToArray(),
            };
        }

        #endregion

        #region Log messages

        private ECDsa LoadKey()
        {
            ECDsa key = ECDsa.Create();
            key.ImportPkcs8PrivateKey(Convert.FromBase64String(m_State.PrivateKey), out _);
            return key;
        }

        private void LogSystem(string operation, string detail)
        {
            if (!m_State.Initialized)
            {
                return;
            }

            long time = Now;
            Sign(TseLogEntry.TypeSystem, "Unixt_" + time + "_Sig-{0}_Log-Sys_" + operation + ".log", time, new[] { "operation=" + operation, "detail=" + detail }, Array.Empty<byte>(), null, 0);
        }

        /// <summary>Writes a signed log message; the signature counter rises by one.</summary>
        private TseLogEntry Sign(int type, string nameFormat, long time, string[] fields, byte[] processData, string clientId, long transactionNumber)
        {
            long counter = ++m_State.SignatureCounter;
            var text = new StringBuilder();
            // The signed log message is UTF-8 text of key=value lines ending in the signature
            // counter and log time. A real TSE signs ASN.1 DER-encoded log messages, so only this
            // stub's own readers, such as Entries, can parse these.
            text.Append("version=2\n");
            text.Append("serialNumber=").Append(m_State.Serial).Append('\n');
            text.Append("signatureAlgorithm=").Append(SignatureAlgorithm).Append('\n');
            foreach (string field in fields)
            {
                text.Append(field).Append('\n');
            }

            text.Append("signatureCounter=").Append(counter).Append('\n');
            text.Append("logTime=").Append(time).Append('\n');
            byte[] data = Encoding.UTF8.GetBytes(text.ToString());
            byte[] signature;
            using (ECDsa key = LoadKey())
            {
                signature = key.SignData(data, HashAlgorithmName.SHA256);
            }

            var entry = new TseLogEntry
            {
                SignatureCounter = counter,
                Type = type,
                LogTime = time,
                ClientId = clientId,
                TransactionNumber = transactionNumber,
                FileName = string.Format(CultureInfo.InvariantCulture, nameFormat, counter),
                ProcessData = processData,
                LogMessage = data.Concat(signature).ToArray(),
            };
            Directory.CreateDirectory(LogFolder);
            var meta = new Dictionary<string, string>
            {
                ["type"] = type.ToString(CultureInfo.InvariantCulture),
                ["client"] = clientId ?? string.Empty,
                ["tx"] = transactionNumber.ToString(CultureInfo.InvariantCulture),
                ["time"] = time.ToString(CultureInfo.InvariantCulture),
                ["name"] = entry.FileName,
            };
            File.WriteAllText(Path.Combine(LogFolder, counter.ToString("D12", CultureInfo.InvariantCulture) + ".json"), JsonSerializer.Serialize(meta));
            File.WriteAllBytes(Path.Combine(LogFolder, counter.ToString("D12", CultureInfo.InvariantCulture) + ".log"), entry.LogMessage);
            Save();
            return entry;
        }

        /// <summary>All log messages, by signature counter.</summary>
        public List<TseLogEntry> Entries()
        {
            lock (m_Lock)
            {
                var entries = new List<TseLogEntry>();
                if (!Directory.Exists(LogFolder))
                {
                    return entries;
                }

                foreach (string metaFile in Directory.GetFiles(LogFolder, "*.json").OrderBy(f => f, StringComparer.Ordinal))
                {
                    var meta = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(metaFile));
                    byte[] message = File.ReadAllBytes(Path.ChangeExtension(metaFile, ".log"));
                    string processData = Encoding.UTF8.GetString(message, 0, message.Length - SignatureLength).Split('\n').FirstOrDefault(l => l.StartsWith("processData="));
                    entries.Add(new TseLogEntry
                    {
                        SignatureCounter = long.Parse(Path.GetFileNameWithoutExtension(metaFile), CultureInfo.InvariantCulture),
                        Type = int.Parse(meta["type"], CultureInfo.InvariantCulture),
                        ClientId = meta["client"].Length == 0 ? null : meta["client"],
                        TransactionNumber = long.Parse(meta["tx"], CultureInfo.InvariantCulture),
                        LogTime = long.Parse(meta["time"], CultureInfo.InvariantCulture),
                        FileName = meta["name"],
                        ProcessData = processData == null ? Array.Empty<byte>() : Convert.FromBase64String(processData.Substring("processData=".Length)),
                        LogMessage = message,
                    });
                }

                return entries;
            }
        }

        #endregion

        #region Export

        /// <summary>A TAR archive of the chosen log messages and the certificate.</summary>
        public byte[] ExportTar(Func<TseLogEntry, bool> filter)
        {
            lock (m_Lock)
            {
                List<TseLogEntry> entries = Entries().Where(filter).ToList();
                return BuildTar(entries);
            }
        }

        public byte[] BuildTar(IEnumerable<TseLogEntry> entries)
        {
            using var tar = new MemoryStream();
            foreach (TseLogEntry entry in entries)
            {
                TarWriter.Add(tar, entry.FileName, entry.LogMessage, entry.LogTime);
            }

            byte[] certificate = Certificate;
            if (certificate.Length > 0)
            {
                TarWriter.Add(tar, Convert.ToHexString(SHA256.HashData(PublicKey)) + "_X509.cer", certificate, Now);
            }

            TarWriter.Finish(tar);
            return tar.ToArray();
        }

        /// <summary>Time range (Unix seconds, inclusive), optionally only one client's transactions.</summary>
        public byte[] ExportTarFilteredTime(long from, long to, string clientId)
        {
            return ExportTar(e => e.LogTime >= from && e.LogTime <= to && (string.IsNullOrEmpty(clientId) || e.ClientId == clientId));
        }

        /// <summary>Transaction number range (inclusive), optionally only one client's.</summary>
        public byte[] ExportTarFilteredTransaction(long from, long to, string clientId)
        {
            return ExportTar(e => e.Type == TseLogEntry.TypeTransaction && e.TransactionNumber >= from && e.TransactionNumber <= to && (string.IsNullOrEmpty(clientId) || e.ClientId == clientId));
        }

        /// <summary>
        /// The log messages after the state (16 bytes: last exported signature counter, little
        /// endian, then zeros; all zero = from the start), at most maxBytes of TAR (0 = all).
        /// </summary>
        public byte[] ExportTarIncremental(byte[] state, long maxBytes, out byte[] newState, out long firstSignatureCounter, out long lastSignatureCounter)
        {
            lock (m_Lock)
            {
                if (state == null || state.Length != 16)
                {
                    throw new TseDeviceException(TseErrors.IncrementalExportInvalidState, "Invalid export state");
                }

                long last = BitConverter.ToInt64(state, 0);
                var entries = Entries().Where(e => e.SignatureCounter > last).ToList();
                if (entries.Count == 0)
                {
                    throw new TseDeviceException(TseErrors.IncrementalExportNoData, "No new data");
                }

                if (maxBytes > 0)
                {
                    var taken = new List<TseLogEntry>();
                    foreach (TseLogEntry entry in entries)
                    {
                        if (BuildTar(taken.Concat(new[] { entry })).Length > maxBytes)
                        {
                            break;
                        }

                        taken.Add(entry);
                    }

                    if (taken.Count == 0)
                    {
                        throw new TseDeviceException(TseErrors.IncrementalExportLimitTooLow, "Limit too low");
                    }

                    entries = taken;
                }

                firstSignatureCounter = entries[0].SignatureCounter;
                lastSignatureCounter = entries[entries.Count - 1].SignatureCounter;
                newState = new byte[16];
                BitConverter.GetBytes(lastSignatureCounter).CopyTo(newState, 0);
                return BuildTar(entries);
            }
        }

        #endregion
    }

    /// <summary>Writes ustar archives.</summary>
    public static class TarWriter
    {
        public static void Add(Stream tar, string name, byte[] data, long mtime)
        {
            var header = new byte[512];
            void Put(int offset, int length, string value)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(value);
                Array.Copy(bytes, 0, header, offset, Math.Min(bytes.Length, length));
            }

            Put(0, 100, name);
            Put(100, 8, "0000644");
            Put(108, 8, "0000000");
            Put(116, 8, "0000000");
            Put(124, 12, Convert.ToString(data.Length, 8).PadLeft(11, '0'));
            Put(136, 12, Convert.ToString(mtime, 8).PadLeft(11, '0'));
            Put(148, 8, "        ");
            header[156] = (byte)'0';
            Put(257, 6, "ustar");
            Put(263, 2, "00");
            int checksum = header.Sum(b => b);
            Put(148, 8, Convert.ToString(checksum, 8).PadLeft(6, '0') + "\0 ");
            tar.Write(header, 0, 512);
            tar.Write(data, 0, data.Length);
            int padding = (512 - data.Length % 512) % 512;
            tar.Write(new byte[padding], 0, padding);
        }

        public static void Finish(Stream tar)
        {
            tar.Write(new byte[1024], 0, 1024);
        }
    }
}
