/*
 * Hosts the Xamarin.Forms app as the single Android launcher activity and bridges Android
 * callbacks into shared code. OnCreate initializes the plugins, loads App and locks the
 * orientation by device idiom, and OnConfigurationChanged keeps that lock after rotation. Key-down
 * events are copied into two shared input handlers before normal dispatch. Pickers and payments
 * started elsewhere come back through OnActivityResult, which routes by request code to backup,
 * export and import helpers or completes a TaskCompletionSource the caller set up beforehand.
 * OnRequestPermissionsResult resumes the action the permission was asked for, and MainApplication
 * keeps CrossCurrentActivity pointed at the latest activity.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using GalbeVan.Helpers;
using Acr.UserDialogs;
using GalbeVan.TranslationResources;
using GalbeVan.Interfaces;
using Android.Net;
using System.Threading.Tasks;
using System.Text;
using GalbeVan.Droid.InterfaceImplementations;
using GalbeVan.ObjectManagers;
using GalbeVan.Waiterkey;
using GalbeVan.DataStore;
using GalbeVan.DSFinV_K.TSE;
using GalbeVan.ViewModels;
using Android.Provider;

namespace GalbeVan.Droid
{
    /// <summary>
    /// Listing Orientation and ScreenSize in ConfigurationChanges makes a rotation call
    /// OnConfigurationChanged instead of recreating the activity, so OnCreate and LoadApplication
    /// do not run again. The intent filter lets a browsable VIEW intent with scheme
    /// sumupsampleresult and host result open this activity.
    /// </summary>
    [Activity(Label = "maxPOS Enterprise"
        , Icon = "@drawable/icon"
        , Theme = "@style/Theme.Splash"
        , MainLauncher = true
        , ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, Categories = new[] { Android.Content.Intent.CategoryBrowsable, Android.Content.Intent.CategoryDefault }, DataScheme = "sumupsampleresult", DataHost = "result")]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        #region Constants

        // Request codes for startActivityForResult. OnActivityResult dispatches on the value
        // alone, so each must be unique. A new code needs its own branch there, or its result is
        // silently ignored. The 2000s are import and restore picks, 3000 is the payment app, and
        // the 4000s are export targets.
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

        #endregion

        #region Properties

        // The caller assigns a fresh source before launching the image picker. OnActivityResult
        // completes it with a stream or null. SetResult throws on a source that is already
        // completed, so reusing one across picks fails.
        public TaskCompletionSource<Stream> PickImageTaskCompletionSource { set; get; }
        // Completed with the chosen Uri for SelectFileForArticleImport, or with null when the pick
        // was cancelled or returned no intent.
        public TaskCompletionSource<Android.Net.Uri> PickFileTaskCompletionSource { set; get; }
        // Completed only by the REQUEST_PERMISSION_CODE_DELETE_PHOTO result: true when the first
        // grant result is Granted, otherwise false.
        public TaskCompletionSource<bool> PermissionRequestTaskCompletionSource { set; get; }
        
        #endregion

        #region Base-Overrides

        // Passes every key through unchanged. Key capture happens in DispatchKeyEvent, which sees
        // the event before this method.
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            return base.OnKeyDown(keyCode, e);
        }

        // The order matters. Forms.SetFlags must come before Forms.Init. All renderer and plugin
        // Init calls must run before LoadApplication builds pages that use them. UserDialogs is
        // bound to this activity instance.
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // Called before base.OnCreate so the activity's content uses this theme in place of
            // the splash style named in the Activity attribute.
            SetTheme(16973934);
            base.OnCreate(bundle);
            SoundEffectsPlayer.Init();
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
            AndroidEnvironment.UnhandledExceptionRaiser += AndroidEnvironment_UnhandledExceptionRaiser;
            Xamarin.Forms.Forms.SetFlags("FastRenderers_Experimental");
            Xamarin.Forms.Forms.Init(this, bundle);
            Xamarin.Essentials.Platform.Init(this, bundle);
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(false);
            CarouselView.FormsPlugin.Android.CarouselViewRenderer.Init();
            Syncfusion.XForms.Android.PopupLayout.SfPopupLayoutRenderer.Init();
            UserDialogs.Init(this);
            DLToolkit.Forms.Controls.FlowListView.Init();

            // Runs after every Init call, because App's pages can depend on any of the initialized
            // renderers.
            LoadApplication(new App());



            // A phone follows the sensor between both portrait directions. Every other idiom
            // follows it between both landscape directions.
            if(CommonFunctions.DeviceData.DeviceTargetIdiom == TargetIdiom.Phone)
            {
                RequestedOrientation = ScreenOrientation.SensorPortrait;
            }
            else
            {
                RequestedOrientation = ScreenOrientation.SensorLandscape;
            }
            // DisplayMetrics.Density is pixels per dp. For example, 2.0 means a 100 dp view is 200
            // px wide.
            App.ScreenDensity = Resources.DisplayMetrics.Density;
        }

        // Runs on any destruction of the activity, including one started by the system, so the TSE
        // keep-alive stops with the activity.
        protected override void OnDestroy()
        {
            base.OnDestroy();
            ObjMngTSE.Instance.StopKeepAliveForAndroid();
        }

        // When the local setting blocks the back button, the press is consumed and does nothing.
        // Otherwise default back navigation runs. DispatchKeyEvent forwards Back untouched, so it
        // always reaches this method.
        public override void OnBackPressed()
        {
            if (LocalSettingsDataStore.Instance.GetBlockAndroidBackButton())
            {
                return;
            }
            base.OnBackPressed();
        }

        /// <summary>
        /// handle input
        /// </summary>
        public override bool DispatchKeyEvent(KeyEvent e)
        {
            // Back is excluded so it never enters the input buffers. Every event, captured or not,
            // still reaches base.DispatchKeyEvent, so capturing never consumes a key.
            if (e.KeyCode != Keycode.Back)
            {
                if (e.Action == KeyEventActions.Down)
                {
                    // Only key-down events are captured, so each press is counted once. Numpad Enter
                    // is handled the same as Enter.
                    if (e.KeyCode == Keycode.Enter || e.KeyCode == Keycode.NumpadEnter)
                    {
                        // Both handlers get the Enter signal, but only KeyboardEventsHelper also
                        // gets "\r" in its key stream.
                        WaiterkeyInputHandler.Instance.EnterReceived();
                        KeyboardEventsHelper.Instance.EnterReceived();
                        KeyboardEventsHelper.Instance.AddKey("\r");
                    }
                    else
                    {
                        // The same converted character goes to both handlers, one GetKeyChar call
                        // each.
                        WaiterkeyInputHandler.Instance.AddKey(Droid.Helpers.KeyEventConverter.GetKeyChar(e));
                        KeyboardEventsHelper.Instance.AddKey(Droid.Helpers.KeyEventConverter.GetKeyChar(e));
                    }

                }
            }
            return base.DispatchKeyEvent(e);
        }

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {

        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {

        }

        // e.Handled is left unchanged, so the runtime's default handling of the Java-side
        // exception proceeds.
        private void AndroidEnvironment_UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            var message = e.Exception.Message;
        }

        // Rotations arrive here instead of recreating the activity. If the new orientation
        // contradicts the idiom, the lock is requested again: a phone reported in landscape gets
        // SensorPortrait again. An idiom other than Phone, Tablet or Desktop gets no request here,
        // unlike in OnCreate.
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            if(CommonFunctions.DeviceData.DeviceTargetIdiom == TargetIdiom.Phone 
                && newConfig.Orientation != Android.Content.Res.Orientation.Portrait)
            {
                RequestedOrientation = ScreenOrientation.SensorPortrait;
            }
            else if ((CommonFunctions.DeviceData.DeviceTargetIdiom == TargetIdiom.Tablet
                    || CommonFunctions.DeviceData.DeviceTargetIdiom == TargetIdiom.Desktop)
                && newConfig.Orientation != Android.Content.Res.Orientation.Landscape)
            {
                RequestedOrientation = ScreenOrientation.SensorLandscape;
            }
        }

        // Every picker, payment and import result arrives here and is routed by requestCode. As an
        // async void override, any exception after the first await cannot reach the caller, so the
        // surrounding catch is what keeps a failed export or a bad URI from ending the process.
        // That catch also swallows errors silently, so a branch that throws leaves its awaiting
        // caller with no result and shows no dialog; only a waiting image pick gets the error.
        protected override async void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent intent)
        {
            base.OnActivityResult(requestCode, resultCode, intent);
            try
            {
                // The opened stream passes to whoever awaits the source, and that caller must
                // dispose it. A cancelled pick or missing intent yields null. If OpenInputStream
                // throws, the catch below faults the source instead.
                if (requestCode == PickImageId)
                {
                    if (resultCode == Result.Ok && intent != null)
                    {
                        Android.Net.Uri uri = intent.Data;
                        Stream stream = ContentResolver.OpenInputStream(uri);
                        PickImageTaskCompletionSource.SetResult(stream);
                    }
                    else
                    {
                        PickImageTaskCompletionSource.SetResult(null);
                    }
                }
                else if (requestCode == SelectFolderForSaveDatabases || requestCode == SelectFolderForSaveDatabasesIncludeLocalSettings)
                {
                    // Both backup codes share this branch, and only the request code decides
                    // whether local settings are included. A cancelled folder pick shows the same
                    // failure alert as a failed backup.
                    if (resultCode == Result.Ok)
                    {
                        var backup = new Backup_Android();
                        bool includeLocalSettings = requestCode == SelectFolderForSaveDatabasesIncludeLocalSettings;
                        var saveResult = await backup.BackupDatabases(ApplicationContext, intent.Data, includeLocalSettings);
                        if (saveResult == true)
                        {
                            await UserDialogs.Instance.AlertAsync(AppResources.backup_erfolgreich_erstellt, null, AppResources.ok);
                        }
                        else
                        {
                            await UserDialogs.Instance.AlertAsync(AppResources.backup_konnte_nicht_erstellt_werden, null, AppResources.ok);
                        }
                    }
                    else
                    {
                        await UserDialogs.Instance.AlertAsync(AppResources.backup_konnte_nicht_erstellt_werden, null, AppResources.ok);
                    }
                }
                else if (requestCode == SelectFolderForDSFinVKExport)
                {
                    // The whole result tuple goes to MainPageViewModelsManager, which decides what
                    // to show. A cancelled pick shows nothing.
                    if (resultCode == Result.Ok)
                    {
                        var financialExports = new FinancialExports_Android();
                        var (result, tseExportResult, from, to, previousExports) = await financialExports.WriteCurrentExportFiles_DSFinVK(ApplicationContext, intent.Data);
                        
                        MainPageViewModelsManager.Instance.HandleDSFinVKExportResult(result, tseExportResult, from, to, previousExports);
                        
                    }
                }
                else if (requestCode == SelectFolderForFiBuExport)
                {
                    // The FiBu, Datev, DEP, CustomerCard and GDPdU branches share one pattern.
                    // Each uses a new FinancialExports_Android to write into the chosen folder,
                    // then passes the result to HandleExportResult. Cancelling shows no message.
                    if (resultCode == Result.Ok)
                    {
                        var financialExports = new FinancialExports_Android();
                        var exportResult = await financialExports.WriteCurrentExportFiles_FiBu(ApplicationContext, intent.Data);

                        MainPageViewModelsManager.Instance.HandleExportResult(exportResult);
                    }
                }
                else if (requestCode == SelectFolderForDatevExport)
                {
                    if (resultCode == Result.Ok)
                    {
                        var financialExports = new FinancialExports_Android();
                        var exportResult = await financialExports.WriteCurrentExportFiles_Datev(ApplicationContext, intent.Data);

                        MainPageViewModelsManager.Instance.HandleExportResult(exportResult);
                    }
                }
                else if (requestCode == SelectFolderForDEPExport)
                {
                    if (resultCode == Result.Ok)
                    {
                        var financialExports = new FinancialExports_Android();
                        var exportResult = await financialExports.WriteCurrentExportFiles_DEP(ApplicationContext, intent.Data);

                        MainPageViewModelsManager.Instance.HandleExportResult(exportResult);
                    }
                }
                else if (requestCode == SelectFolderForCustomerCardExport)
                {
                    if (resultCode == Result.Ok)
                    {
                        var financialExports = new FinancialExports_Android();
                        var exportResult = await financialExports.WriteCurrentExportFiles_CustomerCard(ApplicationContext, intent.Data);

                        MainPageViewModelsManager.Instance.HandleExportResult(exportResult);
                    }
                }
                else if (requestCode == SelectFolderForGDPdUExport)
                {
                    if (resultCode == Result.Ok)
                    {
                        var financialExports = new FinancialExports_Android();
                        var exportResult = await financialExports.WriteCurrentExportFiles_GDPdU(ApplicationContext, intent.Data);
                        MainPageViewModelsManager.Instance.HandleExportResult(exportResult);
                    }
                }
                else if (requestCode == SelectFolderForErrorLogExport)
                {
                    // A null result counts as neither successful nor cancelled, so it shows the
                    // failure alert. An unsuccessful result with Canceled set shows nothing. On
                    // success, "[x]" in the message is replaced by ExportPath. A cancelled folder
                    // pick shows the generic error alert.
                    if (resultCode == Result.Ok)
                    {
                        var fileHandling = new FileHandling_Android();
                        var exportResult = await fileHandling.ExportLogs(ApplicationContext, intent.Data);
                        if (exportResult == null || !exportResult.Success)
                        {
                            if (exportResult == null || !exportResult.Canceled)
                            {
                                await UserDialogs.Instance.AlertAsync(AppResources.logs_konnten_nicht_exportiert_werden_, null, AppResources.ok);
                            }
                        }
                        else
                        {
                            await UserDialogs.Instance.AlertAsync(AppResources.logs_erfolgreich_in_verzeichnis__x__gespeichert_.Replace("[x]", exportResult.ExportPath), null, AppResources.ok);
                        }

                    }
                    else
                    {
                        await UserDialogs.Instance.AlertAsync(AppResources.es_ist_ein_fehler_aufgetreten, null, AppResources.ok);
                        
                    }
                }
                else if (requestCode == SelectFolderForDebugTSELogExport)
                {
                    // Same flow as the error-log export, except the cancelled-pick alert passes
                    // only the message and uses the dialog's default title and button.
                    if (resultCode == Result.Ok)
                    {
                        var fileHandling = new FileHandling_Android();
                        var exportResult = await fileHandling.ExportDebugTSELog(ApplicationContext, intent.Data);
                        if (exportResult == null || !exportResult.Success)
                        {
                            if (exportResult == null || !exportResult.Canceled)
                            {
                                await UserDialogs.Instance.AlertAsync(AppResources.logs_konnten_nicht_exportiert_werden_, null, AppResources.ok);
                            }
                        }
                        else
                        {
                            await UserDialogs.Instance.AlertAsync(AppResources.logs_erfolgreich_in_verzeichnis__x__gespeichert_.Replace("[x]", exportResult.ExportPath), null, AppResources.ok);
                        }

                    }
                    else
                    {
                        await UserDialogs.Instance.AlertAsync(AppResources.es_ist_ein_fehler_aufgetreten);

                    }
                }
                else if (requestCode == SelectFolderForReceiptsExport)
                {
                    // Receipts results go to the static ReceiptsListVM handler, not
                    // MainPageViewModelsManager. A cancelled pick shows nothing.
                    if (resultCode == Result.Ok)
                    {
                        var financialExports = new FinancialExports_Android();
                        var exportResult = await financialExports.WriteCurrentExportFiles_Receipts(ApplicationContext, intent.Data);

                        ReceiptsListVM.HandleReceiptExportResult(exportResult);

                    }
                }
                else if (requestCode == SelectFileForArticleExport)
                {
                    if (resultCode == Result.Ok)
                    {
                        // An empty or null export string skips the write and tells that there is
                        // no data; the chosen file is left as the picker created it.
                        var exportString = await ObjMngArticles.Instance.GetArticlesJSONExportString();
                        if(!string.IsNullOrEmpty(exportString))
                        {
                            // Encoding.UTF8.GetBytes writes no byte order mark, so the file starts
                            // directly with the JSON text.
                            byte[] data = Encoding.UTF8.GetBytes(exportString);
                            // The URI is the document the picker created. The using block disposes
                            // the stream even if Write throws, and that exception then reaches the
                            // outer catch without any alert.
                            using (var stream = ContentResolver.OpenOutputStream(intent.Data))
                            {
                                stream.Write(data);
                                stream.Flush();
                                stream.Close();
                            }

                        }
                        await UserDialogs.Instance.AlertAsync(string.IsNullOrEmpty(exportString) ? AppResources.keine_daten : AppResources.export_erfolgreich_abgeschlossen, null, AppResources.ok);
                    }
                    else
                    {
                        await UserDialogs.Instance.AlertAsync(AppResources.exportdatei_konnte_nicht_gespeichert_werden_, null, AppResources.ok);
                        
                    }
                }
                else if (requestCode == SelectFileForCustomersExport)
                {
                    if (resultCode == Result.Ok)
                    {
                        // Same flow as the article export, with the export string built by
                        // ObjMngCustomers.
                        var exportString = await ObjMngCustomers.Instance.GetCustomersJSONExportString();
                        if (!string.IsNullOrEmpty(exportString))
                        {
                            byte[] data = Encoding.UTF8.GetBytes(exportString);
                            using (var stream = ContentResolver.OpenOutputStream(intent.Data))
                            {
                                stream.Write(data);
                                stream.Flush();
                                stream.Close();
                            }

                        }
                        await UserDialogs.Instance.AlertAsync(string.IsNullOrEmpty(exportString) ? AppResources.keine_daten : AppResources.export_erfolgreich_abgeschlossen, null, AppResources.ok);
                    }
                    else
                    {
                        await UserDialogs.Instance.AlertAsync(AppResources.exportdatei_konnte_nicht_gespeichert_werden_, null, AppResources.ok);

                    }
                }
                else if (requestCode == SelectFileForVouchersExport)
                {
                    if (resultCode == Result.Ok)
                    {
                        // Vouchers are also serialized by ObjMngCustomers. Empty data, the write
                        // and alerts follow the article export.
                        var exportString = await ObjMngCustomers.Instance.GetVouchersJSONExportString();
                        if (!string.IsNullOrEmpty(exportString))
                        {
                            byte[] data = Encoding.UTF8.GetBytes(exportString);
                            using (var stream = ContentResolver.OpenOutputStream(intent.Data))
                            {
                                stream.Write(data);
                                stream.Flush();
                                stream.Close();
                            }

                        }
                        await UserDialogs.Instance.AlertAsync(string.IsNullOrEmpty(exportString) ? AppResources.keine_daten : AppResources.export_erfolgreich_abgeschlossen, null, AppResources.ok);
                    }
                    else
                    {
                        await UserDialogs.Instance.AlertAsync(AppResources.exportdatei_konnte_nicht_gespeichert_werden_, null, AppResources.ok);

                    }
                }
                else if (requestCode == SelectFolderForImage)
                {
                    if (resultCode == Result.Ok)
                    {
                        var fileHandling = new FileHandling_Android();
                        // This call is synchronous. On failure its error text is shown on a new
                        // line below the generic error message. A cancelled pick shows nothing.
                        var (success, directory, error) = fileHandling.WriteCurrentImageData(ApplicationContext, intent.Data);
                        if (success == true)
                        {
                            var text = AppResources.die_datei_wurden_im_verzeichnis_x_gespeichert.Replace("[x]", directory);
                            await UserDialogs.Instance.AlertAsync(text, null, AppResources.ok);
                        }
                        else
                        {
                            await UserDialogs.Instance.AlertAsync(AppResources.es_ist_ein_fehler_aufgetreten + Environment.NewLine + error, null, AppResources.ok);

                        }
                    }
                }
                else if (requestCode == SelectFolderForRestoreBackupID)
                {
                    // Runs only for Ok with an intent. The call's result is not awaited here, so
                    // this branch returns as soon as the call does.
                    if (resultCode == Result.Ok && intent != null)
                    {
                        var backup = new Backup_Android();
                        backup.FolderForRestoreBackupSelected(intent.Data, true);
                    }
                }
                else if (requestCode == SelectFileForArticleImport)
                {
                    // Only the picked Uri is handed back; the import itself is done by whoever
                    // awaits PickFileTaskCompletionSource.
                    if (resultCode == Result.Ok && intent != null)
                    {
                        PickFileTaskCompletionSource.SetResult(intent.Data);
                    }
                    else
                    {
                        PickFileTaskCompletionSource.SetResult(null);
                    }
                }
                else if (requestCode == SelectFolderForImportDBID)
                {
                    // resultCode is not checked here; only the presence of an intent matters. A
                    // null intent still calls FolderForImportDBSelected with null so the import
                    // side can react. The Task.Run calls are not awaited, so exceptions inside
                    // them never reach the catch below.
                    if (intent != null)
                    {
                        Task.Run(() => {
                            var backup = new Backup_Android();
                            return backup.FolderForImportDBSelected(intent.Data);
                        });

                    }
                    else
                    {
                        Task.Run(() => {
                            var backup = new Backup_Android();
                            return backup.FolderForImportDBSelected(null);
                        });
                    }
                }
                else if (requestCode == SumUpPayment)
                {
                    // resultCode is ignored for payments. HandleSumUpPaymentFinished decides
                    // everything from the intent.
                    HandleSumUpPaymentFinished(intent);
                }
            }
            catch (Exception ex)
            {
                if (requestCode == PickImageId)
                    PickImageTaskCompletionSource?.TrySetException(ex);
            }
            
        }

        // Completes a payment whose state was stored in AccountingVM.SumUpTempData before launch,
        // then calls its ActionOnPaymentFinished callback. A null intent is reported as a failure
        // with the not-found message. Without stored state there is nowhere to report, so the
        // method returns.
        private void HandleSumUpPaymentFinished(Intent resultIntent)
        {
            if (resultIntent == null)
            {
                if (AccountingVM.SumUpTempData != null)
                {
                    AccountingVM.SumUpTempData.Success = false;
                    AccountingVM.SumUpTempData.ErrorMessage = AppResources.sumup_app_nicht_gefunden;
                    AccountingVM.SumUpTempData.ActionOnPaymentFinished?.Invoke();
                }
                return;
            }
            if (AccountingVM.SumUpTempData == null)
            {
                return;
            }
            // This assumes Data is present. A result without an smp-status counts as a failed payment.
            if ("success".Equals(resultIntent.Data.GetQueryParameter("smp-status"), StringComparison.OrdinalIgnoreCase))
            {
                AccountingVM.SumUpTempData.Success = true;
                AccountingVM.SumUpTempData.SumUpTransactionCode = resultIntent.Data.GetQueryParameter("smp-tx-code");
            }
            else
            {
                AccountingVM.SumUpTempData.Success = false;
                AccountingVM.SumUpTempData.SumUpTransactionCode = resultIntent.Data.GetQueryParameter("smp-tx-code");
                try
                {
                    AccountingVM.SumUpTempData.ErrorMessage = resultIntent.Data.GetQueryParameter("smp-message");
                }
                catch
                {
                }
            }
            // Runs after Success, the transaction code and any message are set, so the callback
            // sees the final state. A null callback is skipped.
            AccountingVM.SumUpTempData.ActionOnPaymentFinished?.Invoke();
        }

        // Each branch checks only the first grant result. A null or empty array, as when the
        // request is interrupted, counts as denied. Denial is silent for every branch except the
        // customer-card scan and photo delete.
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == Constants.REQUEST_CODE_BACKUP_EXTSTORAGE_PERMISSION)
            {
                if (grantResults != null && grantResults.Length > 0
                        && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    BackupVM.BackupLocalDatabases();
                }
            }
            else if (requestCode == Constants.REQUEST_CODE_EXPORT_WRITE_EXTSTORAGE_PERMISSION)
            {
                if (grantResults != null && grantResults.Length > 0
                        && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    MainPageViewModelsManager.Instance.DoCurrentExport();
                }
            }
            else if (requestCode == Constants.REQUEST_CODE_EXPORT_RECEIPTS_WRITE_EXTSTORAGE_PERMISSION)
            {
                if (grantResults != null && grantResults.Length > 0
                        && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    ReceiptsListVM.ExportReceipts();
                }
            }
            else if (requestCode == Constants.REQUEST_CODE_EXPORT_LOGS_WRITE_EXTSTORAGE_PERMISSION)
            {
                if (grantResults != null && grantResults.Length > 0
                        && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    AboutPageVM.DoLogExport();
                }
            }
            else if (requestCode == Constants.REQUEST_CODE_CREATE_QRCODE_SAVE_EXTSTORAGE_PERMISSION)
            {
                if (grantResults != null && grantResults.Length > 0
                        && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    SmartOrderRestaurantSettingsPageVM.DoSaveQRCode();
                }
            }
            else if (requestCode == Constants.REQUEST_CODE_CREATE_QRCODE_SAVE_EXTSTORAGE_PERMISSION_TABLE_EDIT)
            {
                if (grantResults != null && grantResults.Length > 0
                        && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    TablesEditVM.DoSaveQRCode();
                }
            }
            else if (requestCode == Constants.REQUEST_CODE_SCAN_CUSTOMERCARD)
            {
                try
                {
                    if (grantResults != null && grantResults.Length > 0
                        && grantResults[0] == Android.Content.PM.Permission.Granted)
                    {
                        // If the stored action is null when permission is granted, the resulting
                        // exception is swallowed by the catch.
                        AccountingVM.ShowCustomercardOverlayAction();
                    }
                    else
                    {
                        // Denial clears the stored overlay action, so a later grant cannot run a
                        // stale one.
                        AccountingVM.ShowCustomercardOverlayAction = null;
                    }
                }
                catch
                {

                }
            }
            else if (requestCode == Constants.REQUEST_PERMISSION_CODE_DELETE_PHOTO)
            {
                if (grantResults != null && grantResults.Length > 0
                        && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    // Completes the source the photo-delete caller awaits. It must be a fresh
                    // source, since SetResult throws on a completed one.
                    PermissionRequestTaskCompletionSource.SetResult(true);
                }
                else
                {
                    PermissionRequestTaskCompletionSource.SetResult(false);
                }
            }
            // Runs for every request code, including those handled above, so Xamarin.Essentials
            // permission requests also complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
    #endregion
    #region MainApplication

    /// <summary>
    /// Registers itself for every activity's lifecycle callbacks so CrossCurrentActivity tracks the
    /// foreground activity for plugins that need it.
    /// </summary>
    [Application(Debuggable = false)]
    public class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// Xamarin.Android needs this handle constructor to create the managed peer of the Java
        /// application object.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transfer)
          : base(handle, transfer)
        {

        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Application.OnCreate runs before any activity is created, so the callbacks are in
            // place for the first activity.
            RegisterActivityLifecycleCallbacks(this);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }

        /// <summary>
        /// The current activity is set on created, started and resumed, so returning to an activity
        /// updates it. The destroyed, paused and stopped callbacks leave it unchanged, so it can
        /// still point at a finished activity until another one starts.
        /// </summary>
        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed(Activity activity)
        {

        }

        public void OnActivityPaused(Activity activity)
        {

        }

        public void OnActivityResumed(Activity activity)
        {
            // Resuming sets it again, so returning to an activity from another one points it back
            // here.
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {

        }

        public void OnActivityStarted(Activity activity)
        {
            CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {

        }
    }
    #endregion

}
