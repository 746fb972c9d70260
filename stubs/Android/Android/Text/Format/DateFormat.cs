// Stand-in for android.text.format.DateFormat: the device's short date and time formats are those of the current culture.
using System.Globalization;

namespace Android.Text.Format
{
    public class DateFormat : Java.Lang.Object
    {
        public static Java.Text.DateFormat GetDateFormat(Android.Content.Context context)
        {
            return new Java.Text.DateFormat(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
        }

        public static Java.Text.DateFormat GetTimeFormat(Android.Content.Context context)
        {
            return new Java.Text.DateFormat(CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
        }
    }
}
