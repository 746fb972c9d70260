using System.Threading.Tasks;
using GalbeVan.Common;

namespace GalbeVan.Interfaces
{
    /// <summary>Image conversions.</summary>
    public interface IImageFunctions
    {
        /// <summary>
        /// The image comes as a Base64 string; dotsPerLine sets the target printer width.
        /// </summary>
        Task<ESCPOSPrinterImageData> GetESCPOSPrinterImageData(string base64ImageString, int dotsPerLine);
    }
}
