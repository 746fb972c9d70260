using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>An article of the system database.</summary>
    public class ArticleData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Name { get; set; }

        public decimal Price { get; set; }
    }
}
