// Stand-in for android.util.DisplayMetrics: size and density of a screen.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public float Density { get; set; }
    }
}
