using System.Threading.Tasks;
using Android.App;
using GalbeVan.Droid;
using GalbeVan.Helpers;
using GalbeVan.Interfaces;
using GalbeVan.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace GalbeVan.Tests
{
    public class PermissionsTests
    {
        [Fact]
        public async Task AGrantedPermissionRunsTheWaitingActionAndIsHeld()
        {
            var activity = Host.Start<MainApplication, MainActivity>();
            // Clear grants left by earlier tests so the request really reaches PermissionAnswer.
            Host.ResetPermissions();
            Host.PermissionAnswer = permission => true;
            var shown = new TaskCompletionSource<bool>();
            AccountingVM.ShowCustomercardOverlayAction = () => shown.SetResult(true);
            var permissions = DependencyService.Get<IPermissions>();

            // While the request is pending, CheckPermission returns false. The action waiting on
            // this request code runs only after the grant arrives.
            Assert.False(await permissions.CheckPermission(Constants.REQUEST_CODE_SCAN_CUSTOMERCARD, Globals.PermissionEnum.STORAGE, "Kamera"));
            Assert.True(await shown.Task);
            // The grant is kept, so the later check with wait answers true at once.
            Assert.True(await permissions.CheckPermissionWithWait(Globals.PermissionEnum.STORAGE, "Speicher"));
            Host.Stop(activity);
        }

        [Fact]
        public async Task ADeniedPermissionIsNotHeld()
        {
            var activity = Host.Start<MainApplication, MainActivity>();
            Host.ResetPermissions();
            Host.PermissionAnswer = permission => false;
            try
            {
                var permissions = DependencyService.Get<IPermissions>();
                Assert.False(await permissions.CheckPermissionWithWait(Globals.PermissionEnum.BLUETOOTH, "Bluetooth"));
                // On the default SDK level, Bluetooth asks for BLUETOOTH_CONNECT.
                Assert.Contains("permission android.permission.BLUETOOTH_CONNECT: denied", Host.Shown);

                // Below API 31 Bluetooth needs no runtime permission.
                Android.OS.Build.VERSION.SdkInt = Android.OS.BuildVersionCodes.R;
                Assert.True(await permissions.CheckPermission(Constants.REQUEST_CODE_SCAN_CUSTOMERCARD, Globals.PermissionEnum.BLUETOOTH, "Bluetooth"));
                Assert.True(await permissions.CheckPermissionWithWait(Globals.PermissionEnum.BLUETOOTH, "Bluetooth"));
            }
            finally
            {
                // SdkInt and PermissionAnswer are static, so they are restored for the tests that
                // follow.
                Android.OS.Build.VERSION.SdkInt = Android.OS.BuildVersionCodes.Tiramisu;
                Host.PermissionAnswer = permission => true;
                Host.Stop(activity);
            }
        }
    }
}
