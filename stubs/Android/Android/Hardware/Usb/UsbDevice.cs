// Stand-in for android.hardware.usb.UsbDevice: a device of UsbManager.DeviceList (empty here).
using System.Collections.Generic;

namespace Android.Hardware.Usb
{
    public partial class UsbDevice : Java.Lang.Object
    {
        private readonly List<UsbInterface> m_Interfaces = new List<UsbInterface>();

        public string DeviceName { get; }

        public int InterfaceCount => m_Interfaces.Count;

        public UsbInterface GetInterface(int index) => m_Interfaces[index];
    }
}
