// Stand-in for android.print.PrintDocumentAdapter: the document that a print job prints (here the
// HTML page of the WebView that made it).
namespace Android.Print
{
    public partial class PrintDocumentAdapter : Java.Lang.Object
    {
        internal string Document { get; set; }
    }
}
