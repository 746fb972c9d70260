// Stand-in for android.provider.MediaStore: the image collection lives in folders under the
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

        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");
            }
        }
    }
}
