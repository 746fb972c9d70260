namespace GalbeVan.Common
{
    /// <summary>An image as ESC/POS printer commands (base64) with its size in dots.</summary>
    public class ESCPOSPrinterImageData
    {
        public string Base64ImageString { get; set; }

        public int Height { get; set; }

        public int Width { get; set; }
    }
}
