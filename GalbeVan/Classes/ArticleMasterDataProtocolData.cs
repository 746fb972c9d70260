using System;
using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>Protocol row of a change to an article's master data.</summary>
    public class ArticleMasterDataProtocolData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime ChangeDateUTC { get; set; }
    }
}
