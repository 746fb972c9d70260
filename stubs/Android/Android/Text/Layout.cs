// Stand-in for android.text.Layout: lines of text laid out at a width, drawn onto a canvas.
using System.Collections.Generic;

namespace Android.Text
{
    public abstract partial class Layout : Java.Lang.Object
    {
        public enum Alignment
        {
            AlignNormal,
            AlignOpposite,
            AlignCenter
        }

        protected readonly List<string> m_Lines = new List<string>();
        protected readonly TextPaint m_Paint;
        protected readonly Alignment m_Align;
        protected int m_Ascent;
        protected int m_LineHeight;

        protected Layout(TextPaint paint, int width, Alignment align)
        {
            m_Paint = paint;
            Width = width;
            m_Align = align;
        }

        public int Width { get; }

        public int Height => m_Lines.Count * m_LineHeight;

        /// <summary>Draws each line on its baseline, placed left, centred or right in the width.</summary>
        public void Draw(Android.Graphics.Canvas canvas)
        {
            for (int i = 0; i < m_Lines.Count; i++)
            {
                string line = m_Lines[i].TrimEnd(' ');
                float lineWidth = m_Paint.MeasureText(line, 0, line.Length);
                float x = 0;
                if (m_Align == Alignment.AlignCenter)
                    x = (Width - lineWidth) / 2;
                else if (m_Align == Alignment.AlignOpposite)
                    x = Width - lineWidth;
                canvas.DrawText(line, x, (i * m_LineHeight) - m_Ascent, m_Paint);
            }
        }
    }
}
