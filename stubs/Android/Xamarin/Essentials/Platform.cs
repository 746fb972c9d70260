// Stand-in for Xamarin.Essentials' Android platform part (the served package is a reference build that throws).
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        /// <summary>Essentials keeps no state of its own here.</summary>
        public static void Init(Activity activity, Bundle bundle)
        {
        }

        /// <summary>Essentials keeps no permission requests of its own here.</summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }
    }
}
