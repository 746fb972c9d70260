// Stand-in for android.bluetooth.BluetoothDevice: a remote device (none exist here, see BluetoothAdapter).
namespace Android.Bluetooth
{
    public sealed class BluetoothDevice : Java.Lang.Object
    {
        private BluetoothDevice()
        {
        }

        public string Name { get; }

        public string Address { get; }

        internal BluetoothDevice(string address)
        {
            Address = address;
        }

        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket();
    }
}
