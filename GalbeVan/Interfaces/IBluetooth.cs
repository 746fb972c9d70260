using System.Collections.Generic;
using System.Threading.Tasks;

namespace GalbeVan.Interfaces
{
    /// <summary>The paired Bluetooth devices.</summary>
    public interface IBluetooth
    {
        Task<List<BluetoothDeviceData>> GetDevices();
    }
}
