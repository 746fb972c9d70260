using Android.Views;

namespace GalbeVan.Droid.Helpers
{
    /// <summary>Turns a hardware key event into the text it types.</summary>
    public static class KeyEventConverter
    {
        public static string GetKeyChar(KeyEvent e)
        {
            int c = e.UnicodeChar;
            return c == 0 ? "" : ((char)c).ToString();
        }
    }
}
