// Stand-in for Xamarin.Forms' Android platform activity: the activity that hosts the Forms application.
namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : global::Android.App.Activity
    {
    }
}
