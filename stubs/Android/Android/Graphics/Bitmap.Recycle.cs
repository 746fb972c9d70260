// Stand-in for android.graphics.Bitmap.recycle(): frees the pixels.
namespace Android.Graphics
{
    public partial class Bitmap
    {
        public void Recycle()
        {
            Pixels.Dispose();
        }
    }
}
