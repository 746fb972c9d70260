using System.IO;
using System.Threading.Tasks;

namespace GalbeVan.Droid
{
    /// <summary>
    /// Holds the members of MainActivity that the InterfaceImplementations name (request codes and
    /// completion sources) until MainActivity.cs compiles; delete this file when MainActivity.cs
    /// joins the project.
    /// </summary>
    public class MainActivity : Android.App.Activity
    {
        public static readonly int PickImageId = 1000;
        public static readonly int SelectFolderForRestoreBackupID = 2001;
        public static readonly int SelectFolderForImportDBID = 2002;
        public static readonly int SelectFileForArticleImport = 2003;
        public static readonly int SumUpPayment = 3000;
        public static readonly int SelectFolderForSaveDatabases = 4000;
        public static readonly int SelectFileForArticleExport = 4001;
        public static readonly int SelectFolderForDSFinVKExport = 4002;
        public static readonly int SelectFolderForErrorLogExport = 4003;
        public static readonly int SelectFolderForFiBuExport = 4004;
        public static readonly int SelectFolderForDatevExport = 4005;
        public static readonly int SelectFolderForCustomerCardExport = 4006;
        public static readonly int SelectFolderForGDPdUExport = 4007;
        public static readonly int SelectFolderForReceiptsExport = 4008;
        public static readonly int SelectFolderForImage = 4009;
        public static readonly int SelectFolderForDebugTSELogExport = 4010;
        public static readonly int SelectFileForCustomersExport = 4011;
        public static readonly int SelectFolderForSaveDatabasesIncludeLocalSettings = 4012;
        public static readonly int SelectFolderForDEPExport = 4013;
        public static readonly int SelectFileForVouchersExport = 4014;

        public TaskCompletionSource<Stream> PickImageTaskCompletionSource { set; get; }
        public TaskCompletionSource<Android.Net.Uri> PickFileTaskCompletionSource { set; get; }
        public TaskCompletionSource<bool> PermissionRequestTaskCompletionSource { set; get; }
    }
}
