// Stand-in for android.content.res.Resources: the measures of the host's screen.
namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        /// <summary>The system resources.</summary>
        public static Resources System { get; } = new Resources();

        public Android.Util.DisplayMetrics DisplayMetrics => Android.App.Host.DisplayMetrics;
    }
}
