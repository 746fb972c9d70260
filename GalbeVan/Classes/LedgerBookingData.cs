using System;
using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>A ledger booking (cash book entry) of the journal database.</summary>
    public class LedgerBookingData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime TimeStampUTC { get; set; }

        /// <summary>Gross amount; negative amounts are credit bookings on the account.</summary>
        public decimal Amount { get; set; }

        public string Account { get; set; }

        public string ContraAccount { get; set; }

        /// <summary>Document number (e.g. the receipt number).</summary>
        public string ReceiptNumber { get; set; }

        public string Text { get; set; }
    }
}
