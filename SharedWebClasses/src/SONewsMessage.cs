/*
 * News entry with a title, a text and a timestamp; the DateTime Kind is not enforced.
 */
using System;

namespace SharedWebClasses
{
    public class SONewsMessage
    {
        public String Title { get; set; }
        public String Message { get; set; }
        public DateTime TimeStampUTC { get; set; }
    }
}
