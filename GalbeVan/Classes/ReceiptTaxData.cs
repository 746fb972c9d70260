namespace GalbeVan.Classes
{
    /// <summary>The gross, net and tax amounts of one receipt at one VAT rate.</summary>
    public class ReceiptTaxData
    {
        public int ReceiptId { get; set; }

        public decimal TaxRate { get; set; }

        public decimal Gross { get; set; }

        public decimal Net { get; set; }

        public decimal Tax { get; set; }
    }
}
