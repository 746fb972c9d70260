// Stand-in for android.print.PrintAttributes: page size and the like of a print job (none are set here).
namespace Android.Print
{
    public partial class PrintAttributes : Java.Lang.Object
    {
    }
}
