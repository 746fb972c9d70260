// Stand-in for android.webkit.WebView: loads the page it is given after the call returns, as Android
// does, and tells its client when the page has finished; its print adapter prints the page loaded so
// far (none yet: a blank page).
using System.Threading.Tasks;

namespace Android.Webkit
{
    public partial class WebView : Java.Lang.Object
    {
        private string m_Data = "";
        private WebViewClient m_Client;

        public WebView(Android.Content.Context context)
        {
        }

        public void SetWebViewClient(WebViewClient client)
        {
            m_Client = client;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Task.Run(async () =>
            {
                await Task.Delay(20);
                m_Data = data;
                m_Client?.OnPageFinished(this, baseUrl);
            });
        }

        public Android.Print.PrintDocumentAdapter CreatePrintDocumentAdapter(string documentName)
        {
            return new Android.Print.PrintDocumentAdapter() { Document = m_Data };
        }
    }
}
