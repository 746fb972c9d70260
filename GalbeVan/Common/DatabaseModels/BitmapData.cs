using System.Collections;

namespace GalbeVan.Common.DatabaseModels
{
    /// <summary>A black-and-white image: one dot per pixel, row by row (index y * Width + x), true = black.</summary>
    public class BitmapData
    {
        public BitArray Dots { get; set; }

        public int Height { get; set; }

        public int Width { get; set; }
    }
}
