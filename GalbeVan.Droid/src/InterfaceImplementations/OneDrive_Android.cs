/*
 * Gives shared code OneDrive authentication, auto-backup checking, backup folder listing and
 * database restore through the Xamarin.Forms dependency registration. Each call is forwarded
 * unchanged to the single OneDriveManager_Android instance, so whatever state those operations
 * keep lives in that instance and is shared by all callers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.OneDrive_Android))]
namespace GalbeVan.Droid.InterfaceImplementations
{
    /// <summary>
    /// OneDrive implementation for Android
    /// </summary>
    public class OneDrive_Android : GalbeVan.Interfaces.IOneDrive
    {
        public Task<bool> Authenticate ()
        {
            return OneDriveManager_Android.Instance.Authenticate();
        }

        public Task<bool> CheckAutoBackup()
        {
            return OneDriveManager_Android.Instance.CheckAutoBackup();
        }
       
        public Task<List<string>> GetBackupFolderNames()
        {
            return OneDriveManager_Android.Instance.GetBackupFolderNames();
        }

        public Task<bool> RestoreDatabases(string oneDriveFolderPath)
        {
            return OneDriveManager_Android.Instance.RestoreDatabases(oneDriveFolderPath);
        }

    }
}
