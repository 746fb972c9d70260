/*
 * Checks and requests Android runtime permissions for the shared permission enum, turning each
 * enum value into manifest permission strings. Both public methods take the same path: they skip
 * Bluetooth before API 31, map the enum, and collect the permissions the current activity does not
 * yet hold. They can show a confirm dialog when Android asks for a rationale, then request the
 * missing permissions. CheckPermission fires the request and returns at once.
 * CheckPermissionWithWait stores a TaskCompletionSource on MainActivity and waits until that
 * source is completed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.OS;
using Android.Content;
using AndroidX.Core.Content;
using Android.App;
using Android.Bluetooth;
using AndroidX.Core.App;
using Plugin.CurrentActivity;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.Permissions_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class Permissions_Android : GalbeVan.Interfaces.IPermissions
    {
        /// <summary>
        /// Returns true only when every mapped permission is already granted. It returns false when
        /// the enum has no mapping, when the user cancels the rationale dialog, or when a request
        /// was just issued whose outcome this method does not report. The requestID is passed to
        /// Android with the request, so the result can be matched to it later.
        /// </summary>
        public async Task<bool>
        CheckPermission(
            int requestID,
            GalbeVan.Globals.PermissionEnum permissionToCheck,
            string explanationMessage)
        {
            // Bluetooth connect and scan are runtime permissions only from API 31 on, as in the
            // wait variant below.
            if ((permissionToCheck == GalbeVan.Globals.PermissionEnum.BLUETOOTH) &&
                (Build.VERSION.SdkInt < BuildVersionCodes.S))
            {
                return true;
            }

            // Enum values with no mapping yield null, which is treated as a permission that cannot
            // be granted.
            string[] permissionStrings = GetPermissionString(permissionToCheck);

                if ((permissionStrings == null) || (permissionStrings.Length == 0))
                {
                    return false;
                }

                // Only the missing permissions are requested. For STORAGE, if only
                // WriteExternalStorage is missing, just that one string is sent.
                List<string> nonGrantedPermissions = new List<string>();
                foreach (string ps in permissionStrings)
                {
                    if (AndroidX.Core.Content.ContextCompat.CheckSelfPermission(
                        CrossCurrentActivity.Current.Activity,
                        ps) != Android.Content.PM.Permission.Granted)
                    {
                        nonGrantedPermissions.Add(ps);
                    }
                }
                if (nonGrantedPermissions.Count == 0)
                {
                    // Everything is already granted
                    return true;
                }

                // Only the first missing permission decides whether the rationale dialog appears,
                // even when several are missing.
                if (AndroidX.Core.App.ActivityCompat.ShouldShowRequestPermissionRationale(
                    CrossCurrentActivity.Current.Activity,
                    nonGrantedPermissions[0]))
                {
                    // Show an explanation to the user *asynchronously* -- don't block
                    // this thread waiting for the user's response! After the user
                    // sees the explanation, try again to request the permission.
                    string okMessage = GalbeVan.TranslationResources.AppResources.ok;
                    string cancelMessage = GalbeVan.TranslationResources.AppResources.abbrechen;

                    if (!await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(
                        explanationMessage,
                        okText: okMessage,
                        cancelText: cancelMessage))
                    {
                        // user wants to cancel the request -> return as we cannot proceed this way
                        return false;
                    }
                }

                // No explanation needed, we can request the permission.
                AndroidX.Core.App.ActivityCompat.RequestPermissions(
                    CrossCurrentActivity.Current.Activity,
                    nonGrantedPermissions.ToArray(),
                    requestID);

                // False here means the request is still pending, not that it was denied: Android's
                // dialog is still open when this returns.
                return false;
        }

        #region -- CheckPermissionWithWait --
        /// <summary>
        /// Same flow as CheckPermission, but the task resolves to the value the stored completion
        /// source receives, instead of returning while the request is pending.
        /// </summary>
        public async Task<bool>
        CheckPermissionWithWait(
            GalbeVan.Globals.PermissionEnum permissionToCheck,
            string                                      explanationMessage)
        {
            if ((permissionToCheck == GalbeVan.Globals.PermissionEnum.BLUETOOTH) &&
                (Build.VERSION.SdkInt < BuildVersionCodes.S))
            {
                return true;
            }

            string[] permissionStrings = GetPermissionString(permissionToCheck);

                if ((permissionStrings == null) || (permissionStrings.Length == 0))
                {
                    return false;
                }

                List<string> nonGrantedPermissions = new List<string>();
                foreach (string ps in permissionStrings)
                {
                    if (AndroidX.Core.Content.ContextCompat.CheckSelfPermission(
                        CrossCurrentActivity.Current.Activity,
                        ps) != Android.Content.PM.Permission.Granted)
                    {
                        nonGrantedPermissions.Add(ps);
                    }
                }

                if (nonGrantedPermissions.Count == 0)
                {
                    // Everything is already granted
                    return true;
                }

                if (AndroidX.Core.App.ActivityCompat.ShouldShowRequestPermissionRationale(
                    CrossCurrentActivity.Current.Activity,
                    nonGrantedPermissions[0]))
                {
                    // Show an explanation to the user *asynchronously* -- don't block
                    // this thread waiting for the user's response! After the user
                    // sees the explanation, try again to request the permission.
                    string okMessage = GalbeVan.TranslationResources.AppResources.ok;
                    string cancelMessage = GalbeVan.TranslationResources.AppResources.abbrechen;

                    if (!await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(
                        explanationMessage,
                        okText: okMessage,
                        cancelText: cancelMessage))
                    {
                        // user wants to cancel the request -> return as we cannot proceed this way
                        return false;
                    }
                }

                // The current activity must be a MainActivity. Otherwise the cast yields null and
                // the next assignment throws.
                MainActivity mainActivity =
                    CrossCurrentActivity.Current.Activity as MainActivity;

                // A fresh source is stored before the request is made, so a quickly arriving
                // result completes this call's source and not one left from an earlier call.
                mainActivity.PermissionRequestTaskCompletionSource =
                    new TaskCompletionSource<bool>();

                // No explanation needed, we can request the permission.
                AndroidX.Core.App.ActivityCompat.RequestPermissions(
                    CrossCurrentActivity.Current.Activity,
                    nonGrantedPermissions.ToArray(),
                    GalbeVan.Helpers.Constants.REQUEST_PERMISSION_CODE_DELETE_PHOTO);

                // Suspends until the source stored on MainActivity is completed.
                await mainActivity.PermissionRequestTaskCompletionSource.Task;
                // The await above has finished, so reading Result does not block.
                return mainActivity.PermissionRequestTaskCompletionSource.Task.Result;
        }
        #endregion -- CheckPermissionWithWait --

        #region -- GetPermissionString --

        /// <summary>
        /// Both STORAGE and BLUETOOTH map to two permissions each; every other enum value returns
        /// null.
        /// </summary>
        private string[] GetPermissionString(GalbeVan.Globals.PermissionEnum permissionToCheck)
        {
            switch (permissionToCheck)
            {
                case GalbeVan.Globals.PermissionEnum.STORAGE:
                    return new string[]
                    {
                        Android.Manifest.Permission.ReadExternalStorage,
                        Android.Manifest.Permission.WriteExternalStorage
                    };

                case GalbeVan.Globals.PermissionEnum.BLUETOOTH:
                    return new string[]
                    {
                        Android.Manifest.Permission.BluetoothConnect,
                        Android.Manifest.Permission.BluetoothScan
                    };

                default:
                    break;
            }

            return null;
        }
        #endregion -- GetPermissionString --

    }
}
