using System.IO;
using System.Threading.Tasks;
using GalbeVan.Classes;
using Xamarin.Forms;

namespace GalbeVan.Interfaces
{
    /// <summary>Receipt text as images for printers that are given images.</summary>
    public interface IStarSDK
    {
        FileImageSource RefreshImage { get; }

        Task<Stream> CreateBitmapAsync(string text, TextElement textElement, int charactersPerLine, int printerDotsPerLine);
    }
}
