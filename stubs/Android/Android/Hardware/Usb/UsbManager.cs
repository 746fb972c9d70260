// Stand-in for android.hardware.usb.UsbManager (Context.UsbService): this machine has no USB devices
// for the app, so the device list is empty.
using System.Collections.Generic;

namespace Android.Hardware.Usb
{
    public partial class UsbManager : Java.Lang.Object
    {
        public const string ActionUsbDeviceAttached = "android.hardware.usb.action.USB_DEVICE_ATTACHED";
        public const string ActionUsbDeviceDetached = "android.hardware.usb.action.USB_DEVICE_DETACHED";
        public const string ExtraDevice = "device";
        public const string ExtraPermissionGranted = "permission";

        public IDictionary<string, UsbDevice> DeviceList { get; } = new Dictionary<string, UsbDevice>();

        public bool HasPermission(UsbDevice device) => false;

        /// <summary>Asks the user; the answer comes as a broadcast of the intent (none comes here, as there is no device).</summary>
        public void RequestPermission(UsbDevice device, Android.App.PendingIntent pi)
        {
        }

        public UsbDeviceConnection OpenDevice(UsbDevice device) => null;
    }
}
