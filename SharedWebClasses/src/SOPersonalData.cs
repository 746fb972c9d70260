/*
 * Holds a person's name, email address and phone number.
 */
namespace SharedWebClasses
{
    public class SOPersonalData
    {
        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public string PhoneNumber { get; set; }
    }
}
