/*
 * Reduced restaurant record with the same names and types as RestaurantInfo for the name,
 * description, ID, logo and opening hours, plus their checksum strings.
 */
using System;

namespace SharedWebClasses
{
    public class RestaurantShortInfo
    {
        public string RestaurantName { get; set; }
        public string RestaurantDescription { get; set; }
        public string Restaurant_CheckSum { get; set; }
        public Guid RestaurantID { get; set; }
        public string RestaurantLogoImageAsBase64 { get; set; }
        public string RestaurantLogoImage_CheckSum { get; set; }
        public string OpeningHoursDataJSON { get; set; }
        public string OpeningHours_CheckSum { get; set; }
    }
}
