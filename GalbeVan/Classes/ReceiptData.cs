using System;
using System.Collections.Generic;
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

        /// <summary>A receipt made in training mode (no real sale).</summary>
        public bool IsTrainingReceipt { get; set; }

        /// <summary>The number of the customer card (RFID) the receipt was paid with; null if none.</summary>
        public string CustomerCardNumber { get; set; }

        /// <summary>The positions, filled by LocalDataStore.GetReceipts when asked for.</summary>
        [Ignore]
        public List<ReceiptPositionData> Positions { get; set; }
    }
}
