// Stand-in for android.content.ServiceConnection: told when a bound service connects and disconnects.
namespace Android.Content
{
    public interface IServiceConnection
    {
        void OnServiceConnected(ComponentName name, Android.OS.IBinder service);

        void OnServiceDisconnected(ComponentName name);
    }

    [System.Flags]
    public enum Bind
    {
        AutoCreate = 1
    }
}
