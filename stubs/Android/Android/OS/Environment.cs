// Stand-in for android.os.Environment: the external storage is the folder ExternalStorage under HOME.
namespace Android.OS
{
    public static class Environment
    {
        public const string DirectoryDocuments = "Documents";

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("HOME") ?? System.IO.Path.GetTempPath(), "ExternalStorage"));

        /// <summary>The public folder of this type on the external storage (created if missing).</summary>
        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            string path = System.IO.Path.Combine(ExternalStorageDirectory.AbsolutePath, type);
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }
}
