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
            Display = display;
        }

        /// <summary>The display it shows on.</summary>
        public Display Display { get; }

        /// <summary>What it shows, for the host to look at.</summary>
        public View ContentView => m_ContentView;

        public bool IsShowing { get; private set; }

        public void SetContentView(View view)
        {
            m_ContentView = view;
        }

        public void Show()
        {
            IsShowing = true;
        }

        public void Dismiss()
        {
            IsShowing = false;
        }
    }
}
