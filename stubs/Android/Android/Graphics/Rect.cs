// Stand-in for android.graphics.Rect: an integer rectangle.
namespace Android.Graphics
{
    public partial class Rect : Java.Lang.Object
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }
}
