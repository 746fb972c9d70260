using System;
using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>A receipt of the journal database, with its signed compact form for the DEP.</summary>
    public class ReceiptData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime TimeStampUTC { get; set; }

        public decimal TotalAmount { get; set; }

        public string CompactSignedReceipt { get; set; }
    }
}
