// Stand-in for android.app.PendingIntent: an intent that the system sends later for the app.
namespace Android.App
{
    public sealed partial class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Android.Content.Intent intent)
        {
            Intent = intent;
        }

        internal Android.Content.Intent Intent { get; }

        public static PendingIntent GetBroadcast(Android.Content.Context context, int requestCode, Android.Content.Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent);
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
