using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using GalbeVan.Classes;
using GalbeVan.DataStore;
using GalbeVan.Droid;
using GalbeVan.Helpers;
using GalbeVan.Interfaces;
using GalbeVan.ObjectManagers;
using GalbeVan.ViewModels;
using GalbeVan.Waiterkey;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xunit;

namespace GalbeVan.Tests
{
    /// <summary>The start through the launcher's host: lifecycle, keys, Back, payment and permission answers.</summary>
    public class StartTests
    {
        /// <summary>
        /// Every test starts the app through this method, so the app comes up the same way each
        /// time. The value of LocalFolder is discarded; only running its getter before Host.Start
        /// is wanted.
        /// </summary>
        private static MainActivity Start()
        {
            _ = TestHost.LocalFolder;
            return Host.Start<MainApplication, MainActivity>();
        }

        [Fact]
        public async Task AFirstStartOpensTheStoreAndRunsTheDemoAndDestroyStopsTheTSEKeepAlive()
        {
            // The databases are closed before the file is deleted. The store is set to null so the
            // start has to create it again, which the NotNull assert checks. Together these make
            // this a first start.
            CurrentDataStore.DataStore?.CloseDatabases();
            CurrentDataStore.DataStore = null;
            File.Delete(Path.Combine(TestHost.LocalFolder, LocalDataStore.SystemDBFileName));
            Plugin.InAppBilling.InAppBillingStore.Installed = true;
            ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.NotBoughtFail;
            // The density is 2 only while the app starts and is set back to 1 at once.
            // ScreenDensity must keep the value read at start (2), not the current 1.
            Host.DisplayMetrics.Density = 2f;
            var activity = Start();
            Host.DisplayMetrics.Density = 1f;
            Assert.NotNull(CurrentDataStore.DataStore);
            // With billing installed, the check turns a not-bought license into the demo license.
            await DependencyService.Get<ILicenseManager>().CheckLicenseNonEnterprise(false);
            Assert.Equal(ObjMngLicense.LicenseEnum.DemoOK, ObjMngLicense.Instance.License);
            Assert.IsType<App>(Xamarin.Forms.Application.Current);
            Assert.Equal(ScreenOrientation.SensorLandscape, activity.RequestedOrientation);
            Assert.Equal(2f, App.ScreenDensity);
            Assert.True(SoundEffectsPlayer.IsInitialized);

            // Worm_Init with null opens the default store and starts the keep-alive. Stopping the
            // activity must end it.
            DependencyService.Get<ITSE_Bribelix>().Worm_Init(null, out _);
            Assert.True(Stubs.Tse.Wormapi.WormStoreAndroidCompat.KeepAliveRunning);
            Host.Stop(activity);
            Assert.False(Stubs.Tse.Wormapi.WormStoreAndroidCompat.KeepAliveRunning);
        }

        [Fact]
        public void CurrentActivityFollowsTheLifecycle()
        {
            var first = Start();
            Assert.Same(first, CrossCurrentActivity.Current.Activity);
            var second = Start();
            Assert.Same(second, CrossCurrentActivity.Current.Activity);
            // Each start makes its new activity the current one. After Terminate, a further start
            // still leaves the second activity as current.
            Host.Terminate();
            Start();
            Assert.Same(second, CrossCurrentActivity.Current.Activity);
            ((MainApplication)Android.App.Application.Context).OnCreate();
        }

        [Fact]
        public void KeysReachTheHandlersAndBackIsSwallowedWhenBlocked()
        {
            var activity = Start();
            var waiterKeys = new List<string>();
            var keys = new List<string>();
            int enters = 0;
            // The handlers are detached before the asserts, so a failing assert does not leave
            // them on these shared instances for later tests.
            EventHandler<string> onWaiterKey = (s, code) => waiterKeys.Add(code);
            EventHandler<string> onKey = (s, key) => keys.Add(key);
            EventHandler onEnter = (s, e) => enters++;
            WaiterkeyInputHandler.Instance.WaiterkeyReceived += onWaiterKey;
            KeyboardEventsHelper.Instance.KeyReceived += onKey;
            KeyboardEventsHelper.Instance.EnterPressed += onEnter;
            // The typed text ends with a newline. Keys arrive one by one, with the newline as
            // "\r", and the waiter key arrives once as "Ab1". NumpadEnter then adds a second "\r"
            // and a second Enter, so enters is 2.
            Host.Type("Ab1\n");
            Host.PressKey(Keycode.NumpadEnter);
            WaiterkeyInputHandler.Instance.WaiterkeyReceived -= onWaiterKey;
            KeyboardEventsHelper.Instance.KeyReceived -= onKey;
            KeyboardEventsHelper.Instance.EnterPressed -= onEnter;
            Assert.Equal(new[] { "Ab1" }, waiterKeys);
            Assert.Equal(new[] { "A", "b", "1", "\r", "\r" }, keys);
            Assert.Equal(2, enters);

            // Back is swallowed only while blocked: the activity keeps running, and it finishes
            // once Back is unblocked.
            SetBackButtonBlocked(true);
            Host.PressBack();
            Assert.False(activity.IsFinishing);
            SetBackButtonBlocked(false);
            Host.PressBack();
            Assert.True(activity.IsFinishing);
        }

        /// <summary>
        /// Writes view settings row 1 straight into the settings database; InsertOrReplace
        /// overwrites an earlier row. Initialize runs after the write so the store reads the new
        /// value.
        /// </summary>
        private static void SetBackButtonBlocked(bool blocked)
        {
            using (var db = new SQLite.SQLiteConnection(Path.Combine(TestHost.LocalFolder, LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName())))
                db.InsertOrReplace(new LocalViewSettings() { Id = 1, BlockAndroidBackButton = blocked });
            LocalSettingsDataStore.Instance.Initialize();
        }

        [Fact]
        public async Task SumUpResultWithoutStatusIsAFailedPayment()
        {
            var activity = Start();
            var finished = new TaskCompletionSource<bool>();
            AccountingVM.SumUpTempData = new AccountingVM.SumUpPaymentData() { ActionOnPaymentFinished = () => finished.TrySetResult(true) };
            // The canned result has a transaction code but no status parameter. That must count as
            // a failed payment, while the code is still kept.
            Host.ActivityResultProvider = (intent, code) => (Result.Ok, new Intent() { Data = Android.Net.Uri.Parse("sumupsampleresult://result?smp-tx-code=TX7") });
            activity.StartActivityForResult(new Intent(Intent.ActionView, Android.Net.Uri.Parse("sumupmerchant://pay/1.0")), MainActivity.SumUpPayment);
            // WhenAny returns the finished task only if the callback ran within 10 s; otherwise
            // the assert fails instead of the test hanging.
            Assert.Same(finished.Task, await Task.WhenAny(finished.Task, Task.Delay(10000)));
            // Cleared so later activity starts get no canned result.
            Host.ActivityResultProvider = null;
            Assert.False(AccountingVM.SumUpTempData.Success);
            Assert.Equal("TX7", AccountingVM.SumUpTempData.SumUpTransactionCode);
        }

        [Fact]
        public async Task PermissionAnswersReachTheirFollowUps()
        {
            var activity = Start();
            bool exported = false;
            MainPageViewModelsManager.Instance.CurrentExport = () => { exported = true; return Task.CompletedTask; };
            int overlays = 0;
            AccountingVM.ShowCustomercardOverlayAction = () => overlays++;
            activity.OnRequestPermissionsResult(Constants.REQUEST_CODE_EXPORT_WRITE_EXTSTORAGE_PERMISSION, new[] { "storage" }, new[] { Permission.Granted });
            activity.OnRequestPermissionsResult(Constants.REQUEST_CODE_SCAN_CUSTOMERCARD, new[] { "camera" }, new[] { Permission.Granted });
            Assert.True(exported);
            Assert.Equal(1, overlays);

            int started = Host.StartedIntents.Count;
            Host.PickerFolder = null;
            // The alert is taken before the request, so an alert shown during the call is not
            // missed.
            var alert = TestHost.NextAlert();
            activity.OnRequestPermissionsResult(Constants.REQUEST_CODE_BACKUP_EXTSTORAGE_PERMISSION, new[] { "storage" }, new[] { Permission.Granted });
            Assert.Equal(Intent.ActionChooser, Host.StartedIntents[started].Action);
            // The picker is cancelled: a cancelled backup is reported as not made.
            Assert.Equal(GalbeVan.TranslationResources.AppResources.backup_konnte_nicht_erstellt_werden, await alert);

            alert = TestHost.NextAlert();
            activity.OnRequestPermissionsResult(Constants.REQUEST_CODE_EXPORT_LOGS_WRITE_EXTSTORAGE_PERMISSION, new[] { "storage" }, new[] { Permission.Granted });
            // Here a granted log export ends in the generic error alert.
            Assert.Equal(GalbeVan.TranslationResources.AppResources.es_ist_ein_fehler_aufgetreten, await alert);

            string pictures = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "DCIM", "GalbeVan");
            // Both view models get the same text, and each request code writes its own file under
            // DCIM/GalbeVan.
            SmartOrderRestaurantSettingsPageVM.QRCodeText = TablesEditVM.QRCodeText = "https://example.org/tisch/4";
            activity.OnRequestPermissionsResult(Constants.REQUEST_CODE_CREATE_QRCODE_SAVE_EXTSTORAGE_PERMISSION, new[] { "storage" }, new[] { Permission.Granted });
            activity.OnRequestPermissionsResult(Constants.REQUEST_CODE_CREATE_QRCODE_SAVE_EXTSTORAGE_PERMISSION_TABLE_EDIT, new[] { "storage" }, new[] { Permission.Granted });
            // The test polls until both files exist, since they may appear only after the calls
            // return.
            await TestHost.WaitFor(() => File.Exists(Path.Combine(pictures, "SmartOrder_QRCode.png")) && File.Exists(Path.Combine(pictures, "Table_QRCode.png")));
            Assert.True(File.Exists(Path.Combine(pictures, "Table_QRCode.png")));

            // A fresh completion source, so the denied answer is read from this request and not
            // from an earlier one.
            activity.PermissionRequestTaskCompletionSource = new TaskCompletionSource<bool>();
            activity.OnRequestPermissionsResult(Constants.REQUEST_PERMISSION_CODE_DELETE_PHOTO, new[] { "storage" }, new[] { Permission.Denied });
            Assert.False(await activity.PermissionRequestTaskCompletionSource.Task);
            // A denied camera answer clears the overlay action without running it, so the count
            // stays 1.
            activity.OnRequestPermissionsResult(Constants.REQUEST_CODE_SCAN_CUSTOMERCARD, new[] { "camera" }, new[] { Permission.Denied });
            Assert.Null(AccountingVM.ShowCustomercardOverlayAction);
            Assert.Equal(1, overlays);
        }
    }
}
