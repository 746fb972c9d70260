namespace GalbeVan
{
    /// <summary>App-wide names and enums.</summary>
    public static partial class Globals
    {
    }
}
