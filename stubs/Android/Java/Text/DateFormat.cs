// Stand-in for java.text.DateFormat: formats an instant in local time with a pattern of the current culture.
using System;
using System.Globalization;

namespace Java.Text
{
    public class DateFormat : Java.Lang.Object
    {
        private readonly string m_Pattern;

        internal DateFormat(string pattern)
        {
            m_Pattern = pattern;
        }

        public string Format(Java.Util.Date date)
        {
            return DateTimeOffset.FromUnixTimeMilliseconds(date.Time).LocalDateTime.ToString(m_Pattern, CultureInfo.CurrentCulture);
        }
    }
}
