using System;
using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>Journal database variables (one row, written when the journal is created).</summary>
    public class DBJournalVariables
    {
        [PrimaryKey]
        public int Id { get; set; }

        public DateTime CreateDateUTC { get; set; }
    }
}
