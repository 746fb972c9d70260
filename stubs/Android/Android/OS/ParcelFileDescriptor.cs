// Stand-in for android.os.ParcelFileDescriptor: an open file on this machine.
namespace Android.OS
{
    public class ParcelFileDescriptor : Java.Lang.Object
    {
        public ParcelFileDescriptor(Java.IO.FileDescriptor fileDescriptor)
        {
            FileDescriptor = fileDescriptor;
        }

        public Java.IO.FileDescriptor FileDescriptor { get; }

        public void Close()
        {
            FileDescriptor.Stream.Dispose();
        }
    }
}
