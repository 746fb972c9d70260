// Stand-in for android.net.Uri over System.Uri; file:// URIs name paths on this machine.
using System;
using System.Linq;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        private readonly string m_Text;

        protected Uri(string text)
        {
            m_Text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);

        public string Scheme => m_Text.Contains(':') ? m_Text.Substring(0, m_Text.IndexOf(':')) : null;

        /// <summary>The decoded path of a file:// URI (a path on this machine), else null.</summary>
        public string Path => System.Uri.TryCreate(m_Text, UriKind.Absolute, out var u) && u.IsFile ? u.LocalPath : null;

        /// <summary>Encodes the text for a URI: all but letters, digits and _-!.~'()* are escaped.</summary>
        public static string Encode(string s) => s == null ? null : System.Uri.EscapeDataString(s);

        public string GetQueryParameter(string key)
        {
            int q = m_Text.IndexOf('?');
            if (q < 0)
                return null;
            foreach (var part in m_Text.Substring(q + 1).Split('#')[0].Split('&'))
            {
                var kv = part.Split(new[] { '=' }, 2);
                if (UnescapeDataString(kv[0]) == key)
                    return kv.Length > 1 ? UnescapeDataString(kv[1].Replace('+', ' ')) : "";
            }
            return null;
        }

        private static string UnescapeDataString(string s) => System.Uri.UnescapeDataString(s);

        public override string ToString() => m_Text;

        public override bool Equals(object obj) => obj is Uri other && other.m_Text == m_Text;

        public override int GetHashCode() => m_Text.GetHashCode();
    }
}
