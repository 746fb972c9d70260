// Stand-in for android.graphics.Typeface: a font of this machine (fontconfig) or from the app's assets, held by SkiaSharp.
using SkiaSharp;

namespace Android.Graphics
{
    public partial class Typeface : Java.Lang.Object
    {
        internal SKTypeface Font { get; }

        private Typeface(SKTypeface font)
        {
            Font = font;
        }

        public static Typeface Monospace { get; } = new Typeface(SKFontManager.Default.MatchFamily("monospace"));

        public static Typeface Create(Typeface family, TypefaceStyle style)
        {
            return new Typeface(SKFontManager.Default.MatchFamily(family.Font.FamilyName, style == TypefaceStyle.Bold ? SKFontStyle.Bold : SKFontStyle.Normal));
        }

        /// <summary>Loads a font file from the assets; a missing asset throws.</summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            using (var stream = mgr.Open(path))
            {
                return new Typeface(SKTypeface.FromStream(stream));
            }
        }
    }
}
