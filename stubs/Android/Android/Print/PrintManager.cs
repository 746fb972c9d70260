// Stand-in for android.print.PrintManager (Context.PrintService): the system print service; each job's
// document is written to a file "<job name>.html" in Host.PrintFolder.
using System.IO;

namespace Android.Print
{
    public partial class PrintManager : Java.Lang.Object
    {
        public void Print(string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes)
        {
            Directory.CreateDirectory(Android.App.Host.PrintFolder);
            File.WriteAllText(Path.Combine(Android.App.Host.PrintFolder, printJobName + ".html"), documentAdapter.Document);
            Android.App.Host.Show("print: " + printJobName);
        }
    }
}
