using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using GalbeVan.Classes;
using GalbeVan.Droid;
using GalbeVan.Droid.InterfaceImplementations;
using GalbeVan.Interfaces;
using GalbeVan.ObjectManagers;
using GalbeVan.TranslationResources;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xunit;
using static GalbeVan.Tests.BackupTestHelpers;

namespace GalbeVan.Tests
{
    public class FileHandlingTests
    {
        private readonly IFileHandling m_FileHandling;
        private readonly MainActivity m_Activity;

        public FileHandlingTests()
        {
            OpenStore();
            m_FileHandling = DependencyService.Get<IFileHandling>();
            m_Activity = (MainActivity)CrossCurrentActivity.Current.Activity;
        }

        private static byte[] Png(int width, int height)
        {
            using var stream = new MemoryStream();
            // PNG is lossless, so the quality argument of 0 has no effect on the bytes.
            Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888).Compress(Bitmap.CompressFormat.Png, 0, stream);
            return stream.ToArray();
        }

        [Fact]
        public async Task ExportLogAndDebugTSELog()
        {
            Logwriter.WriteLog("Export-Test");
            // The debug TSE log is deleted first, so the export holds only the single line the
            // regex at the end matches in full.
            File.Delete(Local(Logwriter.GetDebugTSELogFileName()));
            // This setup is expected to fail with "Tse Already Initialized", which writes that one
            // debug line.
            TseEpsonTests.Open(false).Setup("123456", "12345", "54321", "Kasse1", out _);
            Host.PickerFolder = TestHost.NewFolder();
            var picked = ExpectPicker();
            var alert = TestHost.NextAlert();
            Assert.Null(await m_FileHandling.ExportLogs());
            var (code, uri) = await picked;
            Assert.Equal(MainActivity.SelectFolderForErrorLogExport, code);
            string text = await alert;
            string folder = System.IO.Path.GetFileName(Directory.GetDirectories(Host.PickerFolder, "GalbeVan_Logs_*").Single());
            Assert.Equal(AppResources.logs_erfolgreich_in_verzeichnis__x__gespeichert_.Replace("[x]", folder), text);
            Assert.Contains("Export-Test", File.ReadAllText(System.IO.Path.Combine(Host.PickerFolder, folder, Logwriter.GetLogFileName())));

            Host.PickerFolder = TestHost.NewFolder();
            picked = ExpectPicker();
            alert = TestHost.NextAlert();
            Assert.Null(await m_FileHandling.ExportDebugTSELogs());
            (code, uri) = await picked;
            Assert.Equal(MainActivity.SelectFolderForDebugTSELogExport, code);
            Assert.StartsWith(AppResources.logs_erfolgreich_in_verzeichnis__x__gespeichert_.Substring(0, 10), await alert);
            folder = Directory.GetDirectories(Host.PickerFolder, "DebugTSE_*").Single();
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d \[ObjMng_TSE_Epson.ConvertError\] Tse Error Tse Already Initialized\r?\n$", File.ReadAllText(System.IO.Path.Combine(folder, Logwriter.GetDebugTSELogFileName())));
        }

        [Fact]
        public async Task SaveImageAndPDF()
        {
            byte[] png = Png(4, 3);
            Assert.False(m_FileHandling.IsPermissionRequestForPictureFolderNecessary());
            var (success, path, reason) = await m_FileHandling.SaveImage("Bild", png);
            Assert.True(success, reason);
            Assert.Equal(png, File.ReadAllBytes(path));
            Assert.EndsWith("DCIM/GalbeVan/Bild.png", path);
            (success, path, reason) = await m_FileHandling.SavePDF("Beleg", new byte[] { 0x25, 0x50, 0x44, 0x46 });
            Assert.True(success, reason);
            Assert.EndsWith("Documents/GalbeVan/Beleg.pdf", path);

            // On Android P saving pictures needs a permission request, so both saves go through
            // the folder picker; finally sets the version back to Tiramisu.
            Android.OS.Build.VERSION.SdkInt = Android.OS.BuildVersionCodes.P;
            try
            {
                Assert.True(m_FileHandling.IsPermissionRequestForPictureFolderNecessary());
                foreach (var (save, name) in new (Func<Task<(bool?, string, string)>>, string)[] { (() => m_FileHandling.SaveImage("Bild", png), "Bild.png"), (() => m_FileHandling.SavePDF("Beleg", png), "Beleg.pdf") })
                {
                    Host.PickerFolder = TestHost.NewFolder();
                    if (name == "Bild.png")
                        File.WriteAllBytes(System.IO.Path.Combine(Host.PickerFolder, name), new byte[png.Length + 100]);
                    var picked = ExpectPicker();
                    var alert = TestHost.NextAlert();
                    // When the folder picker is used, all three values are null.
                    Assert.Equal((null, null, null), await save());
                    var (code, uri) = await picked;
                    Assert.Equal(MainActivity.SelectFolderForImage, code);
                    Assert.Equal(AppResources.die_datei_wurden_im_verzeichnis_x_gespeichert.Replace("[x]", System.IO.Path.GetFileName(Host.PickerFolder)), await alert);
                    Assert.Equal(png, File.ReadAllBytes(System.IO.Path.Combine(Host.PickerFolder, name)));
                    Assert.Single(Directory.GetFiles(Host.PickerFolder));
                }
            }
            finally
            {
                Android.OS.Build.VERSION.SdkInt = Android.OS.BuildVersionCodes.Tiramisu;
            }
        }

        [Fact]
        public async Task PickAnImage()
        {
            Host.PickerFile = System.IO.Path.Combine(TestHost.NewFolder(), "bild.png");
            File.WriteAllBytes(Host.PickerFile, Png(300, 150));
            var picked = ExpectPicker();
            // 100 is the target width: 300 × 150 is scaled to 100 × 50, keeping the aspect ratio.
            var image = m_FileHandling.GetImageDataAsync(100);
            var (code, uri) = await picked;
            Assert.Equal(MainActivity.PickImageId, code);
            var data = await image;
            Assert.Equal((100, 50), (data.ImageWidth, data.ImageHeight));
            var decoded = BitmapFactory.DecodeByteArray(Convert.FromBase64String(data.Base64ImageStringColor), 0, Convert.FromBase64String(data.Base64ImageStringColor).Length);
            Assert.Equal(100, decoded.Width);
            Assert.NotEmpty(data.ESCPOSImagePrintString);

            // A picked file that does not exist must fail with FileNotFoundException; WaitAsync
            // turns a task that never ends into a failure after 10 s.
            Host.PickerFile = System.IO.Path.Combine(TestHost.NewFolder(), "fehlt.png");
            picked = ExpectPicker();
            image = m_FileHandling.GetImageDataAsync(100);
            await picked;
            await Assert.ThrowsAsync<FileNotFoundException>(() => image.WaitAsync(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public async Task ReadAPickedFilesContent()
        {
            Host.PickerFile = System.IO.Path.Combine(TestHost.NewFolder(), "artikel.sca");
            File.WriteAllText(Host.PickerFile, "[{\"Name\":\"Tee\"}]");
            var picked = ExpectPicker();
            var content = m_FileHandling.GetContentFromSelectedFile(new List<string> { ".sca" });
            var (code, uri) = await picked;
            Assert.Equal(MainActivity.SelectFileForArticleImport, code);
            Assert.Equal("[{\"Name\":\"Tee\"}]", await content);
        }

        [Fact]
        public async Task WriteArticleCustomerAndVoucherExportFiles()
        {
            var store = OpenStore();
            store.SystemDB.Insert(new ArticleData() { Name = "Kaffee" });
            store.SystemDB.Insert(new CustomerData() { Name = "Huber" });
            store.SystemDB.Insert(new VoucherData() { Code = "G-1", Amount = 10m });
            string date = DateTime.Now.ToString("yyyyMMdd");
            var exports = new (Func<Task<(Common.CommonEnums.SaveFileResultEnum, string)>>, int, string, Func<Task<string>>, string)[]
            {
                (() => m_FileHandling.WriteArticleExportFile(null), MainActivity.SelectFileForArticleExport, "GalbeVan_Artikel_" + date + ".sca", ObjMngArticles.Instance.GetArticlesJSONExportString, "Kaffee"),
                (() => m_FileHandling.WriteCustomersExportFile(null), MainActivity.SelectFileForCustomersExport, "GalbeVan_Kunden_" + date + ".scc", ObjMngCustomers.Instance.GetCustomersJSONExportString, "Huber"),
                (() => m_FileHandling.WriteVouchersExportFile(null), MainActivity.SelectFileForVouchersExport, "GalbeVan_Gutscheine_" + date + ".scv", ObjMngCustomers.Instance.GetVouchersJSONExportString, "G-1"),
            };
            foreach (var (write, expectedCode, fileName, json, content) in exports)
            {
                Host.PickerFolder = TestHost.NewFolder();
                var picked = ExpectPicker();
                var alert = TestHost.NextAlert();
                await write();
                var (code, uri) = await picked;
                Assert.Equal(expectedCode, code);
                // Each export is named after its type, today's date as yyyyMMdd, and its own
                // extension.
                Assert.Equal(System.IO.Path.Combine(Host.PickerFolder, fileName), uri.Path);
                Assert.Equal(AppResources.export_erfolgreich_abgeschlossen, await alert);
                // The file holds exactly the JSON export string and nothing more.
                Assert.Equal(await json(), File.ReadAllText(uri.Path));
                Assert.Contains(content, File.ReadAllText(uri.Path));
            }
        }

        [Fact]
        public async Task ListingBackupsBeforeTheFirstOneGivesNoList()
        {
            string dep = Local(Globals.LocalDEPBackupFolder);
            if (Directory.Exists(dep))
                Directory.Delete(dep, true);
            // Before any DEP backup folder exists, the list is null rather than empty.
            Assert.Null(await m_FileHandling.GetDEPBackupFolderNames());
        }
    }
}
