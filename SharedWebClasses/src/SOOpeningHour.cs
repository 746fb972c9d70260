/*
 * One opening interval for a weekday, held as separate hour and minute numbers, with no range or
 * order check.
 */
using System;

namespace SharedWebClasses
{
    public class SOOpeningHour
    {
        public DayOfWeek Day { get; set; }
        public Int32 FromHour { get; set; }
        public Int32 FromMinute { get; set; }
        public Int32 ToHour { get; set; }
        public Int32 ToMinute { get; set; }
    }
}
