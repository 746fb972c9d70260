// Stand-in for android.graphics.Paint: colour, text size, typeface and underline; text is measured
// shaped (HarfBuzz), as Android does.
using SkiaSharp;
using SkiaSharp.HarfBuzz;

namespace Android.Graphics
{
    public partial class Paint : Java.Lang.Object
    {
        public Paint()
        {
        }

        public Paint(Paint paint)
        {
            Color = paint.Color;
            TextSize = paint.TextSize;
            Typeface = paint.Typeface;
            UnderlineText = paint.UnderlineText;
            m_Style = paint.m_Style;
        }

        public Color Color { get; set; } = Color.Black;

        public float TextSize { get; set; } = 12;

        public bool UnderlineText { get; set; }

        public Typeface Typeface { get; private set; }

        private Style m_Style = Style.Fill;

        public void SetStyle(Style style)
        {
            m_Style = style;
        }

        public Typeface SetTypeface(Typeface typeface)
        {
            Typeface = typeface;
            return typeface;
        }

        /// <summary>The ink bounds of the text, relative to the origin on the baseline.</summary>
        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            using (var font = CreateFont())
            {
                font.MeasureText(text.Substring(start, end - start), out SKRect r);
                bounds.Left = (int)System.Math.Floor(r.Left);
                bounds.Top = (int)System.Math.Floor(r.Top);
                bounds.Right = (int)System.Math.Ceiling(r.Right);
                bounds.Bottom = (int)System.Math.Ceiling(r.Bottom);
            }
        }

        /// <summary>The advance width of the shaped text.</summary>
        public float MeasureText(string text, int start, int end)
        {
            using (var font = CreateFont())
            using (var shaper = new SKShaper(font.Typeface))
            {
                return shaper.Shape(text.Substring(start, end - start), font).Width;
            }
        }

        internal SKFont CreateFont()
        {
            return new SKFont(Typeface?.Font ?? SKTypeface.Default, TextSize) { Edging = SKFontEdging.Alias };
        }

        internal SKPaint CreatePaint()
        {
            return new SKPaint { Color = (SKColor)(uint)Color.ToArgb(), IsAntialias = false, Style = SKPaintStyle.Fill };
        }

        public sealed class Style : Java.Lang.Object
        {
            public static Style Fill { get; } = new Style();
        }
    }
}
