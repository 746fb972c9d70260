// Stand-in for the direction values of android.hardware.usb.UsbConstants (USB_DIR_OUT, USB_DIR_IN).
namespace Android.Hardware.Usb
{
    public enum UsbAddressing
    {
        Out = 0,
        In = 128
    }
}
