// Stand-in for android.hardware.usb.UsbDeviceConnection: an open USB device (none can be opened here).
namespace Android.Hardware.Usb
{
    public partial class UsbDeviceConnection : Java.Lang.Object
    {
        public bool ClaimInterface(UsbInterface intf, bool force) => false;

        public int BulkTransfer(UsbEndpoint endpoint, byte[] buffer, int length, int timeout) => -1;

        public void Close()
        {
        }
    }
}
