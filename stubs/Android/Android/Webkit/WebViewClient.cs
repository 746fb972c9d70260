// Stand-in for android.webkit.WebViewClient: hears when a WebView has finished loading a page.
namespace Android.Webkit
{
    public partial class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }
}
