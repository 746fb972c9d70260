// Stand-in for android.text.StaticLayout: breaks the text into lines at spaces (and inside words
// too long for a line) so that each line fits the width; line height from the font's ascent and descent.
using System;

namespace Android.Text
{
    public partial class StaticLayout : Layout
    {
        public StaticLayout(string source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
            : base(paint, width, align)
        {
            using (var font = paint.CreateFont())
            {
                m_Ascent = (int)Math.Floor(font.Metrics.Ascent);
                int descent = (int)Math.Ceiling(font.Metrics.Descent);
                m_LineHeight = (int)Math.Round(((descent - m_Ascent) * spacingmult) + spacingadd);
            }

            foreach (string paragraph in source.Split('\n'))
            {
                string line = "";
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && Fits(candidate.TrimEnd(' ')) == false)
                    {
                        m_Lines.Add(line + " ");
                        candidate = word;
                    }
                    // A word wider than the line is broken between characters.
                    while (candidate.Length > 1 && Fits(candidate) == false)
                    {
                        int n = candidate.Length - 1;
                        while (n > 1 && Fits(candidate.Substring(0, n)) == false)
                            n--;
                        m_Lines.Add(candidate.Substring(0, n));
                        candidate = candidate.Substring(n);
                    }
                    line = candidate;
                }
                m_Lines.Add(line);
            }
        }

        private bool Fits(string text) => m_Paint.MeasureText(text, 0, text.Length) <= Width;
    }
}
