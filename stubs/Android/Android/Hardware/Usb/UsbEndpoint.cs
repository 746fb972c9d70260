// Stand-in for android.hardware.usb.UsbEndpoint: an endpoint of a USB interface.
namespace Android.Hardware.Usb
{
    public partial class UsbEndpoint : Java.Lang.Object
    {
        public UsbAddressing Direction { get; }
    }
}
