// Stand-in for androidx.core.content.ContextCompat: the permission check asks the host, which keeps
// what the user granted.
namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Android.Content.PM.Permission CheckSelfPermission(Android.Content.Context context, string permission)
        {
            return Android.App.Host.IsPermissionGranted(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
        }
    }
}
