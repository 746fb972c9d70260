using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>A position (article line) of a receipt in the journal database.</summary>
    public class ReceiptPositionData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public int ReceiptId { get; set; }

        public string ArticleName { get; set; }

        public decimal Quantity { get; set; }

        /// <summary>Gross price of one unit.</summary>
        public decimal UnitPrice { get; set; }

        /// <summary>VAT rate in percent.</summary>
        public decimal TaxRate { get; set; }
    }
}
