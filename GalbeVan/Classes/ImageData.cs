namespace GalbeVan.Classes
{
    /// <summary>A picked image as PNG and as ESC/POS print data.</summary>
    public class ImageData
    {
        public string Base64ImageStringColor { get; set; }

        public int ImageHeight { get; set; }

        public int ImageWidth { get; set; }

        public string ESCPOSImagePrintString { get; set; }
    }
}
