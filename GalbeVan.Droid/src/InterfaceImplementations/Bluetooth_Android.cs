/*
 * Reads the devices paired with the phone's default Bluetooth adapter and returns them as name and
 * address pairs, wrapped in already completed tasks because nothing is awaited.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Bluetooth;
using GalbeVan.Interfaces;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.Bluetooth_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class Bluetooth_Android : IBluetooth
    {
        /// <summary>
        /// Returns null when there is no adapter, when Bluetooth is off, or on error, and an empty
        /// list when nothing is paired. Callers can tell "unavailable" apart from "none paired".
        /// </summary>
        public Task<List<BluetoothDeviceData>> GetDevices()
        {
            try
            {
                BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
                if (adapter == null)
                    return Task.FromResult((List<BluetoothDeviceData>)null);
                if (!adapter.IsEnabled)
                    return Task.FromResult((List<BluetoothDeviceData>)null);
                // A null BondedDevices collection gives an empty list here; without this check the
                // loop would throw and the catch would return null.
                if (adapter.BondedDevices == null || adapter.BondedDevices.Count == 0)
                    return Task.FromResult(new List<BluetoothDeviceData>());
                List<BluetoothDeviceData> btDeviceList = new List<BluetoothDeviceData>();
                foreach (BluetoothDevice device in adapter.BondedDevices)
                {
                    // Only the name and hardware address are copied, so callers hold no Android
                    // device objects.
                    btDeviceList.Add(new BluetoothDeviceData()
                    {
                        Name = device.Name,
                        AddressOrID = device.Address
                    });
                }
                return Task.FromResult(btDeviceList);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, prefixed with the method name, so the
                // stack trace is lost.
                Logwriter.WriteLog("Bluetooth_Android.GetDevices: " + ex.Message);
                return Task.FromResult((List<BluetoothDeviceData>)null);
            }
        }
    }
}
