using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using GalbeVan.Classes;
using GalbeVan.DataStore;
using GalbeVan.Droid;
using GalbeVan.Droid.InterfaceImplementations;
using GalbeVan.Interfaces;
using GalbeVan.TranslationResources;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xunit;
using static GalbeVan.DSFinV_K.TSE.TSEProcessing;

namespace GalbeVan.Tests
{
    /// <summary>
    /// Each test plays both halves of an export. The export call parks its data, starts the folder
    /// picker and returns null. The test then passes the picked folder to the matching
    /// WriteCurrentExportFiles_* call, which is the step MainActivity would otherwise take.
    /// </summary>
    public class FinancialExportsTests
    {
        static LocalDataStore s_Store;
        static Context Ctx => Android.App.Application.Context;
        static TaskCompletionSource<(Intent Intent, int RequestCode)> s_Started;

        /// <summary>The app's exports on the journal database, with the picker answering later (MainActivity's part is played by the test).</summary>
        static IFinancialExports Start()
        {
            s_Store = BackupTestHelpers.OpenStore();
            CrossCurrentActivity.Current.Activity = new MainActivity();
            Host.PickerFolder = TestHost.NewFolder();
            // The lambda captures this local, not the field, so a later Start cannot redirect a
            // picker answer that belongs to an earlier one.
            var started = s_Started = new TaskCompletionSource<(Intent, int)>();
            // The intent and request code are only recorded, and the picker is answered as
            // Canceled. Picked later turns the recorded intent into a folder.
            Host.ActivityResultProvider = (intent, code) => { started.TrySetResult((intent, code)); return (Result.Canceled, null); };
            return DependencyService.Get<IFinancialExports>();
        }

        /// <summary>The folder the picker hands back for the intent that the export started with this request code.</summary>
        static async Task<Android.Net.Uri> Picked(int requestCode)
        {
            // The ten-second bound turns an export that never starts the picker into a failure
            // instead of a hang.
            var (intent, code) = await s_Started.Task.WaitAsync(TimeSpan.FromSeconds(10));
            // With no provider, any further picker start goes the host's MainActivity way, as in
            // MainActivityWritesEachExportAndHandsItsResultOn.
            Host.ActivityResultProvider = null;
            // The request code chooses which export MainActivity writes, so a wrong code would
            // write the wrong kind.
            Assert.Equal(requestCode, code);
            return Host.Pick(intent).Data.Data;
        }

        /// <summary>The files of the export folder, which must be named product_export_timestamp.</summary>
        static string[] Files(ExportResult result, string export)
        {
            Assert.True(result.Success, result.ErrorMessage);
            Assert.Matches("^GalbeVan_" + export + @"_\d{8}_\d{6}$", result.ExportPath);
            // Ordinal order keeps the expected file arrays independent of the machine's culture.
            return Directory.GetFiles(Path.Combine(Host.PickerFolder, result.ExportPath)).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();
        }

        static string Read(ExportResult result, string file) => File.ReadAllText(Path.Combine(Host.PickerFolder, result.ExportPath, file));

        static ReceiptData AddReceipt(DateTime timeUTC, decimal total, bool training = false, string card = null, params ReceiptPositionData[] positions)
        {
            // Ticks make the signed string differ for every receipt time, so the DEP test can find
            // its own receipt.
            var receipt = new ReceiptData() { TimeStampUTC = timeUTC, TotalAmount = total, IsTrainingReceipt = training, CustomerCardNumber = card, CompactSignedReceipt = "_R1-AT1_K1_" + timeUTC.Ticks };
            s_Store.JournalDB.Insert(receipt);
            foreach (var position in positions)
            {
                // The receipt's Id is only known once it is inserted, so the positions must be
                // inserted after it.
                position.ReceiptId = receipt.Id;
                s_Store.JournalDB.Insert(position);
            }
            return receipt;
        }

        /// <summary>
        /// The receipt number follows the day of month, so a booking on the 1st is "R1" in the
        /// DATEV and FiBu lines.
        /// </summary>
        static void AddBooking(DateTime timeUTC, decimal amount, string text) => s_Store.JournalDB.Insert(new LedgerBookingData() { TimeStampUTC = timeUTC, Amount = amount, Account = "1000", ContraAccount = "8400", ReceiptNumber = "R" + timeUTC.Day, Text = text });

        /// <summary>
        /// No test adds records on this day, so a range starting here has no data.
        /// </summary>
        static readonly DateTime s_Empty = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Exports that check for data fail at once with keine_daten and never start the picker.
        /// </summary>
        static async Task AssertNoData(Task<ExportResult> export)
        {
            var result = await export;
            Assert.False(result.Success);
            Assert.Equal(AppResources.keine_daten, result.ErrorMessage);
        }

        // --- jobs ---

        [Fact]
        public async Task DatevExportWritesBookingBatchAndSavesExportTime()
        {
            var exports = Start();
            await AssertNoData(exports.ExportDatev(s_Empty, s_Empty.AddDays(1), "KST1", "1001", "2002", false, true, false));

            var from = new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            AddBooking(from.AddHours(10), 119m, "Barverkauf");
            AddBooking(from.AddHours(12), -20m, "Auszahlung");
            // One second of slack, so an export time saved during the export never compares as
            // earlier.
            var before = DateTime.UtcNow.AddSeconds(-1);
            // A null result means the data is parked and the picker has been started.
            Assert.Null(await exports.ExportDatev(from, from.AddDays(1), "KST1", "1001", "2002", false, true, false));
            var result = await new FinancialExports_Android().WriteCurrentExportFiles_Datev(Ctx, await Picked(MainActivity.SelectFolderForDatevExport));

            // the local dates of this machine's culture hold '/', which the document provider turns into '_'
            var file = Assert.Single(Files(result, "DATEV-Export"));
            // The end of the range is one day later, and the dates are in month-first order.
            Assert.Equal("EXTF_DATEV-Export 01_01_2030 00.00.00 - 01_02_2030 00.00.00.csv", file);
            var lines = Read(result, file).Split("\r\n");
            // The four lines are two header lines and the two bookings, with no line break after
            // the last.
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("\"EXTF\";700;21;\"Buchungsstapel\";", lines[0]);
            Assert.Contains(";1001;2002;", lines[0]);
            // A positive amount is debit "S", and -20 appears unsigned as "20,00;H". "0101" is the
            // day and month of the booking.
            Assert.StartsWith("119,00;\"S\";\"EUR\";;;;1000;8400;;0101;\"R1\";;;\"Barverkauf\";", lines[2]);
            Assert.EndsWith(";\"KST1\"", lines[2]);
            Assert.StartsWith("20,00;\"H\";", lines[3]);
            // The export time is saved only after a successful write.
            Assert.True(s_Store.JournalDB.Table<DBJournalVariables>().First().LastLedgerBookingExportUTC >= before);
        }

        [Fact]
        public async Task FiBuExportWritesBookingLines()
        {
            var exports = Start();
            await AssertNoData(exports.ExportFiBu(s_Empty, s_Empty.AddDays(1)));

            var from = new DateTime(2030, 2, 1, 0, 0, 0, DateTimeKind.Utc);
            AddBooking(from.AddHours(10), 7.5m, "Wechselgeld");
            Assert.Null(await exports.ExportFiBu(from, from.AddDays(1)));
            var result = await new FinancialExports_Android().WriteCurrentExportFiles_FiBu(Ctx, await Picked(MainActivity.SelectFolderForFiBuExport));

            var file = Assert.Single(Files(result, AppResources.fibuexport));
            Assert.StartsWith(AppResources.fibu_export + " ", file);
            Assert.EndsWith(".txt", file);
            // Dates are dd.MM.yyyy and amounts use a decimal comma, so 7.5 becomes "7,50". Lines
            // are joined with "\n" and the text ends without a line break.
            Assert.Equal("Datum;Belegnummer;Buchungstext;Konto;Gegenkonto;Betrag\n01.02.2030;R1;Wechselgeld;1000;8400;7,50", Read(result, file));
        }

        [Fact]
        public async Task GDPdUExportWritesIndexReceiptsAndPositions()
        {
            var exports = Start();
            var from = new DateTime(2030, 3, 1, 0, 0, 0, DateTimeKind.Utc);
            // Kaffee is 2 × 2.35 = 4.70 gross at 19%, giving a net of 3.95 and tax of 0.75. Brot
            // is 8.00 at 7%, giving a net of 7.48 and tax of 0.52. Together they are 12.70.
            var receipt = AddReceipt(from.AddHours(9), 12.70m, false, null, new ReceiptPositionData() { ArticleName = "Kaffee", Quantity = 2, UnitPrice = 2.35m, TaxRate = 19 }, new ReceiptPositionData() { ArticleName = "Brot", Quantity = 1, UnitPrice = 8m, TaxRate = 7 });
            // This is a training receipt, and it stays out of Receipts.csv.
            AddReceipt(from.AddHours(10), 5m, true);
            Assert.Null(await exports.ExportGDPdU(from, from.AddDays(1)));
            var result = await new FinancialExports_Android().WriteCurrentExportFiles_GDPdU(Ctx, await Picked(MainActivity.SelectFolderForGDPdUExport));

            // Ordinal order puts uppercase "INDEX" first and "ReceiptP" before "Receipts".
            Assert.Equal(new[] { "INDEX.XML", "ReceiptPositions.csv", "Receipts.csv" }, Files(result, "GDPdUExport"));
            Assert.Contains("<URL>Receipts.csv</URL>", Read(result, "INDEX.XML"));
            Assert.Equal("Belegnummer;Datum;Uhrzeit;Brutto;Netto 0%;USt 0%;Netto 7%;USt 7%;Netto 19%;USt 19%\n" + receipt.Id + ";01.03.2030;09:00:00;12,70;0,00;0,00;7,48;0,52;3,95;0,75", Read(result, "Receipts.csv"));
            Assert.Equal("Belegnummer;Position;Artikel;Menge;Einzelpreis;Gesamtpreis;Steuersatz\n" + receipt.Id + ";1;Kaffee;2;2,35;4,70;19\n" + receipt.Id + ";2;Brot;1;8,00;8,00;7", Read(result, "ReceiptPositions.csv"));

            // an empty range is not checked before the picker: the tables hold their column lines only
            Start();
            // After Start there is a new picker folder and a new s_Started, so Picked waits for
            // this export's picker start.
            Assert.Null(await exports.ExportGDPdU(s_Empty, s_Empty.AddDays(1)));
            result = await new FinancialExports_Android().WriteCurrentExportFiles_GDPdU(Ctx, await Picked(MainActivity.SelectFolderForGDPdUExport));
            // Only the column line is left, since there is no trailing line break.
            Assert.Single(Read(result, "Receipts.csv").Split('\n'));
        }

        [Fact]
        public async Task DEPExportWritesSignedReceiptsAsJson()
        {
            var exports = Start();
            await AssertNoData(exports.ExportDEP(s_Empty, s_Empty.AddDays(1)));

            var from = new DateTime(2030, 4, 1, 0, 0, 0, DateTimeKind.Utc);
            var receipt = AddReceipt(from.AddHours(9), 3m);
            Assert.Null(await exports.ExportDEP(from, from.AddDays(1)));
            var result = await new FinancialExports_Android().WriteCurrentExportFiles_DEP(Ctx, await Picked(MainActivity.SelectFolderForDEPExport));

            var file = Assert.Single(Files(result, "DEPExport"));
            // The 13 characters after the folder prefix are the eight date digits, '_' and hours
            // and minutes. The seconds are dropped from the file name.
            Assert.Equal("DEPExport_" + result.ExportPath.Substring("GalbeVan_DEPExport_".Length, 13) + ".json", file);
            Assert.Contains(receipt.CompactSignedReceipt, Read(result, file));
        }

        [Fact]
        public async Task ReceiptsExportWritesChosenReceipts()
        {
            var exports = Start();
            var from = new DateTime(2030, 5, 1, 0, 0, 0, DateTimeKind.Utc);
            var normal = AddReceipt(from.AddHours(9), 10m);
            var training = AddReceipt(from.AddHours(10), 4.5m, true);
            await AssertNoData(exports.ExportReceipts(s_Empty, s_Empty.AddDays(1), true, true));

            Assert.Null(await exports.ExportReceipts(from, from.AddDays(1), false, true));
            var result = await new FinancialExports_Android().WriteCurrentExportFiles_Receipts(Ctx, await Picked(MainActivity.SelectFolderForReceiptsExport));

            var file = Assert.Single(Files(result, AppResources.quittungsexport));
            Assert.Equal("Belegnummer;Datum;Uhrzeit;Betrag;Trainingsbeleg\n" + training.Id + ";01.05.2030;10:00:00;4,50;Ja", Read(result, file));
        }

        [Fact]
        public async Task CustomerCardExportWritesOneFilePerDay()
        {
            var exports = Start();
            var from = new DateTime(2030, 6, 1, 0, 0, 0, DateTimeKind.Utc);
            var first = AddReceipt(from.AddHours(9), 6m, false, "CARD7");
            AddReceipt(from.AddHours(10), 2m);
            AddReceipt(from.AddHours(11), 1m, true, "CARD7");
            var next = AddReceipt(from.AddDays(1).AddHours(8), 3.2m, false, "CARD9");
            // From 10:00 to 10:30 there is only the receipt without a card, which counts as no
            // data.
            await AssertNoData(exports.ExportCustomercardPayments(from.AddHours(10), from.AddHours(10.5)));

            Assert.Null(await exports.ExportCustomercardPayments(from, from.AddDays(2)));
            var result = await new FinancialExports_Android().WriteCurrentExportFiles_CustomerCard(Ctx, await Picked(MainActivity.SelectFolderForCustomerCardExport));

            // One file is written per day that has card payments, named by a yyMMdd day stamp.
            Assert.Equal(new[] { "GalbeVan_RFIDPayments_300601.txt", "GalbeVan_RFIDPayments_300602.txt" }, Files(result, "RFIDExport"));
            // Here the date is yyyyMMdd, the time HHmmss and the decimal a point. The CARD7
            // training receipt is left out.
            Assert.Equal("CARD7;20300601;090000;" + first.Id + ";6.00", Read(result, "GalbeVan_RFIDPayments_300601.txt"));
            Assert.Equal("CARD9;20300602;080000;" + next.Id + ";3.20", Read(result, "GalbeVan_RFIDPayments_300602.txt"));
        }

        [Fact]
        public async Task MainActivityWritesEachExportAndHandsItsResultOn()
        {
            var exports = Start();
            // With no provider, MainActivity handles the picker result, writes the files and shows
            // the alert.
            Host.ActivityResultProvider = null;
            var from = new DateTime(2031, 3, 1, 0, 0, 0, DateTimeKind.Utc);
            AddBooking(from.AddHours(9), 10m, "Kasse");
            AddReceipt(from.AddHours(10), 5m, false, "CARD1");
            var data = new global::DSFinV_K.AllDSFinVKExportData() { FromUTC = from, ToUTC = from.AddDays(1) };
            var tse = new TSEDataExportResult() { ExportData = new byte[] { 1 } };
            foreach (var (export, folder) in new (Func<Task<ExportResult>>, string)[]
            {
                (() => exports.ExportDatev(from, from.AddDays(1), "K", "1", "2", false, true, false), "DATEV-Export"),
                (() => exports.ExportFiBu(from, from.AddDays(1)), AppResources.fibuexport),
                (() => exports.ExportGDPdU(from, from.AddDays(1)), "GDPdUExport"),
                (() => exports.ExportDEP(from, from.AddDays(1)), "DEPExport"),
                (() => exports.ExportReceipts(from, from.AddDays(1), true, true), AppResources.quittungsexport),
                (() => exports.ExportCustomercardPayments(from, from.AddDays(1)), "RFIDExport"),
                (() => exports.WriteExportFiles_DSFinVK(data, tse, "tse.tar", from, from.AddDays(1), 1), "DSFinVK_Export"),
            })
            {
                // Each export gets a fresh folder, so the one directory found belongs to this
                // export.
                Host.PickerFolder = TestHost.NewFolder();
                // The alert is taken before the export runs, so it cannot be missed.
                var alert = TestHost.NextAlert();
                Assert.Null(await export());
                Assert.Equal(AppResources.export_erfolgreich_abgeschlossen, await alert);
                string handled = null, log = Path.Combine(TestHost.LocalFolder, Logwriter.GetLogFileName());
                // The folder and log line can appear after the alert, so they are polled. "xport:
                // " matches the log line whether it starts with a capital or not.
                await TestHost.WaitFor(() => (handled = Directory.GetDirectories(Host.PickerFolder).FirstOrDefault()) != null
                    && File.Exists(log) && File.ReadAllText(log).Contains("xport: " + Path.GetFileName(handled)));
                Assert.Contains("xport: " + Path.GetFileName(handled), File.ReadAllText(log));
                Assert.Matches("^GalbeVan_" + folder + @"_\d{8}_\d{6}$", Path.GetFileName(handled));
                Assert.NotEmpty(Directory.GetFiles(handled));
            }
            var failed = TestHost.NextAlert();
            // Without TSE data the export still returns null, and the failure comes later through
            // the alert.
            Assert.Null(await exports.WriteExportFiles_DSFinVK(data, null, "tse.tar", from, from.AddDays(1), 1));
            Assert.Equal(AppResources.exportdatei_konnte_nicht_gespeichert_werden_ + " " + AppResources.keine_tse_daten, await failed);
        }

        [Fact]
        public async Task DSFinVKExportWritesTablesIndexTimespanAndTSEArchive()
        {
            var exports = Start();
            // Null data fails before the picker starts.
            Assert.False((await exports.WriteExportFiles_DSFinVK(null, null, "tse.tar", DateTime.MinValue, DateTime.MinValue, 0)).Success);

            var data = new global::DSFinV_K.AllDSFinVKExportData() { FromUTC = new DateTime(2030, 7, 1, 0, 0, 0, DateTimeKind.Utc), ToUTC = new DateTime(2030, 7, 2, 0, 0, 0, DateTimeKind.Utc) };
            // This table is written as payment.csv. Every field is quoted and every line, the last
            // included, ends with CRLF.
            data.Rows[global::DSFinV_K.DSFinV_K_Export.FileName_Zahlart] = new List<string[]>() { new[] { "K1", "2030-07-01T20:00:00", "1", "Bar", "", "12.50" } };
            var tse = new TSEDataExportResult() { ExportData = new byte[] { 1, 2, 3 } };
            var start = new DateTime(2030, 7, 1, 8, 0, 0);
            Assert.Null(await exports.WriteExportFiles_DSFinVK(data, tse, "tse.tar", start, start.AddHours(12), 1));
            var (result, tseData, first, last, count) = await new FinancialExports_Android().WriteCurrentExportFiles_DSFinVK(Ctx, await Picked(MainActivity.SelectFolderForDSFinVKExport));

            var files = Files(result, "DSFinVK_Export");
            Assert.Equal(23, files.Length);
            Assert.Contains("index.xml", files);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Host.PickerFolder, result.ExportPath, "tse.tar")));
            Assert.Equal("Z_KASSE_ID;Z_ERSTELLUNG;Z_NR;ZAHLART_TYP;ZAHLART_NAME;Z_ZAHLART_BETRAG\r\n\"K1\";\"2030-07-01T20:00:00\";\"1\";\"Bar\";\"\";\"12.50\"\r\n", Read(result, "payment.csv"));
            // The TSE result, time span and count come back exactly as given, with an unspecified
            // DateTimeKind included.
            Assert.Equal((tse, start, start.AddHours(12), 1), (tseData, first, last, count));
        }

        [Fact]
        public async Task OnTheFlyExportAppendsToDocumentsFile()
        {
            var exports = Start();
            // Nothing is added between appends, so each line has to carry its own "\n".
            Assert.Equal((true, null), await exports.AppendReceiptLineToOnTheFlyExportFile("live.csv", "OnTheFly", "1;10,00\n"));
            Assert.Equal((true, null), await exports.AppendReceiptLineToOnTheFlyExportFile("live.csv", "OnTheFly", "2;4,50\n"));
            Assert.Equal("1;10,00\n2;4,50\n", File.ReadAllText(Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments).AbsolutePath, "OnTheFly", "live.csv")));
        }

        // --- rules and error paths ---

        [Fact]
        public async Task DSFinVKExportWithoutTSEDataFailsButWritesTables()
        {
            var exports = Start();
            // Missing TSE data does not stop the picker or the tables. The failure is only
            // reported by the write.
            Assert.Null(await exports.WriteExportFiles_DSFinVK(new global::DSFinV_K.AllDSFinVKExportData(), null, "tse.tar", DateTime.MinValue, DateTime.MinValue, 0));
            var (result, _, _, _, _) = await new FinancialExports_Android().WriteCurrentExportFiles_DSFinVK(Ctx, await Picked(MainActivity.SelectFolderForDSFinVKExport));

            Assert.False(result.Success);
            Assert.Equal(AppResources.keine_tse_daten, result.ErrorMessage);
            Assert.Equal(22, Directory.GetFiles(Path.Combine(Host.PickerFolder, result.ExportPath)).Length);
        }

        [Fact]
        public async Task FailedWriteReportsErrorAndDropsParkedData()
        {
            var exports = Start();
            var from = new DateTime(2030, 8, 1, 0, 0, 0, DateTimeKind.Utc);
            AddReceipt(from.AddHours(9), 10m);
            Assert.Null(await exports.ExportReceipts(from, from.AddDays(1), true, false));
            // The picker answer is not used here. The write goes to a folder that does not exist.
            await Picked(MainActivity.SelectFolderForReceiptsExport);

            var missing = Android.Net.Uri.FromFile(new Java.IO.File(Path.Combine(Host.PickerFolder, "gone")));
            var result = await new FinancialExports_Android().WriteCurrentExportFiles_Receipts(Ctx, missing);
            Assert.False(result.Success);
            Assert.NotNull(result.ErrorMessage);

            // The failed write dropped the parked data, so even a valid folder now gets
            // keine_daten.
            result = await new FinancialExports_Android().WriteCurrentExportFiles_Receipts(Ctx, Android.Net.Uri.FromFile(new Java.IO.File(Host.PickerFolder)));
            Assert.Equal(AppResources.keine_daten, result.ErrorMessage);
        }
    }
}
