/*
 * Estimates text layout metrics for the Android screen, based on the display width in
 * density-independent pixels.
 */
using Xamarin.Forms.Platform.Android;


using GalbeVan.Interfaces;

using Xamarin.Forms;
using GalbeVan.DSFinV_K.TSE;
using GalbeVan.Classes;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.Screen_Android))]


namespace GalbeVan.Droid.InterfaceImplementations
{
    public class Screen_Android : IScreen
    {
        public int GetMaxCharsPerLine(int fontSize)
        {
            // Example: a 1080 px wide screen at density 2.625 gives 411 dp. With fontSize 12 the
            // factor is 8, so 411 / 8 truncates to 51 characters.
            double factor = fontSize / 1.5f;
            return (int)((int)(Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels / Android.Content.Res.Resources.System.DisplayMetrics.Density) / factor);
        }

        public Size GetStringSize(string text, double fontSize)
        {
            // Always returns a zero-sized Size, whatever the text.
            return default(Size);
        }
    }
}
