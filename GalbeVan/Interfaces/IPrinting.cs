using System.Collections.Generic;
using System.Threading.Tasks;
using GalbeVan.Printing;

namespace GalbeVan.Interfaces
{
    /// <summary>Printing on ESC/POS printers (network, Bluetooth, USB), the system printer and the A920 terminal.</summary>
    public interface IPrinting
    {
        /// <summary>
        /// The network call is synchronous, unlike the Bluetooth and USB ones. The flag marks data
        /// that opens the cash drawer.
        /// </summary>
        bool PrintOnESCPOSPrinter(string ip, int port, List<byte> bytesToPrint, bool isOpenCashDrawerCommand);

        Task<bool> PrintOnESCPOSPrinterBluetooth(string address, List<byte> bytesToPrint, bool isOpenCashdrawerCommand);

        Task<bool> PrintOnESCPOSPrinterUSB(string usbDeviceID, List<byte> bytesToPrint, bool isOpenCashdrawerCommand);

        /// <summary>
        /// Margins are passed separately from the print data.
        /// </summary>
        Task PrintOnSystemPrinter(PrintData data, int leftMargin, int topMargin, int rightMargin);

        Task<bool> PrintOnA920Printer(byte[] byteData);
    }
}
