namespace GalbeVan.Interfaces
{
    /// <summary>A paired Bluetooth device: its name and its address.</summary>
    public class BluetoothDeviceData
    {
        public string Name { get; set; }

        public string AddressOrID { get; set; }
    }
}
