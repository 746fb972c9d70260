namespace GalbeVan.Common
{
    /// <summary>The app's colour schemes.</summary>
    public static partial class ColorSchemes
    {
    }
}
