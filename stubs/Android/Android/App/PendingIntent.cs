// Stand-in for android.app.PendingIntent: an intent for the system to send later (here no USB device asks for it).
namespace Android.App
{
    public sealed partial class PendingIntent : Java.Lang.Object
    {
        private PendingIntent()
        {
        }

        public static PendingIntent GetBroadcast(Android.Content.Context context, int requestCode, Android.Content.Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent();
        }
    }

    [System.Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000,
        Immutable = 0x04000000,
        Mutable = 0x02000000
    }
}
