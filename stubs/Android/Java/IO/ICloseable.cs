// Stand-in for java.io.Closeable.
using Android.Runtime;

namespace Java.IO
{
    public interface ICloseable : IJavaObject
    {
        void Close();
    }
}
