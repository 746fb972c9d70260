using System.Threading.Tasks;
using GalbeVan.Interfaces;
using Xamarin.Forms;

namespace GalbeVan.ViewModels
{
    /// <summary>The table editor.</summary>
    public class TablesEditVM
    {
        /// <summary>What the QR code holds: the selected table's SmartOrder address.</summary>
        public static string QRCodeText { get; set; }

        /// <summary>Saves the QR code as an image in the pictures folder.</summary>
        public static async Task<(bool? success, string path, string reason)> DoSaveQRCode()
        {
            byte[] data = await DependencyService.Get<IBarcodeCreation>().GetQRCodeByteArray(QRCodeText);
            return await DependencyService.Get<IFileHandling>().SaveImage("Table_QRCode", data);
        }
    }
}
