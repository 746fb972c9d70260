// Stand-in for android.app.Notification.
namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
    }
}
