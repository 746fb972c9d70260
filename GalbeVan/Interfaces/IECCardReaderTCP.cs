using GalbeVan.CashEquipment.ECCardReader;

namespace GalbeVan.Interfaces
{
    /// <summary>The TCP link to the EC card terminal and its command loop.</summary>
    public interface IECCardReaderTCP
    {
        bool StartCommandQueueLoopTCP(string ip, int port, CheckCommandQueueDelegate checkCommandQueueDelegate, ParseReceivedDataDelegate parseDelegate, OnDataDelegate onDataDelegate, OnLogDataDelegate onLogDataDelegate);

        void StopCommandQueueLoopTCP();

        void CloseConnection();

        bool WriteToTCPPort(byte[] data);
    }
}
