// Stand-in for android.bluetooth.BluetoothAdapter: this machine has no Bluetooth adapter, so DefaultAdapter is null.
using System.Collections.Generic;

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        private BluetoothAdapter()
        {
        }

        public static BluetoothAdapter DefaultAdapter => null;

        public bool IsEnabled => false;

        public ICollection<BluetoothDevice> BondedDevices => new List<BluetoothDevice>();

        /// <summary>The device of the address (no connection is made).</summary>
        public BluetoothDevice GetRemoteDevice(string address) => new BluetoothDevice(address);
    }
}
