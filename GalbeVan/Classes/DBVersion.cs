using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>Version row of a database file; its table marks a file made by the data store.</summary>
    public class DBVersion
    {
        [PrimaryKey]
        public int Id { get; set; }

        public int Version { get; set; }
    }
}
