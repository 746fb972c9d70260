// Stand-in for android.hardware.display.DisplayManager: the displays of this machine, which has the
// main display only (no presentation display).
using System.Linq;
using Android.Views;

namespace Android.Hardware.Display
{
    public class DisplayManager : Java.Lang.Object
    {
        public const string DisplayCategoryPresentation = "android.hardware.display.category.PRESENTATION";

        private readonly Android.Views.Display[] m_Displays = { new Android.Views.Display() };

        /// <summary>All displays, or those of the category; the main display is never a presentation display.</summary>
        public Android.Views.Display[] GetDisplays(string category)
        {
            return category == null ? m_Displays.ToArray() : new Android.Views.Display[0];
        }
    }
}
