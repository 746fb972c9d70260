// Stand-in for android.content.BroadcastReceiver: receives the broadcast intents it is registered for.
namespace Android.Content
{
    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}
