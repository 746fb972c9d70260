namespace GalbeVan.Common
{
    /// <summary>Enums shared across the app.</summary>
    public static partial class CommonEnums
    {
    }
}
