// Java side of com.solletro.wormapi (emulated signing device): the objects the store hands out.
using System;
using System.Collections.Generic;
using Java.Interop;

namespace Stubs.Tse.Wormapi
{
    [JavaClass("com/solletro/wormapi/WormInformation")]
    public class WormInformation
    {
        public bool swigCMemOwn = true;
        private readonly TseDevice m_Device;

        internal WormInformation(TseDevice device)
        {
            m_Device = device;
        }

        public WormInformation(long cPtr, bool cMemoryOwn)
        {
            throw new WormException(TseErrors.InvalidParameter);
        }

        public static long getCPtr(WormInformation obj) => obj == null ? 0 : obj.GetHashCode();
        public void close() { }
        public void delete() { }

        /// <summary>The values are read from the device on each call.</summary>
        public void read() { }

        public WormInitializationState initializationState() => m_Device.IsDecommissioned ? WormInitializationState.WORM_INIT_DECOMMISSIONED : m_Device.IsInitialized ? WormInitializationState.WORM_INIT_INITIALIZED : WormInitializationState.WORM_INIT_UNINITIALIZED;
        public bool hasChangedAdminPin() => m_Device.HasChangedAdminPin;
        public bool hasChangedPuk() => m_Device.HasChangedPuk;
        public bool hasChangedTimeAdminPin() => m_Device.HasChangedTimeAdminPin;
        public bool hasPassedSelfTest() => m_Device.HasPassedSelfTest;
        public bool hasValidTime() => m_Device.HasValidTime;
        public bool isCtssInterfaceActive() => m_Device.IsCtssActive;
        public bool isDataImportInProgress() => false;
        public bool isDevelopmentFirmware() => true;
        public bool isExportEnabledIfCspTestFails() => m_Device.IsExportEnabledIfCspTestFails;
        public long capacity() => m_Device.Capacity;
        public long size() => m_Device.Size;
        public long certificateExpirationDate() => m_Device.Certificate.Length == 0 ? 0 : new DateTimeOffset(m_Device.CertificateExpiration, TimeSpan.Zero).ToUnixTimeSeconds();
        public long createdSignatures() => m_Device.CreatedSignatures;
        public long maxSignatures() => TseDevice.MaxSignatures;
        public long remainingSignatures() => TseDevice.MaxSignatures - m_Device.CreatedSignatures;
        public long registeredClients() => m_Device.RegisteredClients;
        public long maxRegisteredClients() => TseDevice.MaxRegisteredClients;
        public long startedTransactions() => m_Device.StartedTransactions;
        public long maxStartedTransactions() => TseDevice.MaxStartedTransactions;
        public long maxTimeSynchronizationDelay() => TseDevice.MaxTimeSynchronizationDelay;
        public long maxUpdateDelay() => 45;
        public long timeUntilNextSelfTest() => m_Device.TimeUntilNextSelfTest;
        public long timeUntilNextTimeSynchronization() => m_Device.HasValidTime ? TseDevice.MaxTimeSynchronizationDelay : 0;
        public long tarExportSize() => m_Device.ExportTar(e => true).Length;
        public long tarExportSizeInSectors() => (tarExportSize() + 511) / 512;
        public long hardwareVersion() => 0x010000;
        public long softwareVersion() => 0x010000;
        public string formFactor() => TseDevice.FormFactor;
        public string tseDescription() => "Emulated TSE";
        public byte[] customizationIdentifier() => Array.Empty<byte>();
        public byte[] tseSerialNumber() => m_Device.SerialNumber;
        public byte[] tsePublicKey() => m_Device.PublicKey;
    }

    [JavaClass("com/solletro/wormapi/WormTransactionResponse")]
    public class WormTransactionResponse
    {
        private readonly TseTransactionResponse m_Response;

        internal WormTransactionResponse(TseTransactionResponse response)
        {
            m_Response = response;
        }

        public void close() { }
        public void delete() { }
        public long logTime() => m_Response.LogTime;
        public byte[] serialNumber() => m_Response.SerialNumber;
        public long signatureCounter() => m_Response.SignatureCounter;
        public byte[] signature() => m_Response.Signature;
        public long transactionNumber() => m_Response.TransactionNumber;
    }

    /// <summary>A position in the device's log; invalid past the last message.</summary>
    [JavaClass("com/solletro/wormapi/WormEntry")]
    public class WormEntry
    {
        public bool swigCMemOwn = true;
        private readonly List<TseLogEntry> m_Entries;
        private int m_Index;

        internal WormEntry(TseDevice device, int index)
        {
            m_Entries = device.Entries();
            m_Index = index;
        }

        public WormEntry(long cPtr, bool cMemoryOwn)
        {
            throw new WormException(TseErrors.InvalidParameter);
        }

        private TseLogEntry Current => isValid() ? m_Entries[m_Index] : throw new WormException(TseErrors.InvalidParameter);

        public static long getCPtr(WormEntry obj) => obj == null ? 0 : obj.GetHashCode();
        public void close() { }
        public void delete() { }
        public bool isValid() => m_Index >= 0 && m_Index < m_Entries.Count;
        public void next() => m_Index++;
        public long id() => Current.SignatureCounter;
        public WormEntryType type() => WormEntryType.swigToEnum(Current.Type);
        public long logMessageLength() => Current.LogMessage.Length;
        public byte[] readLogMessage() => Current.LogMessage;
        public long processDataLength() => Current.ProcessData.Length;
        public byte[] readProcessData() => Current.ProcessData;
    }

    [JavaClass("com/solletro/wormapi/WormInitialCredentials")]
    public class WormInitialCredentials
    {
        public bool swigCMemOwn = true;
        private readonly byte[] m_AdminPuk;
        private readonly byte[] m_AdminPin;
        private readonly byte[] m_TimeAdminPin;

        internal WormInitialCredentials(byte[] adminPuk, byte[] adminPin, byte[] timeAdminPin)
        {
            m_AdminPuk = adminPuk;
            m_AdminPin = adminPin;
            m_TimeAdminPin = timeAdminPin;
        }

        public static long getCPtr(WormInitialCredentials obj) => obj == null ? 0 : obj.GetHashCode();
        public void close() { }
        public void delete() { }
        public byte[] adminPuk() => m_AdminPuk;
        public byte[] adminPin() => m_AdminPin;
        public byte[] timeAdminPin() => m_TimeAdminPin;
    }

    /// <summary>The export callback; a managed subclass's override of onNewData gets the data.</summary>
    [JavaClass("com/solletro/wormapi/WormExportTarCallback")]
    public class WormExportTarCallback
    {
        public bool swigCMemOwn = true;

        public WormExportTarCallback()
        {
        }

        public WormExportTarCallback(long cPtr, bool cMemoryOwn)
        {
        }

        public static long getCPtr(WormExportTarCallback obj) => obj == null ? 0 : obj.GetHashCode();
        public virtual int onNewData(byte[] data) => 0;
        public void close() { }
        public void delete() { }
        public void swigDirectorDisconnect() { }
        public void swigReleaseOwnership() { swigCMemOwn = false; }
        public void swigTakeOwnership() { swigCMemOwn = true; }
    }

    [JavaClass("com/solletro/wormapi/WormExportTarIncrementalCallback")]
    public class WormExportTarIncrementalCallback
    {
        public bool swigCMemOwn = true;

        public WormExportTarIncrementalCallback()
        {
        }

        public WormExportTarIncrementalCallback(long cPtr, bool cMemoryOwn)
        {
        }

        public static long getCPtr(WormExportTarIncrementalCallback obj) => obj == null ? 0 : obj.GetHashCode();
        public virtual int onNewData(byte[] data, long processedBlocks, long totalBlocks) => 0;
        public void close() { }
        public void delete() { }
        public void swigDirectorDisconnect() { }
        public void swigReleaseOwnership() { swigCMemOwn = false; }
        public void swigTakeOwnership() { swigCMemOwn = true; }
    }

    [JavaClass("com/solletro/wormapi/WormExportTarIncrementalResponse")]
    public class WormExportTarIncrementalResponse
    {
        internal WormExportTarIncrementalResponse(byte[] state, long firstSignatureCounter, long lastSignatureCounter)
        {
            State = state;
            FirstSignatureCounter = firstSignatureCounter;
            LastSignatureCounter = lastSignatureCounter;
        }

        public byte[] State { get; }
        public long FirstSignatureCounter { get; }
        public long LastSignatureCounter { get; }
        public void close() { }
        public void delete() { }
    }

    [JavaClass("com/solletro/wormapi/WormFlashHealthSummary")]
    public class WormFlashHealthSummary
    {
        public void close() { }
        public void delete() { }
    }

    [JavaClass("com/solletro/wormapi/WormFirmwareUpdateCheckResponse")]
    public class WormFirmwareUpdateCheckResponse
    {
        public void close() { }
        public void delete() { }
    }
}
