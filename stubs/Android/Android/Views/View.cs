// Stand-in for android.view.View: a view of a window.
namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Android.Content.Context context)
        {
        }
    }
}
