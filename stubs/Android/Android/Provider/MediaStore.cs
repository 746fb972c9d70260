// Stand-in for android.provider.MediaStore: the image and file collections live in folders under the
// external storage folder (Android.OS.Environment.ExternalStorageDirectory).
namespace Android.Provider
{
    public static class MediaStore
    {
        public static class IMediaColumns
        {
            public const string DisplayName = "_display_name";
            public const string MimeType = "mime_type";
            public const string RelativePath = "relative_path";
        }

        public static class Files
        {
            public static Android.Net.Uri GetContentUri(string volumeName) => Android.Net.Uri.Parse("content://media/" + volumeName + "/file");
        }

        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");
            }
        }
    }
}
