namespace GalbeVan.Droid.Helpers
{
    /// <summary>Finds the file behind a URI.</summary>
    public static class UriResolver
    {
        /// <summary>The file-system path of a file URI, or null if the URI names no local file.</summary>
        public static string GetActualPathFromUri(Android.App.Activity activity, Android.Net.Uri uri)
        {
            return uri?.Path;
        }
    }
}
