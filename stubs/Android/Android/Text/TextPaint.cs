// Stand-in for android.text.TextPaint: a paint used for laying out text.
namespace Android.Text
{
    public partial class TextPaint : Android.Graphics.Paint
    {
        public TextPaint(Android.Graphics.Paint p) : base(p)
        {
        }
    }
}
