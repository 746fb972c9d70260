namespace GalbeVan.Common
{
    /// <summary>App-wide state shared across the app.</summary>
    public static partial class CommonVariables
    {
    }
}
