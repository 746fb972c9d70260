// Stand-in for android.hardware.usb.UsbInterface: an interface of a USB device with its endpoints.
using System.Collections.Generic;

namespace Android.Hardware.Usb
{
    public partial class UsbInterface : Java.Lang.Object
    {
        private readonly List<UsbEndpoint> m_Endpoints = new List<UsbEndpoint>();

        public int EndpointCount => m_Endpoints.Count;

        public UsbEndpoint GetEndpoint(int index) => m_Endpoints[index];
    }
}
