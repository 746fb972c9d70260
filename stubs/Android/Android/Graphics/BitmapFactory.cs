// Stand-in for android.graphics.BitmapFactory: decodes PNG, JPEG and the other formats SkiaSharp reads.
using SkiaSharp;

namespace Android.Graphics
{
    public partial class BitmapFactory : Java.Lang.Object
    {
        /// <summary>The decoded image, or null if the bytes are no image.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            using (var skData = SKData.CreateCopy(new System.ReadOnlySpan<byte>(data, offset, length)))
            {
                var decoded = SKBitmap.Decode(skData);
                if (decoded == null)
                    return null;
                var pixels = new SKBitmap(new SKImageInfo(decoded.Width, decoded.Height, SKColorType.Bgra8888, SKAlphaType.Premul));
                decoded.CopyTo(pixels, SKColorType.Bgra8888);
                decoded.Dispose();
                return new Bitmap(pixels, Bitmap.Config.Argb8888);
            }
        }
    }
}
