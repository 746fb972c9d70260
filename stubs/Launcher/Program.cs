// The launcher: plays Android's part in starting the app. It brings up the host (Forms with its
// platform services, the app's assembly loaded); starting MainActivity follows once it compiles.
namespace Launcher
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);
            Android.App.Host.Show("host ready: " + typeof(GalbeVan.Droid.Helpers.CommonFunctions).Assembly.GetName().Name);
            return 0;
        }
    }
}
