// Stand-in for android.os.IBinder: the interface of a bound service.
namespace Android.OS
{
    public interface IBinder : Android.Runtime.IJavaObject
    {
    }
}
