// Stand-in for androidx.documentfile.provider.DocumentFile over folders and files on this machine
// (tree and document URIs are file:// URIs of local paths).
using System.IO;
using System.Linq;

namespace AndroidX.DocumentFile.Provider
{
    public class DocumentFile : Java.Lang.Object
    {
        private readonly string m_Path;

        private DocumentFile(string path)
        {
            m_Path = path;
        }

        /// <summary>The folder or file that the URI names, or null if it names nothing on this machine.</summary>
        public static DocumentFile FromTreeUri(Android.Content.Context context, Android.Net.Uri treeUri)
        {
            string path = treeUri?.Path;
            return path != null && (Directory.Exists(path) || File.Exists(path)) ? new DocumentFile(path) : null;
        }

        public static DocumentFile FromFile(Java.IO.File file)
        {
            return new DocumentFile(file.AbsolutePath);
        }

        public bool IsDirectory => Directory.Exists(m_Path);

        public string Name => Path.GetFileName(m_Path);

        public Android.Net.Uri Uri => Android.Net.Uri.FromFile(new Java.IO.File(m_Path));

        /// <summary>The child with exactly this name, or null.</summary>
        public DocumentFile FindFile(string displayName)
        {
            string path = Path.Combine(m_Path, displayName);
            return File.Exists(path) || Directory.Exists(path) ? new DocumentFile(path) : null;
        }

        /// <summary>
        /// A new empty file; like the system's provider, characters not allowed in file names become
        /// '_', a name whose extension is not that of a known MIME type gets the type's extension
        /// added, and a taken name gets " (n)" added.
        /// </summary>
        public DocumentFile CreateFile(string mimeType, string displayName)
        {
            if (s_Extensions.TryGetValue(mimeType, out string extension) && !displayName.EndsWith(extension, System.StringComparison.OrdinalIgnoreCase))
                displayName += extension;
            string path = FreePath(displayName);
            File.WriteAllBytes(path, new byte[0]);
            return new DocumentFile(path);
        }

        public DocumentFile CreateDirectory(string displayName)
        {
            string path = FreePath(displayName);
            Directory.CreateDirectory(path);
            return new DocumentFile(path);
        }

        private static readonly System.Collections.Generic.Dictionary<string, string> s_Extensions = new System.Collections.Generic.Dictionary<string, string>
        {
            { "image/png", ".png" }, { "application/pdf", ".pdf" }
        };

        private string FreePath(string displayName)
        {
            displayName = new string(displayName.Select(c => c < ' ' || c == (char)0x7F || "\"*/:<>?\\|".IndexOf(c) >= 0 ? '_' : c).ToArray());
            string path = Path.Combine(m_Path, displayName);
            for (int i = 1; File.Exists(path) || Directory.Exists(path); i++)
            {
                path = Path.Combine(m_Path, Path.GetFileNameWithoutExtension(displayName) + " (" + i + ")" + Path.GetExtension(displayName));
            }
            return path;
        }
    }
}
