using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace GalbeVan.Droid.CustomerDisplay
{
    /// <summary>
    /// The customer-facing presentation on the second screen; it shows the text sent to the
    /// customer display.
    /// </summary>
    public class SecondaryDisplay : Presentation
    {
        private static SecondaryDisplay s_Instance;

        private readonly TextView m_DisplayText;

        public SecondaryDisplay(Context outerContext, Display display) : base(outerContext, display)
        {
            m_DisplayText = new TextView(outerContext);
            SetContentView(m_DisplayText);
            s_Instance = this;
        }

        /// <summary>The last presentation created, or null.</summary>
        public static SecondaryDisplay GetInstance()
        {
            return s_Instance;
        }

        public void SetDisplayData(string data)
        {
            m_DisplayText.Text = data;
        }
    }
}
