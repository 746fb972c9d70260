namespace GalbeVan.Common
{
    /// <summary>Constants shared across the app.</summary>
    public static partial class CommonConstants
    {
    }
}
