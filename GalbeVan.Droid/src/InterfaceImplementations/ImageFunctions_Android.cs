/*
 * Supplies the platform image service to shared code through the Xamarin.Forms dependency
 * registration. It hands a base64-encoded image and the printer's dots per line to the shared
 * Android helper, which builds the ESC/POS image data.
 */
using GalbeVan.Common;
using GalbeVan.Interfaces;
using System.Threading.Tasks;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.ImageFunctions_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class
    ImageFunctions_Android : IImageFunctions
    {

        #region --- ESCPOS Printing ---
        public Task<ESCPOSPrinterImageData>
        GetESCPOSPrinterImageData(
            string      base64ImageString,
            int         dotsPerLine)
        {
            // The helper runs synchronously on the calling thread. Its result is wrapped in an
            // already completed task to fit the asynchronous interface.
            return
                Task.FromResult(
                    CommonAndroidFunctions.GetESCPOSPrinterImageData(
                        base64ImageString,
                        dotsPerLine));
        }

        #endregion --- ESCPOS Printing ---
    }
}
