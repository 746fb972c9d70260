// Stand-in for android.bluetooth.BluetoothSocket: an RFCOMM connection; this machine has no
// Bluetooth adapter, so connecting fails and the streams stay null.
using System.IO;

namespace Android.Bluetooth
{
    public sealed class BluetoothSocket : Java.Lang.Object
    {
        internal BluetoothSocket()
        {
        }

        public Stream InputStream { get; private set; }

        public Stream OutputStream { get; private set; }

        public void Connect()
        {
            throw new IOException("No Bluetooth adapter");
        }

        public void Close()
        {
        }
    }
}
