// Stand-in for java.nio.ByteBuffer (only passed through by the USB transport, which this machine lacks).
namespace Java.Nio
{
    public class ByteBuffer : Java.Lang.Object
    {
    }
}
