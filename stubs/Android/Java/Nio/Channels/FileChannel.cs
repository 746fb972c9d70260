// Stand-in for java.nio.channels.FileChannel over an open file stream.
using System.Threading.Tasks;

namespace Java.Nio.Channels
{
    public class FileChannel : Java.Lang.Object
    {
        private readonly System.IO.FileStream m_Stream;

        internal FileChannel(System.IO.FileStream stream)
        {
            m_Stream = stream;
        }

        /// <summary>Cuts the file to the size and moves the position back if it lay beyond.</summary>
        public Task<FileChannel> TruncateAsync(long size)
        {
            if (m_Stream.Length > size)
            {
                m_Stream.SetLength(size);
            }
            if (m_Stream.Position > size)
            {
                m_Stream.Position = size;
            }
            return Task.FromResult(this);
        }
    }
}
