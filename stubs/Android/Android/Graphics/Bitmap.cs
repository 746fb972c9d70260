// Stand-in for android.graphics.Bitmap: real ARGB pixels held by SkiaSharp, encoded as real PNG or JPEG.
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
    public partial class Bitmap : Java.Lang.Object
    {
        internal SKBitmap Pixels { get; private set; }

        private Config m_Config;

        internal Bitmap(SKBitmap pixels, Config config)
        {
            Pixels = pixels;
            m_Config = config;
        }

        public int Width => Pixels.Width;

        public int Height => Pixels.Height;

        /// <summary>A new bitmap whose pixels are all transparent.</summary>
        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            var pixels = new SKBitmap(new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul));
            pixels.Erase(SKColors.Transparent);
            return new Bitmap(pixels, config);
        }

        /// <summary>The source scaled to the size; without filter each pixel takes its nearest source pixel.</summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            var pixels = new SKBitmap(new SKImageInfo(dstWidth, dstHeight, SKColorType.Bgra8888, SKAlphaType.Premul));
            src.Pixels.ScalePixels(pixels, filter ? new SKSamplingOptions(SKFilterMode.Linear) : new SKSamplingOptions(SKFilterMode.Nearest));
            return new Bitmap(pixels, src.m_Config);
        }

        public Config GetConfig() => m_Config;

        /// <summary>The colour at (x, y) as an ARGB int.</summary>
        public int GetPixel(int x, int y) => (int)(uint)Pixels.GetPixel(x, y);

        /// <summary>Writes the bitmap to the stream as JPEG or PNG.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            using (var data = Pixels.Encode(format == CompressFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, quality))
            {
                if (data == null)
                    return false;
                data.SaveTo(stream);
                return true;
            }
        }

        public sealed class Config : Java.Lang.Object
        {
            public static Config Argb8888 { get; } = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            public static CompressFormat Jpeg { get; } = new CompressFormat();
            public static CompressFormat Png { get; } = new CompressFormat();
        }
    }
}
