/*
 * Formats a DateTime as short date or time text using the device's locale-dependent Android date
 * and time formats. Both methods convert the value to Unix milliseconds through
 * ConvertDateTimeToUnixTime, wrap it in a java.util.Date and let the Java DateFormat render it. An
 * empty string comes back only if no timestamp is produced.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text.Format;
using Android.Views;
using Android.Widget;
using Java.Util;
using GalbeVan.Interfaces;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.CommonFunctions_Android))]


namespace GalbeVan.Droid.InterfaceImplementations
{
    public class CommonFunctions_Android : ICommonFunctions
    {
        public String GetShortDateString(System.DateTime dt)
        {
            Java.Text.DateFormat format = Android.Text.Format.DateFormat.GetDateFormat(Android.App.Application.Context);
            // The Kind of dt is replaced with Local before conversion, so a UTC value is read as
            // local wall-clock time.
            var t = ConvertDateTimeToUnixTime(dt, true, DateTimeKind.Local);
            if (!t.HasValue)
            {
                return string.Empty;
            }
            else
            {
                // Java Date expects milliseconds since the epoch, hence the true flag above; the
                // Date is disposed after formatting.
                using (var date = new Date(t.Value))
                { 
                    return format.Format(date);
                }
            }
        }

        public String GetShortTimeString(System.DateTime dt)
        {
            Java.Text.DateFormat format = Android.Text.Format.DateFormat.GetTimeFormat(Android.App.Application.Context);
            var t = ConvertDateTimeToUnixTime(dt, true, DateTimeKind.Local);
            if (!t.HasValue)
            {
                return string.Empty;
            }
            else
            {
                using (var date = new Date(t.Value))
                {
                    return format.Format(date);
                }
            } 
        }


        /// <summary>
        /// The Unix epoch in UTC. The subtraction below is valid because the date is converted to
        /// universal time first.
        /// </summary>
        private static readonly DateTime EpochDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Example: a local time equal to 1970-01-01 00:00:02.9 UTC gives 2.9 seconds, floored to
        /// 2, then 2000 when milliseconds are requested. A null date returns null.
        /// </summary>
        private static long? ConvertDateTimeToUnixTime(DateTime? date, bool isDatarequiredInMilliSeconds = false,
        DateTimeKind dateTimeKind = DateTimeKind.Local)
        {
            if (date.HasValue)
            {
                // The fractional seconds are cut off (rounded down), so sub-second precision is
                // lost before multiplying.
                var unixTimeInSecs =
                Convert.ToInt64(Math.Floor((DateTime.SpecifyKind(date.Value, dateTimeKind)
        .ToUniversalTime() - EpochDateTime).TotalSeconds));
                                 return (isDatarequiredInMilliSeconds ? unixTimeInSecs * 1000 : unixTimeInSecs);
                }

            return null;
        }


    }
}
