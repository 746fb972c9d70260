// Stand-in for androidx.core.app.ActivityCompat: permission requests go to the host, which asks the
// user and answers the activity.
namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        /// <summary>True once the user has denied the permission, as on Android.</summary>
        public static bool ShouldShowRequestPermissionRationale(Android.App.Activity activity, string permission)
        {
            return Android.App.Host.WasPermissionDenied(permission);
        }

        public static void RequestPermissions(Android.App.Activity activity, string[] permissions, int requestCode)
        {
            Android.App.Host.RequestPermissions(activity, permissions, requestCode);
        }
    }
}
