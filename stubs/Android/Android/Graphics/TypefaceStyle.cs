// Stand-in for the android.graphics.Typeface style constants.
namespace Android.Graphics
{
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1
    }
}
