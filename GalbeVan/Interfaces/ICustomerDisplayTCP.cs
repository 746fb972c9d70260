using System.Threading.Tasks;
using GalbeVan.CashEquipment.ECCardReader;

namespace GalbeVan.Interfaces
{
    /// <summary>A customer display reached over TCP.</summary>
    public interface ICustomerDisplayTCP
    {
        /// <summary>
        /// Returns whether the connection was set up. connectionLost is called on a later drop.
        /// </summary>
        bool InitConnection(string ip, int port, ConnectionLostFunction connectionLost);

        void CloseConnection();

        Task<bool> WriteToTCPPort(byte[] data);
    }
}
