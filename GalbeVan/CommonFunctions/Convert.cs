using System;

namespace CommonFunctions
{
    /// <summary>Conversions used all over the app.</summary>
    public static class Convert
    {
        /// <summary>The local time of a UTC time stamp.</summary>
        public static DateTime ConvertUTCToLocalTime(DateTime utcTime)
        {
            return DateTime.SpecifyKind(utcTime, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
