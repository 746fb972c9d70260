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

        /// <summary>When the ledger bookings were last exported (DATEV or FiBu).</summary>
        public DateTime? LastLedgerBookingExportUTC { get; set; }
    }
}
