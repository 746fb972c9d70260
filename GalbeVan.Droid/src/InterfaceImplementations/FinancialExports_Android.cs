/*
 * Runs the Android side of the app's financial exports (DATEV, FiBu, GDPdU, DEP, receipts, RFID
 * customer card payments, DSFinV-K) and appends single lines to a file under the public Documents
 * folder. Most exports run in two steps. An Export* method builds or captures the data, parks it
 * in a static field, opens the system folder picker with a request code and returns a null result.
 * Later a WriteCurrentExportFiles_* method gets the chosen tree Uri, creates a timestamped
 * subfolder and hands the parked data to a private WriteExportFiles_* method, which writes the
 * files through FileHandling_Android. The static fields are the only link between the two steps,
 * so each export kind holds one pending export at a time, and each write step clears its field in
 * a finally block whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalbeVan.Interfaces;
using Plugin.CurrentActivity;
using AndroidX.DocumentFile.Provider;
using Android.Content;
using GalbeVan.DataStore;
using GalbeVan.DSFinV_K.TSE;
using static GalbeVan.DSFinV_K.TSE.TSEProcessing;
using GalbeVan.TranslationResources;
using GalbeVan.ObjectManagers;

[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.FinancialExports_Android))]
namespace GalbeVan.Droid.InterfaceImplementations
{
    public class FinancialExports_Android : IFinancialExports
    {
        #region Datev-Export

        /// <summary>
        /// Holds what an Export* call computed until the user has picked a folder: the output
        /// lines, which the write step joins with Environment.NewLine, and the UTC range, which the
        /// DATEV, FiBu and receipts writers turn into the file name. Shared by the DATEV, FiBu,
        /// receipts and DEP exports.
        /// </summary>
        internal class Export_AndroidTempData
        {
            public List<string> Lines { get; set; }
            public DateTime FromUTC { get; set; }
            public DateTime ToUTC { get; set; }
        }

        /// <summary>
        /// One pending-export slot per export kind. An Export* call overwrites its slot, so
        /// starting the same kind again before a folder is picked replaces the earlier data. The
        /// matching WriteCurrentExportFiles_* sets it back to null in finally, so a second write
        /// without a new Export* call ends in the keine_daten result.
        /// </summary>
        static Export_AndroidTempData s_CurrentFiBuExportData;
        static Export_AndroidTempData s_CurrentDatevExportData;
        static Export_AndroidTempData s_CurrentReceiptsExportData;
		static Export_AndroidTempData s_CurrentDEPExportData;

        /// <summary>
        /// Pending RFID payment lines grouped per local day, with the same lifecycle as the slots
        /// above.
        /// </summary>
        static ExportCustomerCardData_AndroidTempData s_CurrentCustomerCardExportData;

        /// <summary>
        /// Pending GDPdU range only; the receipts are read from the data store in the write step,
        /// not when the export starts.
        /// </summary>
        static ExportGDPdU_AndroidTempData s_CurrentGDPdUExportData;

        /// <summary>
        /// Pending DSFinV-K data plus the TSE archive and cash-balance values that the write step
        /// hands back to its caller.
        /// </summary>
        static DSFinVKExport_AndroidTempData s_CurrentDSFinVKExportData;

        /// <summary>
        /// Builds the whole DATEV file as one string and, if it is not empty, parks it with the
        /// range and opens the folder picker under MainActivity.SelectFolderForDatevExport. On the
        /// normal path the task completes with null; only the empty case returns a real
        /// ExportResult, so callers must read null as still waiting for a folder.
        /// </summary>
        public async Task<ExportResult> ExportDatev(DateTime fromUTC, DateTime toUTC, string costCentre, string berater, string mandant, bool useDATEVOnlineExportFormat, bool convertTimeStampToLocalTime, bool directDATEVExport)
        {
            // build this before opening the folder selection dialog to err out early if datev skr or fibu skr settings are missing
            string exportLines = await ObjMngLedgerBookings.Instance.GetExportLedgerBookingDATEVExportLines(fromUTC, toUTC, costCentre, berater, mandant, useDATEVOnlineExportFormat, convertTimeStampToLocalTime, ObjMngUsers.Instance.CurrentUserName, directDATEVExport);
            if (string.IsNullOrEmpty(exportLines))
                return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            // The single string is stored as a one-element list so it fits Export_AndroidTempData;
            // joining one element with NewLine later yields the string unchanged.
            s_CurrentDatevExportData = new Export_AndroidTempData() { Lines = new System.Collections.Generic.List<string>() { exportLines }, FromUTC = fromUTC, ToUTC = toUTC };

            // ActionOpenDocumentTree lets the user pick a directory and returns it as a tree Uri,
            // which is the form DocumentFile.FromTreeUri expects in the write step.
            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(Intent.CreateChooser(intent, AppResources.speicherort_waehlen), MainActivity.SelectFolderForDatevExport);

            return null; // Result is returned async in MainActivity when user has selected a folder
        }

        /// <summary>
        /// Second step of the DATEV export: creates a new subfolder in the chosen tree and writes
        /// the parked data there. Any exception, for instance from folder creation, becomes a
        /// failed ExportResult that carries the exception message.
        /// </summary>
        public async Task<ExportResult> WriteCurrentExportFiles_Datev(Context context, Android.Net.Uri uri)
        {
            try
            {
                var now = await ObjMngTime.Instance.GetCurrentTime();
                var exportName = AppResources.datev_export;
                // The folder name is product name, export name and the current time as
                // yyyyMMdd_HHmmss built from zero-padded parts; for example 9:05:07 gives the
                // suffix _090507, so exports started in different seconds get different folders.
                string folderName = ObjMngLicense.Instance.GetProductNameString() + "_" + exportName + "_" + now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + "_" + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");

                // All files of this export go into this newly created subfolder, not into the
                // picked folder itself.
                DocumentFile dir = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);

                // The static field is read here before finally clears it; the write method keeps
                // its own reference, so clearing the field does not disturb the running write.
                return await WriteExportFiles_Datev(dir, s_CurrentDatevExportData);
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                return new ExportResult { Success = false, ErrorMessage = ex.Message };
            }
            finally
            {
                s_CurrentDatevExportData = null;
            }
        }

        /// <summary>
        /// Writes one EXTF_ CSV file into the new folder and, only when that write succeeds,
        /// records the current UTC time as the last ledger export time. Null or empty data returns
        /// keine_daten without writing anything.
        /// </summary>
        async Task<ExportResult> WriteExportFiles_Datev(DocumentFile folder, Export_AndroidTempData exportData)
        {
            if (exportData == null || exportData.Lines == null || exportData.Lines.Count == 0) return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            // The range is converted to local time and formatted with the default
            // DateTime.ToString, so the exact file name depends on the device culture.
            string fromLocal = CommonFunctions.Convert.ConvertUTCToLocalTime(exportData.FromUTC).ToString();
            string toLocal = CommonFunctions.Convert.ConvertUTCToLocalTime(exportData.ToUTC).ToString();

            var fileHandling = new FileHandling_Android();

            // Dots become dashes and colons become dots, so a local value shaped like dd.MM.yyyy
            // HH:mm:ss turns into dd-MM-yyyy HH.mm.ss, keeping colons out of the file name.
            string fileName = "EXTF_" + AppResources.datev_export + " " + fromLocal.Replace(".", "-").Replace(":", ".") + " - " + toLocal.Replace(".", "-").Replace(":", ".") + ".csv";

            // The tuple from WriteFile decides both the returned result and whether the export
            // time is saved below.
            var (success, errormessage) = fileHandling.WriteFile(folder.Uri, fileName, String.Join(Environment.NewLine, exportData.Lines), "text/csv");

            if (success)
            { 
                // Save the last datev export time only once the export file was written successfully.
                await ObjMngLedgerBookings.Instance.SaveLastExportTimeUTC(await ObjMngTime.Instance.GetUTCTime());
            }

            // ExportPath carries the DocumentFile display name of the subfolder, not a full path.
            return new ExportResult { Success = success, ExportPath = folder.Name, ErrorMessage = errormessage };
        }
        #endregion

        #region FiBu-Export
        /// <summary>
        /// Same two-step flow as DATEV, but the ledger lines arrive as a list and are parked as
        /// they are. A null or empty list fails at once with keine_daten and no picker is shown.
        /// </summary>
        public async Task<ExportResult> ExportFiBu(DateTime fromUTC, DateTime toUTC)
        {
            List<string> data = await ObjMngLedgerBookings.Instance.GetExportLedgerBookingExportLines(fromUTC, toUTC);

            if (data == null || data.Count == 0)
                return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            s_CurrentFiBuExportData = new Export_AndroidTempData() { Lines = data, FromUTC = fromUTC, ToUTC = toUTC };

            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(Intent.CreateChooser(intent, AppResources.speicherort_waehlen), MainActivity.SelectFolderForFiBuExport);

            return null; // Result is returned async in MainActivity when user has selected a folder
        }

        /// <summary>
        /// Second step of the FiBu export; folder naming and error handling match the DATEV
        /// variant, and only the localized export name differs.
        /// </summary>
        public async Task<ExportResult> WriteCurrentExportFiles_FiBu(Context context, Android.Net.Uri uri)
        {
            try
            {
                var now = await ObjMngTime.Instance.GetCurrentTime();
                var exportName = AppResources.fibuexport;
                string folderName = ObjMngLicense.Instance.GetProductNameString() + "_" + exportName + "_" + now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + "_" + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");

                DocumentFile dir = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);

                return await WriteExportFiles_FiBu(dir, s_CurrentFiBuExportData);
            }
            catch (Exception ex)
            {
                var m = ex.Message;
                return new ExportResult { Success = false, ErrorMessage = ex.Message };
            }
            finally
            {
                s_CurrentFiBuExportData = null;
            }
        }

        /// <summary>
        /// Writes one .txt file named after the localized range with MIME type text/txt, then saves
        /// the last export time on success. DATEV and FiBu both call the same
        /// SaveLastExportTimeUTC, so either export moves that time forward.
        /// </summary>
        async Task<ExportResult> WriteExportFiles_FiBu(DocumentFile folder, Export_AndroidTempData exportData)
        { 
            if (exportData == null || exportData.Lines == null || exportData.Lines.Count == 0) return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            string fromLocal = CommonFunctions.Convert.ConvertUTCToLocalTime(exportData.FromUTC).ToString();
            string toLocal = CommonFunctions.Convert.ConvertUTCToLocalTime(exportData.ToUTC).ToString();

            string fileName = AppResources.fibu_export + " " + fromLocal.Replace(".", "-").Replace(":", ".") + " - " + toLocal.Replace(".", "-").Replace(":", ".") + ".txt";

            var fileHandling = new FileHandling_Android();

            var (success, errormessage) = fileHandling.WriteFile(folder.Uri, fileName, String.Join(Environment.NewLine, exportData.Lines), "text/txt");

            if (success)
            {
                // Just as in the datev export, save the last export time once the export file was written successfully.
                await ObjMngLedgerBookings.Instance.SaveLastExportTimeUTC(await ObjMngTime.Instance.GetUTCTime());
            }

            return new ExportResult { Success = success, ExportPath = folder.Name, ErrorMessage = errormessage };
        }

        #endregion

        #region GDPdU-Export

        /// <summary>
        /// GDPdU parks only the range. No data is loaded before the picker opens, so this export
        /// cannot fail early on an empty period.
        /// </summary>
        internal class ExportGDPdU_AndroidTempData
        {
            public DateTime FromUTC { get; set; }
            public DateTime ToUTC { get; set; }
        }

        /// <summary>
        /// Not async, so the pending null result is wrapped with Task.FromResult. Parks the range
        /// and opens the picker under SelectFolderForGDPdUExport.
        /// </summary>
        public Task<ExportResult> ExportGDPdU(DateTime fromUTC, DateTime toUTC)
        {
            s_CurrentGDPdUExportData = new ExportGDPdU_AndroidTempData() { FromUTC = fromUTC, ToUTC = toUTC };

            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(Intent.CreateChooser(intent, AppResources.speicherort_waehlen), MainActivity.SelectFolderForGDPdUExport);

            return Task.FromResult<ExportResult>(null); // Result is returned async in MainActivity when user has selected a folder
        }

        /// <summary>
        /// Second step of GDPdU; the folder name uses the fixed text GDPdUExport instead of a
        /// localized name.
        /// </summary>
        public async Task<ExportResult> WriteCurrentExportFiles_GDPdU(Context context, Android.Net.Uri uri)
        {
            try
            {
                var now = await ObjMngTime.Instance.GetCurrentTime();
                var exportName = "GDPdUExport";
                string folderName = ObjMngLicense.Instance.GetProductNameString() + "_" + exportName + "_" + now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + "_" + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");

                DocumentFile dir = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);

                return await WriteExportFiles_GDPdU(dir, s_CurrentGDPdUExportData);
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                return new ExportResult { Success = false, ErrorMessage = ex.Message };
            }
            finally
            {
                s_CurrentGDPdUExportData = null;
            }
        }

        /// <summary>
        /// Loads the receipts for the range and gets taxes for the fixed rates 0, 7 and 19. The
        /// GDPdU builder then produces the index XML and two CSV line lists, which are written as
        /// INDEX.XML, Receipts.csv and ReceiptPositions.csv. Every file is attempted even after a
        /// failure, and Success is true only if all three writes succeeded.
        /// </summary>
        async Task<ExportResult> WriteExportFiles_GDPdU(DocumentFile folder, ExportGDPdU_AndroidTempData exportData)
        {
            if (exportData == null) return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            var receipts = await CurrentDataStore.DataStore.GetReceipts(exportData.FromUTC, exportData.ToUTC, true, true, false);

            var taxes = ObjMngReceipts.Instance.GetTaxesFromReceipts(receipts, new List<decimal>() { 0m, 7m, 19m });

            GDPdUExport.GDPDUExport_GalbeVan.GetGDPdUExportFileContents(exportData.FromUTC, exportData.ToUTC, receipts, taxes, out string filesIndexcontents, out List<string> receiptsCSVLines, out List<string> receiptPositionsCSVLines);

			var fileHandling = new FileHandling_Android();
            bool allFilesSucceeded = true;
            // Each failing write overwrites errorMessage, so when several fail the message of the
            // last failing file is reported; if INDEX.XML and ReceiptPositions.csv both fail, the
            // caller sees the ReceiptPositions.csv message.
            string errorMessage = null;

            var (indexXmlSuccess, indexXmlErrorMessage) = fileHandling.WriteFile(folder.Uri, "INDEX.XML", filesIndexcontents, "text/xml");
            if (!indexXmlSuccess)
            {
                allFilesSucceeded = false;
                errorMessage = indexXmlErrorMessage;
            }

			var (receiptsSuccess, receiptsErrorMessage) = fileHandling.WriteFile(folder.Uri, "Receipts.csv", String.Join(Environment.NewLine, receiptsCSVLines), "text/csv");
			if (!receiptsSuccess)
            {
                allFilesSucceeded = false;
                errorMessage = receiptsErrorMessage;
            }
            var (receiptPositionsSuccess, receiptPositionsErrorMessage) = fileHandling.WriteFile(folder.Uri, "ReceiptPositions.csv", string.Join(Environment.NewLine, receiptPositionsCSVLines), "text/csv");
            if (!receiptPositionsSuccess)
            {
                allFilesSucceeded = false;
                errorMessage = receiptPositionsErrorMessage;
            }

			return new ExportResult { Success = allFilesSucceeded, ErrorMessage = errorMessage, ExportPath = folder.Name };
        }

        #endregion

        #region Z3 files Export

        /// <summary>
        /// Builds the DEP export as one string. Empty output fails with keine_daten before the
        /// picker opens; otherwise the string is parked as a one-element list.
        /// </summary>
        public async Task<ExportResult> ExportDEP(DateTime fromUTC, DateTime toUTC)
        {
            string exportLines = await DEPExport.DEPExport_GalbeVan.CreateDEPExportString(fromUTC, toUTC, null);
            if (string.IsNullOrEmpty(exportLines))
                return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            s_CurrentDEPExportData = new Export_AndroidTempData() { Lines = new System.Collections.Generic.List<string>() { exportLines }, FromUTC = fromUTC, ToUTC = toUTC };

            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(Intent.CreateChooser(intent, AppResources.speicherort_waehlen), MainActivity.SelectFolderForDEPExport);

            return null; // Result is returned async in MainActivity when user has selected a folder
        }

        /// <summary>
        /// Second step of DEP. The current time is read once and used both for the folder name,
        /// down to seconds, and for the file name, down to minutes. Unlike most write steps,
        /// exceptions here are also written to the log.
        /// </summary>
        public async Task<ExportResult> WriteCurrentExportFiles_DEP(Context context, Android.Net.Uri uri)
        {
            try
            {
                var timestamp = await ObjMngTime.Instance.GetCurrentTime();
                var exportName = "DEPExport";
                string folderName = ObjMngLicense.Instance.GetProductNameString() + "_" + exportName + "_" + timestamp.Year.ToString() + timestamp.Month.ToString("00") + timestamp.Day.ToString("00") + "_" + timestamp.Hour.ToString("00") + timestamp.Minute.ToString("00") + timestamp.Second.ToString("00");

                DocumentFile dir = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);

                // The write is synchronous, so it finishes before finally clears the slot.
                return WriteExportFiles_DEP(dir, s_CurrentDEPExportData, timestamp);
            }
			catch (Exception ex)
			{
				Logwriter.WriteLog(ex.Message, "FinancialExports_Android.WriteCurrentExportFiles_DEP");
				var message = ex.Message;
                return new ExportResult { Success = false, ErrorMessage = ex.Message };
            }
            finally
            {
                s_CurrentDEPExportData = null;
            }
        }

		ExportResult WriteExportFiles_DEP(DocumentFile folder, Export_AndroidTempData exportData, DateTime filenameTimestamp)
        {
            if (exportData == null || exportData.Lines == null || exportData.Lines.Count == 0) return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

			var fileHandling = new FileHandling_Android();
            // The file timestamp is yyyyMMdd_HHmm without seconds: at 9:05:07 the file name ends
            // in _0905 while the folder name ends in _090507.
            string timestampString = filenameTimestamp.Year.ToString() + filenameTimestamp.Month.ToString("00") + filenameTimestamp.Day.ToString("00") + "_" + filenameTimestamp.Hour.ToString("00") + filenameTimestamp.Minute.ToString("00");
			string fileName = "DEPExport_" + timestampString + ".json";
			// Written as a .json file with MIME type application/json. Unlike DATEV and FiBu, no
			// last export time is saved afterwards.
			var (success, errormessage) = fileHandling.WriteFile(folder.Uri, fileName, String.Join(Environment.NewLine, exportData.Lines), "application/json");

            return new ExportResult { Success = success, ExportPath = folder.Name, ErrorMessage = errormessage };
        }

        #endregion

        #region Receipts Export

        /// <summary>
        /// Asks the statistics manager for receipt CSV lines, filtered by the two training flags,
        /// and parks them. Null or empty output fails early with keine_daten.
        /// </summary>
        public async Task<ExportResult> ExportReceipts(DateTime fromUTC, DateTime toUTC, bool includeNonTrainingReceipts, bool includeTrainingReceipts)
        {
            List<string> data = await ObjMngStatistics.Instance.GetReceiptExportLines(fromUTC, toUTC, includeNonTrainingReceipts, includeTrainingReceipts);

            if (data == null || data.Count == 0)
                return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            s_CurrentReceiptsExportData = new Export_AndroidTempData() { Lines = data, FromUTC = fromUTC, ToUTC = toUTC };

            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(Intent.CreateChooser(intent, AppResources.speicherort_waehlen), MainActivity.SelectFolderForReceiptsExport);

            return null; // Result is returned async in MainActivity when user has selected a folder
        }

        /// <summary>
        /// Second step of the receipts export; the localized quittungsexport text names both the
        /// folder and the file.
        /// </summary>
        public async Task<ExportResult> WriteCurrentExportFiles_Receipts(Context context, Android.Net.Uri uri)
        {
            try
            {
                var now = await ObjMngTime.Instance.GetCurrentTime();
                var exportName = AppResources.quittungsexport;
                string folderName = ObjMngLicense.Instance.GetProductNameString() + "_" + exportName + "_" + now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + "_" + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");

                DocumentFile dir = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);

                return WriteExportFiles_Receipts(dir, s_CurrentReceiptsExportData);
            }
            catch (Exception ex)
            {
                var m = ex.Message;
                return new ExportResult { Success = false, ErrorMessage = ex.Message };
            }
            finally
            {
                s_CurrentReceiptsExportData = null;
            }
        }

        /// <summary>
        /// Writes one CSV named after the local range, like the DATEV file but without the EXTF_
        /// prefix, and records no export time.
        /// </summary>
        ExportResult WriteExportFiles_Receipts(DocumentFile folder, Export_AndroidTempData exportData)
        {
            if (exportData == null || exportData.Lines == null || exportData.Lines.Count == 0) return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            string fromLocal = CommonFunctions.Convert.ConvertUTCToLocalTime(exportData.FromUTC).ToString();
            string toLocal = CommonFunctions.Convert.ConvertUTCToLocalTime(exportData.ToUTC).ToString();

            string fileName = AppResources.quittungsexport + " " + fromLocal.Replace(".", "-").Replace(":", ".") + " - " + toLocal.Replace(".", "-").Replace(":", ".") + ".csv";

            var fileHandling = new FileHandling_Android();

            var (success, errormessage) = fileHandling.WriteFile(folder.Uri, fileName, String.Join(Environment.NewLine, exportData.Lines), "text/csv");

            return new ExportResult { Success = success, ExportPath = folder.Name, ErrorMessage = errormessage };
        }

        #endregion

        #region Customercard Payment Export

        /// <summary>
        /// Pending RFID payment data: export lines keyed by the receipt's local day as yyMMdd, plus
        /// the requested UTC range.
        /// </summary>
        internal class ExportCustomerCardData_AndroidTempData
        {
            public Dictionary<string, List<string>> Data { get; set; }
            public DateTime FromUTC { get; set; }
            public DateTime ToUTC { get; set; }
        }

        /// <summary>
        /// Fetches customer card receipts for the range, turns each into an export line and groups
        /// the lines by local day, keeping receipt order within a day. A null receipt list fails at
        /// once. An empty list still opens the picker and only fails with keine_daten in the write
        /// step, because the dictionary is then empty.
        /// </summary>
        public async Task<ExportResult> ExportCustomercardPayments(DateTime fromUTC, DateTime toUTC)
        {
            var receipts = await ObjMngReceipts.Instance.GetCustomercardReceipts(fromUTC, toUTC, false);
            if (receipts == null) return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

			Dictionary<string, List<string>> data = new();

			foreach (var receipt in receipts)
            {
                // Null receipts and receipts whose export line is empty are skipped, so a day with
                // only such receipts gets no file.
                if (receipt == null) continue;
                var exportString = ObjMngRFIDPaymentDataExport.Instance.GetExportStringForReceipt(receipt);
				if (string.IsNullOrEmpty(exportString)) continue;

				// Grouping uses local time, so a receipt near midnight UTC may land in the
				// neighbouring day's file depending on the device time zone.
				var tDate = CommonFunctions.Convert.ConvertUTCToLocalTime(receipt.TimeStampUTC);

				// The six-character key (two-digit year, month, day) also becomes part of the file
				// name in the write step.
				string tDateStr = tDate.ToString("yyMMdd");

				// The first line for a day creates its list; later lines for the same day are
				// appended to it.
				if (data.ContainsKey(tDateStr))
					data[tDateStr].Add(exportString);
				else
					data.Add(tDateStr, [exportString]);
            }

            s_CurrentCustomerCardExportData = new ExportCustomerCardData_AndroidTempData() { Data = data, FromUTC = fromUTC, ToUTC = toUTC };

            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(Intent.CreateChooser(intent, AppResources.speicherort_waehlen), MainActivity.SelectFolderForCustomerCardExport);

            return null; // Result is returned async in MainActivity when user has selected a folder
        }

        /// <summary>
        /// Second step of the RFID export; the folder name uses the fixed text RFIDExport.
        /// </summary>
        public async Task<ExportResult> WriteCurrentExportFiles_CustomerCard(Context context, Android.Net.Uri uri)
        {
            try
            {
                var now = await ObjMngTime.Instance.GetCurrentTime();
                string folderName = ObjMngLicense.Instance.GetProductNameString() + "_" + "RFIDExport" + "_" + now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + "_" + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");

                DocumentFile dir = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);

                return WriteExportFiles_CustomerCard(dir, s_CurrentCustomerCardExportData);
            }
            catch (Exception ex)
            {
                var m = ex.Message;
                return new ExportResult { Success = false, ErrorMessage = ex.Message };
            }
            finally
            {
                s_CurrentCustomerCardExportData = null;
            }
        }

        /// <summary>
        /// Writes one text file per day key, named product name + _RFIDPayments_ + key + .txt. A
        /// failed write marks the result failed and keeps the latest non-empty error message while
        /// the loop goes on. An exception is logged and ends the method at once with a failure that
        /// has no message and no ExportPath, leaving later days unwritten.
        /// </summary>
        ExportResult WriteExportFiles_CustomerCard(DocumentFile folder, ExportCustomerCardData_AndroidTempData exportData)
        {
            if (exportData == null || exportData.Data == null || exportData.Data.Count == 0) return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            var fileHandling = new FileHandling_Android();
            bool success = true;
            string errormessage = null;
			foreach (var dataEntry in exportData.Data)
			{
				try
				{
					string fileName = ObjMngLicense.Instance.GetProductNameString() + "_" + "RFIDPayments" + "_" + dataEntry.Key + ".txt";

					var (fileSuccess, fileErrorMessage) = fileHandling.WriteFile(folder.Uri, fileName, String.Join(Environment.NewLine, dataEntry.Value), "text/txt");

					if (!fileSuccess)
					{
						success = false;
						if (!string.IsNullOrEmpty(fileErrorMessage)) errormessage = fileErrorMessage;
					}
				}
				catch (Exception ex)
				{
					Logwriter.WriteLog("FinancialExports_Android.WriteExportFiles_CustomerCard: " + ex.Message);
					return new ExportResult { Success = false };
				}
			}

            return new ExportResult { Success = success, ErrorMessage = errormessage, ExportPath = folder.Name };
        }

        #endregion

        #region OnTheFlyExport

        /// <summary>
        /// Appends one line to a file in the given subfolder of the device's public Documents
        /// directory, outside the folder-picker flow. CreateFolder is called first so the append
        /// has a folder to write into; any exception is logged and returned as (false, message).
        /// </summary>
        public async Task<(bool Success, string ErrorMessage)> AppendReceiptLineToOnTheFlyExportFile(string fileName, string subfolderName, string line)
        {
            try
            {
                string folderBasePath = System.IO.Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments).AbsolutePath, subfolderName);
                FileHandling_Android.CreateFolder(folderBasePath);

                string fullFilePath = System.IO.Path.Combine(folderBasePath, fileName);
                return await FileHandling_Android.AppendText(fullFilePath, line);
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("FinancialExports_Android.AppendReceiptLineToOnTheFlyExportFile: " + ex.Message);
                return (false, ex.Message);
            }
        }
        #endregion

        #region DSFinV-K

        /// <summary>
        /// Pending DSFinV-K export: the prepared data, the TSE archive result and its file name,
        /// and the cash-balance range and count, which the write step returns to its caller
        /// alongside the ExportResult.
        /// </summary>
        internal class DSFinVKExport_AndroidTempData
        {
            public global::DSFinV_K.AllDSFinVKExportData AllData { get; set; }

            public TSEDataExportResult TSEData { get; set; }
            public string TSEExportFileName { get; set; }

            public DateTime FirstCashBalanceStart { get; set; }
            public DateTime LastCashBalanceEnd { get; set; }
            public int NumberOfCashBalances { get; set; }
        }

        /// <summary>
        /// Despite its name, this is the first step of the DSFinV-K flow: it parks the prepared
        /// data, opens the picker under SelectFolderForDSFinVKExport and returns a null result.
        /// Null data returns a failed result with no message and no picker; a null TSE result is
        /// accepted here and handled when the files are written.
        /// </summary>
        public Task<ExportResult> WriteExportFiles_DSFinVK(global::DSFinV_K.AllDSFinVKExportData data, TSEDataExportResult tseExportData, string tseExportFileName, DateTime firstCashBalanceStart, DateTime lastCashBalanceEnd, int numberOfCashBalances)
        {
            if (data == null)
            {
                return Task.FromResult(new ExportResult() { Success = false });
            }

            s_CurrentDSFinVKExportData = new DSFinVKExport_AndroidTempData()
            {
                AllData = data,
                TSEData = tseExportData,
                TSEExportFileName = tseExportFileName,
                FirstCashBalanceStart = firstCashBalanceStart,
                LastCashBalanceEnd = lastCashBalanceEnd,
                NumberOfCashBalances = numberOfCashBalances
            };

            Intent intent = new Intent(Intent.ActionOpenDocumentTree);
            (CrossCurrentActivity.Current.Activity as MainActivity).StartActivityForResult(Intent.CreateChooser(intent, AppResources.speicherort_waehlen), MainActivity.SelectFolderForDSFinVKExport);

            return Task.FromResult<ExportResult>(null); // Result is returned async in MainActivity when user has selected a folder
        }

        /// <summary>
        /// Second step of DSFinV-K: creates the timestamped folder, writes all files and returns
        /// the ExportResult together with the parked TSE data and cash-balance values. If no export
        /// is pending, reading those values from the null slot throws, and the catch returns a
        /// failed result with null TSE data, DateTime.MinValue for both times and zero entries.
        /// </summary>
        public async Task<(ExportResult Result, TSEDataExportResult TSEExportData, DateTime FirstCashBalanceStart, DateTime LastCashBalanceEnd, int NumberOfCashBalanceEntries)> WriteCurrentExportFiles_DSFinVK(Context context, Android.Net.Uri uri)
        {
            try
            {
                var now = await ObjMngTime.Instance.GetCurrentTime();
                string folderName = ObjMngLicense.Instance.GetProductNameString() + "_" + "DSFinVK_Export" + "_" + now.Year.ToString() + now.Month.ToString("00") + now.Day.ToString("00") + "_" + now.Hour.ToString("00") + now.Minute.ToString("00") + now.Second.ToString("00");

                DocumentFile dir = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);

                // Tuple elements are evaluated left to right, so the files are written before the
                // parked values are read, and all of this happens before finally clears the slot.
                return (WriteExportFiles_DSFinVK(dir, s_CurrentDSFinVKExportData), s_CurrentDSFinVKExportData.TSEData, s_CurrentDSFinVKExportData.FirstCashBalanceStart, s_CurrentDSFinVKExportData.LastCashBalanceEnd, s_CurrentDSFinVKExportData.NumberOfCashBalances);
            }
            catch (Exception ex)
            {
                var m = ex.Message;
                return (new ExportResult { Success = false, ErrorMessage = ex.Message }, null, DateTime.MinValue, DateTime.MinValue, 0);

            }
            finally
            {
                s_CurrentDSFinVKExportData = null;
            }
        }

        /// <summary>
        /// Generates the contents of all DSFinV-K files, then writes them even when generation
        /// reported an error string; that error only marks the result failed. ErrorMessage prefers
        /// the file write error and falls back to the generation error.
        /// </summary>
        ExportResult WriteExportFiles_DSFinVK(DocumentFile folder, DSFinVKExport_AndroidTempData data)
        {
            if (data == null) return new ExportResult() { Success = false, ErrorMessage = AppResources.keine_daten };

            bool success = true;

            var fileContents = DSFinV_K.ObjMngDSFinV_K.GetDSFinVKExportFilesContents(data.AllData, out string errString);

            if (!string.IsNullOrEmpty(errString))
            {
                success = false;
            }


            // The TSE archive bytes come from TSEData.ExportData. A null TSEData passes null,
            // which the writer below treats as missing TSE data.
            var (fileWriteSuccess, fileWriteErrorMessage) = WriteAllDSFinVKExportFiles(folder.Uri, fileContents, data.TSEData?.ExportData, data.TSEExportFileName);

            if (!fileWriteSuccess)
            {
                success = false;
            }

            return new ExportResult()
            {
                Success = success,
                ExportPath = folder.Name,
                ErrorMessage = !string.IsNullOrEmpty(fileWriteErrorMessage) ? fileWriteErrorMessage : errString
            };
        }

        (bool Success, string ErrorMessage) WriteAllDSFinVKExportFiles(Android.Net.Uri targetFolder, DSFinV_K.ObjMngDSFinV_K.DSFinVKExport_FileContents fileContents, byte[] tseExportData, string tseExportFileName)
        {
            // Writes twenty CSV tables, index.xml and the export timespan file when contents
            // exist, then the TSE archive. Every write is attempted regardless of earlier
            // failures, and each failure overwrites errorMessage, so the reported message belongs
            // to the last failing step.
            bool allFilesSucceeded = true;
            string errorMessage = null;

            var fileHandling = new FileHandling_Android();

            if (fileContents != null)
            {
                // The Stamm_* files come first, then TSETransaktionen, the Kassenabschluss tables,
                // the Bonkopf and Bonpos groups and Bon_Referenzen, each as text/csv. Names come
                // from DSFinV_K_Export constants and contents from the generated file set.
                var (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Stamm_Abschluss, fileContents.Stamm_Abschluss_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Stamm_Agenturen, fileContents.Stamm_Agenturen_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Stamm_Kassen, fileContents.Stamm_Kassen_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Stamm_Orte, fileContents.Stamm_Orte_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Stamm_Terminals, fileContents.Stamm_Terminals_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Stamm_TSE, fileContents.Stamm_TSE_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Stamm_USt, fileContents.Stamm_USt_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_TSETransaktionen, fileContents.TSETransaktionen_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }


                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Zahlart, fileContents.Kassenabschluss_Zahlarten_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Waehrung, fileContents.Kassenabschluss_Waehrungen_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Geschaeftsvorfalltyp, fileContents.Kassenabschluss_GeschaeftsvorfallTypen_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }


                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Bonkopf, fileContents.BonKopf_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Bonkopf_Abrechnungskreis, fileContents.BonKopf_Abrechnungskreis_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Bonkopf_USt, fileContents.BonKopf_USt_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Bonkopf_Zahlarten, fileContents.BonKopf_Zahlarten_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }


                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Bonpos, fileContents.BonPos_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Bonpos_Preisfindung, fileContents.BonPos_Preisfindung_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Bonpos_USt, fileContents.BonPos_USt_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Bonpos_Zusatzinfo, fileContents.BonPos_Zusatzinfo_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, global::DSFinV_K.DSFinV_K_Export.FileName_Bon_Referenzen, fileContents.Bon_Referenzen_Contents, "text/csv");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }


                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, "index.xml", fileContents.IndexXML_Contents, "text/xml");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }

                (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, fileContents.ExportTimespanFile_Filename, fileContents.ExportTimespanFile_Contents, "text/txt");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }
            }
            else
            {
                // Without generated contents none of these files is written and the message is
                // keine_csv_daten. The TSE archive below is still attempted, and its outcome may
                // replace that message.
                allFilesSucceeded = false; errorMessage = AppResources.keine_csv_daten;
            }

            // The TSE archive is written only when there are bytes. Null or empty data fails the
            // whole export with keine_tse_daten, which replaces any earlier message because this
            // check runs last.
            if (tseExportData != null && tseExportData.Length != 0)
            {
                // The archive is written as raw bytes under the parked file name with MIME type
                // data/tar.
                var (bSuccess, bErrorMessage) = fileHandling.WriteFile(targetFolder, tseExportFileName, tseExportData, "data/tar");
                if (!bSuccess) { allFilesSucceeded = false; errorMessage = bErrorMessage; }
            }
            else
            {
                allFilesSucceeded = false; errorMessage = AppResources.keine_tse_daten;
            }

            return (allFilesSucceeded, errorMessage);
        }

        #endregion

    }

}
