using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>A customer of the system database.</summary>
    public class CustomerData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
