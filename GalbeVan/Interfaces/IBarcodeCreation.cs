using System.IO;
using System.Threading.Tasks;
using GalbeVan.Classes;
using GalbeVan.Common;

namespace GalbeVan.Interfaces
{
    /// <summary>QR codes and barcodes as images and as ESC/POS printer data.</summary>
    public interface IBarcodeCreation
    {
        /// <summary>
        /// Width and height default to 400 in every QR method.
        /// </summary>
        Task<Stream> GetQRCodeStream(string text, int width = 400, int height = 400);

        Task<Stream> GetQRCodeStreamForXamarinImageSourceAsync(string text, int width = 400, int height = 400);

        Task<byte[]> GetQRCodeByteArray(string text, int width = 400, int height = 400);

        Task<byte[]> GetQRCodeJPEGByteArrayAsync(string text, int width = 400, int height = 400);

        Task<byte[]> GetQRCodeByteArrayAsync(string text, int width = 400, int height = 400);

        /// <summary>
        /// dotsPerLine is the printer's width in dots, to which the image data is fitted.
        /// </summary>
        Task<ESCPOSPrinterImageData> GetQRCodeESCPOSPrinterImageData(string text, int dotsPerLine, int width = 400, int height = 400);

        Task<ESCPOSPrinterImageData> GetBarcodeESCPOSPrinterImageData(string text, int dotsPerLine, int width = 400, int height = 400);

        /// <summary>
        /// This is synchronous, unlike the QR methods, and takes explicit sizes.
        /// </summary>
        byte[] GetBarcodeByteArray(string number, BasicPrintElement.BarcodeTypeEnum barcodeType, bool printNumber, int width, int height);
    }
}
