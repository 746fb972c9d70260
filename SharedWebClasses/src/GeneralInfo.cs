/*
 * Holds a message string list, created empty by the constructor, and one restaurant short-info
 * string.
 */
using System;
using System.Collections.Generic;

namespace SharedWebClasses
{
    public class GeneralInfo
    {
        public GeneralInfo()
        {
            MessagesJSON = new List<String>();
        }

        public List<String> MessagesJSON { get; set; }
        public string RestaurantShortInfosJSON { get; set; }
    }
}
