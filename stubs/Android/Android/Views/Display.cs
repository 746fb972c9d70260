// Stand-in for android.view.Display: a physical screen.
namespace Android.Views
{
    public class Display : Java.Lang.Object
    {
    }
}
