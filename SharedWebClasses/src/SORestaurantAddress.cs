/*
 * Holds a restaurant's address and contact details, plus a combined postal-code-and-city line that
 * is left out of JSON.
 */
using Newtonsoft.Json;

namespace SharedWebClasses
{
    public class SORestaurantAddress
    {
        public string Street { get; set; }
        public string CityCode { get; set; }
        public string City { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }

        /// <summary>
        /// Derived on each read, e.g. "12345" and "Town" give "12345 Town"; null parts count as
        /// empty, so both null give a single space.
        /// </summary>
        [JsonIgnore]
        public string CityString
        {
            get
            {
                return CityCode + " " + City;
            }
        }
    }
}
