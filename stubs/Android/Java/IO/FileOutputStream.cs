// Stand-in for java.io.FileOutputStream on an open file descriptor.
using System.Threading.Tasks;

namespace Java.IO
{
    public class FileOutputStream : Java.Lang.Object
    {
        private readonly FileDescriptor m_FileDescriptor;

        public FileOutputStream(FileDescriptor fd)
        {
            m_FileDescriptor = fd;
            Channel = new Java.Nio.Channels.FileChannel(fd.Stream);
        }

        public Java.Nio.Channels.FileChannel Channel { get; }

        public Task WriteAsync(byte[] buffer)
        {
            return m_FileDescriptor.Stream.WriteAsync(buffer, 0, buffer.Length);
        }

        /// <summary>Closes the stream and with it the file descriptor, as Java does.</summary>
        public void Close()
        {
            m_FileDescriptor.Stream.Dispose();
        }
    }
}
