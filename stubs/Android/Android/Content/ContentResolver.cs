// Stand-in for android.content.ContentResolver over file:// URIs on this machine.
using System.IO;

namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object
    {
        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            return new FileStream(uri.Path, FileMode.Open, FileAccess.Read);
        }

        public Stream OpenOutputStream(Android.Net.Uri uri)
        {
            return OpenOutputStream(uri, "w");
        }

        /// <summary>
        /// Opens the file for writing: "wt" truncates, "wa" appends, and "w" writes from the start
        /// without truncating, as a document provider may do.
        /// </summary>
        public Stream OpenOutputStream(Android.Net.Uri uri, string mode)
        {
            return new FileStream(uri.Path, mode == "wa" ? FileMode.Append : mode == "w" ? FileMode.OpenOrCreate : FileMode.Create, FileAccess.Write);
        }

        /// <summary>
        /// Adds an empty file to the media collection: &lt;external storage&gt;/&lt;relative_path&gt;/&lt;_display_name&gt;,
        /// with the extension of its MIME type added to a bare name. The image collection takes
        /// image MIME types only. Returns the new file's URI.
        /// </summary>
        public Android.Net.Uri Insert(Android.Net.Uri url, ContentValues values)
        {
            string mimeType = values.GetAsString(Android.Provider.MediaStore.IMediaColumns.MimeType) ?? "";
            if (url.Equals(Android.Provider.MediaStore.Images.Media.ExternalContentUri) && !mimeType.StartsWith("image/"))
            {
                throw new System.ArgumentException("MIME type " + mimeType + " cannot be inserted into " + url + "; expected MIME type under image/*");
            }
            string folder = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, values.GetAsString(Android.Provider.MediaStore.IMediaColumns.RelativePath) ?? "");
            string name = values.GetAsString(Android.Provider.MediaStore.IMediaColumns.DisplayName);
            if (!Path.HasExtension(name) && mimeType.Contains('/'))
            {
                name += "." + mimeType.Substring(mimeType.IndexOf('/') + 1);
            }
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, new byte[0]);
            return Android.Net.Uri.FromFile(new Java.IO.File(path));
        }

        /// <summary>Opens the file for reading ("r") or writing (other modes).</summary>
        public Android.OS.ParcelFileDescriptor OpenFileDescriptor(Android.Net.Uri uri, string mode)
        {
            var stream = mode == "r" ? new FileStream(uri.Path, FileMode.Open, FileAccess.Read) : new FileStream(uri.Path, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            return new Android.OS.ParcelFileDescriptor(new Java.IO.FileDescriptor(stream));
        }
    }
}
