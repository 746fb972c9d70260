// Stand-in for android.app.Presentation: a dialog shown on another display with its own content view.
using Android.Content;
using Android.Views;

namespace Android.App
{
    public class Presentation : Java.Lang.Object
    {
        private View m_ContentView;

        public Presentation(Context outerContext, Display display)
        {
        }

        /// <summary>What it shows, for the host to look at.</summary>
        public View ContentView => m_ContentView;

        public void SetContentView(View view)
        {
            m_ContentView = view;
        }

        public void Show()
        {
        }

        public void Dismiss()
        {
        }
    }
}
