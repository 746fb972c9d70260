// Stand-in for android.content.ContentResolver over file:// URIs on this machine.
using System.IO;

namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object
    {
        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            return new FileStream(uri.LocalPath, FileMode.Open, FileAccess.Read);
        }

        public Stream OpenOutputStream(Android.Net.Uri uri)
        {
            return OpenOutputStream(uri, "w");
        }

        /// <summary>Opens the file for writing; "w" and "wt" truncate, "wa" appends.</summary>
        public Stream OpenOutputStream(Android.Net.Uri uri, string mode)
        {
            return new FileStream(uri.LocalPath, mode == "wa" ? FileMode.Append : FileMode.Create, FileAccess.Write);
        }
    }
}
