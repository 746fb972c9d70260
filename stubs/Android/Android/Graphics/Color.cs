// Stand-in for android.graphics.Color: an ARGB colour.
namespace Android.Graphics
{
    public partial struct Color
    {
        private readonly int m_Argb;

        public Color(int argb)
        {
            m_Argb = argb;
        }

        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        public static Color Black => new Color(unchecked((int)0xFF000000));

        public int ToArgb() => m_Argb;

        public static int GetRedComponent(int color) => (color >> 16) & 0xFF;

        public static int GetGreenComponent(int color) => (color >> 8) & 0xFF;

        public static int GetBlueComponent(int color) => color & 0xFF;
    }
}
