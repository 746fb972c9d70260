/*
 * Identifies a table by a string ID and a display name.
 */
namespace SharedWebClasses
{
    public class SOTable
    {
        public string TableID { get; set; }
        public string TableName { get; set; }
    }
}
