using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>Settings of one printer, kept in the local settings database.</summary>
    public class PrinterSettings
    {
        [PrimaryKey]
        public int PrinterType { get; set; }

        public int ESCPOSPrinterDotsPerLine { get; set; }
    }
}
