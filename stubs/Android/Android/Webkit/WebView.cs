// Stand-in for android.webkit.WebView: keeps the page it is given, so that its print adapter prints it.
namespace Android.Webkit
{
    public partial class WebView : Java.Lang.Object
    {
        private string m_Data;

        public WebView(Android.Content.Context context)
        {
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            m_Data = data;
        }

        public Android.Print.PrintDocumentAdapter CreatePrintDocumentAdapter(string documentName)
        {
            return new Android.Print.PrintDocumentAdapter() { Document = m_Data };
        }
    }
}
