// Stand-in for android.graphics.Canvas: draws into the bitmap's pixels through SkiaSharp; text is
// shaped with HarfBuzz, as Android does, so fonts that build glyphs by substitution draw right.
using SkiaSharp;
using SkiaSharp.HarfBuzz;

namespace Android.Graphics
{
    public partial class Canvas : Java.Lang.Object
    {
        private readonly SKCanvas m_Canvas;

        public Canvas(Bitmap bitmap)
        {
            m_Canvas = new SKCanvas(bitmap.Pixels);
        }

        public void DrawColor(Color color)
        {
            m_Canvas.DrawColor((SKColor)(uint)color.ToArgb(), SKBlendMode.SrcOver);
            m_Canvas.Flush();
        }

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
            m_Canvas.DrawBitmap(bitmap.Pixels, left, top);
            m_Canvas.Flush();
        }

        /// <summary>Draws the text with its origin at x on the baseline y, underlined if the paint says so.</summary>
        public void DrawText(string text, float x, float y, Paint paint)
        {
            using (var font = paint.CreateFont())
            using (var skPaint = paint.CreatePaint())
            using (var shaper = new SKShaper(font.Typeface))
            {
                m_Canvas.DrawShapedText(shaper, text, x, y, SKTextAlign.Left, font, skPaint);
                if (paint.UnderlineText)
                {
                    var metrics = font.Metrics;
                    float thickness = metrics.UnderlineThickness ?? font.Size / 18;
                    float position = metrics.UnderlinePosition ?? font.Size / 9;
                    m_Canvas.DrawRect(x, y + position, shaper.Shape(text, font).Width, thickness, skPaint);
                }
            }
            m_Canvas.Flush();
        }

        public void Translate(float dx, float dy)
        {
            m_Canvas.Translate(dx, dy);
        }
    }
}
