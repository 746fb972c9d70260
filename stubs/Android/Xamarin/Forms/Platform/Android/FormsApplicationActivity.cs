// Stand-in for Xamarin.Forms' Android host activity: it loads the Forms application and passes
// the activity's lifecycle on to it.
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : Activity
    {
        private Xamarin.Forms.Application m_Application;

        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            m_Application = application;
            Xamarin.Forms.Application.SetCurrentApplication(application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            m_Application?.SendStart();
        }

        protected override void OnResume()
        {
            base.OnResume();
            m_Application?.SendResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            m_Application?.SendSleep();
        }
    }
}
