/*
 * Allergen with a numeric ID and a description; articles refer to allergens by this ID.
 */
using System;

namespace SharedWebClasses
{
    public class SOAllergen
    {
        public int ID { get;  set;}
        public String Description { get; set; }
    }
}
