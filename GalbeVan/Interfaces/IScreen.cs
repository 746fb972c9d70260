using Xamarin.Forms;

namespace GalbeVan.Interfaces
{
    /// <summary>Measures of the device screen.</summary>
    public interface IScreen
    {
        int GetMaxCharsPerLine(int fontSize);

        Size GetStringSize(string text, double fontSize);
    }
}
