// Java side of com.solletro.wormapi (emulated signing device): WormStore, the session on one device.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Java.Interop;

namespace Stubs.Tse.Wormapi
{
    [JavaClass("com/solletro/wormapi/WormStore")]
    public class WormStore
    {
        public bool swigCMemOwn = true;
        private TseDevice m_Device;

        public WormStore(string wormDirectory)
        {
            m_Device = WormException.Run(() => TseDevice.Open(wormDirectory));
        }

        /// <summary>A SWIG pointer of a native store: none exists on this machine.</summary>
        public WormStore(long cPtr, bool cMemoryOwn)
        {
            throw new WormException(TseErrors.InvalidParameter);
        }

        internal WormStore(TseDevice device)
        {
            m_Device = device;
        }

        internal TseDevice Device => m_Device ?? throw new WormException(23);

        public static bool isOnlineSdk() => false;
        public static string signatureAlgorithm() => TseDevice.SignatureAlgorithm;
        public static string logTimeFormat() => TseDevice.LogTimeFormat;
        public static string version() => "emulated 1.0.0";
        public static long getCPtr(WormStore obj) => obj == null ? 0 : obj.GetHashCode();

        public void close()
        {
            m_Device = null;
        }

        public void delete()
        {
            m_Device = null;
        }

        public WormInformation info() => new WormInformation(Device);

        public byte[] getLogMessageCertificate() => Device.Certificate;

        public void keepAliveConfigure(int seconds)
        {
        }

        public void keepAliveDisable()
        {
        }

        // Setup and users
        public void tse_setup(byte[] credentialSeed, byte[] adminPuk, byte[] adminPin, byte[] timeAdminPin, string clientId) => WormException.Run(() => Device.Setup(credentialSeed, adminPuk, adminPin, timeAdminPin, clientId));
        public void tse_initialize() => WormException.Run(() => { if (!Device.IsInitialized) throw new TseDeviceException(TseErrors.TseNotInitialized, "Run tse_setup first"); });
        public void tse_registerClient(string clientId) => WormException.Run(() => Device.RegisterClient(clientId));
        public void tse_deregisterClient(string clientId) => WormException.Run(() => Device.DeregisterClient(clientId));
        public string[] tse_listRegisteredClients() => WormException.Run(() => Device.ListClients());
        public void tse_runSelfTest(string clientId) => WormException.Run(() => Device.RunSelfTest(clientId));
        public void tse_updateTime(long newDateTime) => WormException.Run(() => Device.UpdateTime(newDateTime));
        public void tse_factoryReset() => WormException.Run(() => Device.FactoryReset());
        public void tse_decommission() => WormException.Run(() => Device.Decommission());
        public void tse_ctss_enable() => WormException.Run(() => Device.SetCtss(true));
        public void tse_ctss_disable() => WormException.Run(() => Device.SetCtss(false));
        public void tse_enableExportIfCspTestFails() => WormException.Run(() => Device.SetExportIfCspTestFails(true));
        public void tse_disableExportIfCspTestFails() => WormException.Run(() => Device.SetExportIfCspTestFails(false));

        // Firmware updates need the hardware's update channel, which the emulated device lacks.
        public void tse_firmwareUpdate(byte[] firmware) => throw new WormException(TseErrors.FwuNotAvailable);
        public void tse_firmwareUpdate_applyBundled() => throw new WormException(TseErrors.FwuNotAvailable);
        public WormTseFirmwareUpdate tse_firmwareUpdate_isBundledAvailable() => WormTseFirmwareUpdate.WORM_FW_NONE;
        public WormFirmwareUpdateCheckResponse tse_firmwareUpdate_check() => throw new WormException(TseErrors.FwuNotAvailable);
        public WormFlashHealthSummary flashHealthSummary() => throw new WormException(TseErrors.CmdNotSupported);

        public void user_login(WormUserId id, byte[] pin) => WormException.Run(() => Device.Login(id.Value, pin));
        public void user_logout(WormUserId id) => WormException.Run(() => Device.Logout(id.Value));
        public void user_change_pin(WormUserId id, byte[] oldPin, byte[] newPin) => WormException.Run(() => Device.ChangePin(id.Value, oldPin, newPin));
        public void user_unblock(WormUserId id, byte[] puk, byte[] newPin) => WormException.Run(() => Device.Unblock(id.Value, puk, newPin));
        public void user_change_puk(byte[] oldPuk, byte[] newPuk) => WormException.Run(() => Device.ChangePuk(oldPuk, newPuk));

        /// <summary>The initial PUK and PINs derived from the credential seed.</summary>
        public WormInitialCredentials user_deriveInitialCredentials(byte[] credentialSeed)
        {
            byte[] Derive(string label, int digits)
            {
                byte[] mac = HMACSHA256.HashData(credentialSeed ?? Array.Empty<byte>(), Encoding.ASCII.GetBytes(label));
                return Encoding.ASCII.GetBytes(string.Concat(mac.Take(digits).Select(b => (char)('0' + b % 10))));
            }

            return new WormInitialCredentials(Derive("adminPuk", 6), Derive("adminPin", 5), Derive("timeAdminPin", 5));
        }

        // Transactions
        public WormTransactionResponse transaction_start(string clientId, byte[] processData, string processType) => new WormTransactionResponse(WormException.Run(() => Device.StartTransaction(clientId, processData, processType)));
        public WormTransactionResponse transaction_update(string clientId, long transactionNumber, byte[] processData, string processType) => new WormTransactionResponse(WormException.Run(() => Device.UpdateTransaction(clientId, transactionNumber, processData, processType)));
        public WormTransactionResponse transaction_finish(string clientId, long transactionNumber, byte[] processData, string processType) => new WormTransactionResponse(WormException.Run(() => Device.FinishTransaction(clientId, transactionNumber, processData, processType)));
        public long[] transaction_listStartedTransactions() => WormException.Run(() => Device.ListStartedTransactions());
        public long[] transaction_listStartedTransactions(string clientId) => WormException.Run(() => Device.ListStartedTransactions(clientId));
        public WormTransactionResponse transaction_lastResponse() => new WormTransactionResponse(WormException.Run(() => Device.LastResponse()));
        public WormTransactionResponse transaction_lastResponse(string clientId) => new WormTransactionResponse(WormException.Run(() => Device.LastResponse(clientId)));

        // Log messages
        public WormEntry firstEntry() => new WormEntry(Device, 0);
        public WormEntry lastEntry() => new WormEntry(Device, Device.Entries().Count - 1);
        public WormEntry entryForId(long id)
        {
            int index = Device.Entries().FindIndex(e => e.SignatureCounter == id);
            return new WormEntry(Device, index < 0 ? int.MaxValue : index);
        }

        // Exports
        public void export_tar(WormExportTarCallback callback) => Send(WormException.Run(() => Device.ExportTar(e => true)), callback);
        public void export_tar_filtered_time(long startDate, long endDate, string clientId, WormExportTarCallback callback) => Send(WormException.Run(() => Device.ExportTarFilteredTime(startDate, endDate, clientId)), callback);
        public void export_tar_filtered_transaction(long startTransactionNumber, long endTransactionNumber, string clientId, WormExportTarCallback callback) => Send(WormException.Run(() => Device.ExportTarFilteredTransaction(startTransactionNumber, endTransactionNumber, clientId)), callback);

        public WormExportTarIncrementalResponse export_tar_incremental(byte[] lastState, WormExportTarIncrementalCallback callback) => export_tar_incremental_ex(lastState, 0, callback);

        public WormExportTarIncrementalResponse export_tar_incremental_ex(byte[] lastState, long maxBytes, WormExportTarIncrementalCallback callback)
        {
            byte[] newState = null;
            long first = 0;
            long last = 0;
            byte[] tar = WormException.Run(() => Device.ExportTarIncremental(lastState, maxBytes, out newState, out first, out last));
            long total = tar.Length / 512;
            for (int offset = 0; offset < tar.Length; offset += ChunkSize)
            {
                byte[] chunk = tar.Skip(offset).Take(ChunkSize).ToArray();
                var result = (int)JniEnvironment.CallVirtual(callback, "onNewData", "([BJJ)I", chunk, (long)(offset + chunk.Length) / 512, total);
                if (result != 0)
                {
                    throw new WormException(10);
                }
            }

            return new WormExportTarIncrementalResponse(newState, first, last);
        }

        public long export_tar_incremental_size(byte[] lastState)
        {
            try
            {
                return WormException.Run(() => Device.ExportTarIncremental(lastState, 0, out _, out _, out _)).Length;
            }
            catch (WormException ex) when (ex.error() == WormError.WORM_ERROR_INCREMENTAL_EXPORT_NO_DATA)
            {
                return 0;
            }
        }

        public long export_tar_incremental_sizeInSectors(byte[] lastState) => (export_tar_incremental_size(lastState) + 511) / 512;

        public void export_deleteStoredData() => WormException.Run(() => Device.DeleteStoredData());

        /// <summary>Writes the life cycle management file (the device's state) into the folder.</summary>
        public string export_lcm_file(string targetDirectory)
        {
            TseDevice device = Device;
            string path = System.IO.Path.Combine(targetDirectory, Convert.ToHexString(device.SerialNumber) + ".lcm");
            System.IO.File.WriteAllText(path, "serialNumber=" + Convert.ToBase64String(device.SerialNumber) + "\ninitialized=" + device.IsInitialized + "\ndecommissioned=" + device.IsDecommissioned + "\nsignatureCounter=" + device.CreatedSignatures + "\n");
            return path;
        }

        private const int ChunkSize = 8192;

        /// <summary>Hands the TAR to the callback in chunks, in order; a non-zero answer stops the export.</summary>
        private static void Send(byte[] tar, WormExportTarCallback callback)
        {
            for (int offset = 0; offset < tar.Length; offset += ChunkSize)
            {
                byte[] chunk = tar.Skip(offset).Take(ChunkSize).ToArray();
                var result = (int)JniEnvironment.CallVirtual(callback, "onNewData", "([B)I", chunk);
                if (result != 0)
                {
                    throw new WormException(10);
                }
            }
        }
    }
}
