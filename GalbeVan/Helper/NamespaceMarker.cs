namespace GalbeVan.Helper
{
    /// <summary>
    /// The Epson TSE file imports this namespace but uses none of its types; a namespace exists only
    /// with a type in it.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
