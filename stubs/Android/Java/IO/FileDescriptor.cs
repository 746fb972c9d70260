// Stand-in for java.io.FileDescriptor: an open file stream on this machine.
namespace Java.IO
{
    public class FileDescriptor : Java.Lang.Object
    {
        public FileDescriptor(System.IO.FileStream stream)
        {
            Stream = stream;
        }

        internal System.IO.FileStream Stream { get; }
    }
}
