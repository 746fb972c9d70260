/*
 * Backs up the app's three local databases to a OneDrive folder, restores them from one, and lists
 * the backup folders kept there. A single lazily created instance holds one OneDriveClient, which
 * Authenticate sets after sign-in. DownloadFile, CheckAutoBackup, RestoreDatabases and
 * GetBackupFolderNames call Authenticate first when that client is still null, and give up if it
 * stays null. CheckAutoBackup first prunes dated backup folders older than a week. It then uploads
 * copies of the databases plus a checksum file into a folder named after today's server date,
 * unless that folder already exists. RestoreDatabases downloads those files, checks each against
 * the checksum file and restores the ones that match.
 */
using Android.Provider;
using Microsoft.Graph;
using Microsoft.OneDrive.Sdk;
using Microsoft.OneDrive.Sdk.Authentication;
using Plugin.CurrentActivity;
using GalbeVan.DataStore;
using GalbeVan.ObjectManagers;
using GalbeVan.Droid.InterfaceImplementations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Threading.Tasks;
using static GalbeVan.ObjectManagers.ObjMngLicense;

namespace GalbeVan.Droid
{
    /// <summary>
    /// Most failures are caught inside the methods and reported as false, null or an empty list
    /// instead of being thrown.
    /// </summary>
    public class OneDriveManager_Android
    {
        /// <summary>
        /// Built on first read and then reused; the private constructor leaves this property as the
        /// only way to obtain an instance.
        /// </summary>
        public static OneDriveManager_Android Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new OneDriveManager_Android();
                }

                return s_Instance;
            }
        }


        private OneDriveManager_Android() { }

        /// <summary>
        /// Null until Authenticate succeeds. The other methods treat null as "not signed in", so it
        /// is the shared gate for every OneDrive call.
        /// </summary>
        private OneDriveClient m_OneDriveClient;

        /// <summary>
        /// Builds an MSA provider tied to the current Android activity, whose credential vault is
        /// keyed by the client id. It tries the cached sign-in first and shows the sign-in UI only
        /// if that fails, then creates the client.
        /// </summary>
        public async Task<bool> Authenticate()
        {
            try
            {
                // The permission scopes for the app
                var scopes = new string[] { "onedrive.readwrite", "onedrive.appfolder", "wl.signin", "offline_access" };

                // Create the authentication provider
                MsaAuthenticationProvider msaAuthenticationProvider = new MsaAuthenticationProvider(CrossCurrentActivity.Current.Activity, s_ClientID, "https://login.live.com/oauth20_desktop.srf", scopes, new CredentialVault(s_ClientID));

                // Restore from cache, or authenticate if unsuccessful
                await msaAuthenticationProvider.RestoreMostRecentFromCacheOrAuthenticateUserAsync();

                // Create the OneDrive client
                m_OneDriveClient = new OneDriveClient("https://api.onedrive.com/v1.0", msaAuthenticationProvider);

                // Reached only when sign-in and client creation did not throw, so a true result
                // means m_OneDriveClient is usable.
                return true;
            }
            catch (Exception ex)
            {
                var error = ex.Message;

                // Any exception, including a cancelled sign-in, lands here and leaves
                // m_OneDriveClient as it was, which is null on a first attempt.
                return false;
            }
        }

        /// <summary>
        /// Returns false without contacting OneDrive when the local file does not exist. Otherwise
        /// it opens the file with FileMode.Open and passes the stream to the stream overload.
        /// </summary>
        public async Task<bool> UploadFile(string filePath, string targetPathWithFileName)
        {
            FileStream file = null;
            
            if (System.IO.File.Exists(filePath))
            {
                file = System.IO.File.Open(filePath, FileMode.Open);
            }
            else
            {
                // Error
                return false;
            }

            // The stream is disposed only after the awaited upload finishes, so it stays open for
            // the whole transfer.
            using (file)
            {
                return await UploadFile(file, targetPathWithFileName);
            }
        }

        /// <summary>
        /// Writes the stream as the content of the item at targetPathWithFileName, relative to the
        /// drive root. This overload does not sign in by itself, so Authenticate must have
        /// succeeded earlier.
        /// </summary>
        public async Task<bool> UploadFile(FileStream file, string targetPathWithFileName)
        {
            try
            {
                // A null client returns false here instead of triggering Authenticate. Callers
                // such as BackupDatabases already check the client before they get this far.
                if (m_OneDriveClient == null || file == null || string.IsNullOrEmpty(targetPathWithFileName))
                {
                    return false;
                }

                await m_OneDriveClient
                            .Drive
                            .Root
                            .ItemWithPath(targetPathWithFileName)
                            .Content
                            .Request()
                            .PutAsync<Item>(file);

                return true;
            }
            catch (Exception ex)
            {
                var error = ex.Message;

                return false;
            }
        }

        /// <summary>
        /// Returns the content stream of the item at filePath under the drive root, or null. Null
        /// comes back for an empty path, a failed sign-in or any request error, such as a missing
        /// file. RestoreDatabases reads null as "this file is not in the backup".
        /// </summary>
        public async Task<System.IO.Stream> DownloadFile(string filePath)
        {
            try
            {
                if (string.IsNullOrEmpty(filePath))
                {
                    return null;
                }

                // Signs in on demand; a second null check follows because Authenticate reports
                // failure by leaving the client null.
                if (m_OneDriveClient == null)
                {
                    await Authenticate();
                }

                if (m_OneDriveClient == null)
                {
                    return null;
                }

                // Download the file content from OneDrive
                return await m_OneDriveClient
                                .Drive
                                .Root
                                .ItemWithPath(filePath)
                                .Content
                                .Request()
                                .GetAsync();
            }
            catch (Exception ex)
            {
                var error = ex.Message;

                return null;
            }
        }

        /// <summary>
        /// The steps run in a fixed order: license check, sign-in, server time, pruning, existence
        /// check, then backup. Pruning comes before the existence check, so it runs on every call,
        /// even when today's backup is already there.
        /// </summary>
        public async Task<bool> CheckAutoBackup()
        {
            // Check for valid license
            if (ObjMngLicense.Instance.FeatureEnabled(FeatureEnum.AutoBackup) == false)
            {
                return false;
            }

            if (m_OneDriveClient == null)
            {
                await Authenticate();
            }

            // If authentication fails due to connectivity issues, return false
            if (m_OneDriveClient == null)
            {
                return false;
            }

            try
            {
                // Get server time
                DateTime serverTime = await ObjMngTime.Instance.GetCurrentTime();

                // Delete old automatic backups, if any
                await DeleteOldAutoBackups();

                // Perform backup for today if it does not exist already
                string dailyFolderName = Globals.BackupFolderPrefix + serverTime.ToString("yyyyMMdd");
                // The folder name uses the server's date rather than the device clock. The daily
                // folder is the prefix followed by eight digits in yyyyMMdd form.
                string dailyFolderPath = Path.Combine(Globals.OneDriveBackupFolder, dailyFolderName);

                // Check if today's backup folder exists
                if (await SubfolderExists(Globals.OneDriveBackupFolder, dailyFolderName) == true)
                {
                    // OneDrive today folder already exists, no backup necessary
                    return true;
                }

                // The result of the backup becomes the result of the whole check.
                return await BackupDatabases(dailyFolderPath);

            }
            catch (Exception ex)
            {
                var error = ex.Message;

                return false;
            }
        }


        /// <summary>
        /// Lists the children of the backup folder and considers only folders whose name is the
        /// backup prefix followed by an exact yyyyMMdd date. Folders past the age limit are
        /// deleted.
        /// </summary>
        private async Task DeleteOldAutoBackups()
        {
            // Check for valid license
            if (ObjMngLicense.Instance.FeatureEnabled(FeatureEnum.AutoBackup) == false)
            {
                return;
            }

            if (m_OneDriveClient == null)
            {
                return;
            }

            try
            {
                var oneDriveContent = await m_OneDriveClient
                            .Drive
                            .Root
                            .ItemWithPath(Globals.OneDriveBackupFolder)
                            .Children
                            .Request()
                            .GetAsync();

                // The "as" cast yields null if the page has a different type, and that is treated
                // like an empty folder.
                var oneDriveChildren = (oneDriveContent as ItemChildrenCollectionPage);

                if (oneDriveChildren == null || oneDriveChildren.Count == 0)
                {
                    return;
                }

                // Delete old automatic backup folders
                for (int i = 0; i < oneDriveChildren.Count; i++)
                {
                    // Files stored directly in the backup folder are never deleted here.
                    if (oneDriveChildren[i].Folder == null)
                    {
                        // Not a folder
                        continue;
                    }

                    var folderName = oneDriveChildren[i].Name;

                    DateTime dt;

                    // The prefix is removed and the rest must parse exactly as yyyyMMdd in
                    // invariant culture. A name with extra text after the date fails to parse and
                    // is left alone, so manually named folders survive.
                    if (string.IsNullOrEmpty(folderName) == true || folderName.StartsWith(Globals.BackupFolderPrefix) == false
                            || DateTime.TryParseExact(folderName.Replace(Globals.BackupFolderPrefix, ""), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) == false)
                    {
                        // Ignore this item
                        continue;
                    }

                    // Get server time
                    DateTime serverTime = await ObjMngTime.Instance.GetCurrentTime();

                    // Delete the automated backup folders older than 7 days
                    if (serverTime.Date.AddDays(-7) > dt)
                    {
                        // The parsed date has a midnight time, so the comparison works on whole
                        // days. A folder dated 8 days before the server date is older than the
                        // cutoff (7 days back) and is deleted. One dated exactly 7 days back
                        // equals the cutoff and is kept, so today plus the previous seven daily
                        // folders remain.
                        try
                        {
                            await m_OneDriveClient
                                       .Drive
                                       .Items[oneDriveChildren[i].Id]
                                       .Request()
                                       .DeleteAsync();
                        }
                        catch (Exception ex)
                        {
                            // A failed deletion is swallowed on its own, so the loop goes on to
                            // the remaining folders.
                            var error = ex.Message;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failed listing, for example when the backup folder does not exist yet, ends
                // pruning quietly.
                var error = ex.Message;
            }
        }

        /// <summary>
        /// Uses an exact, case-sensitive name match. A listing failure (null) counts as "does not
        /// exist".
        /// </summary>
        private async Task<bool> SubfolderExists(string rootFolder, string subfolder)
        {
            List<string> children = await GetSubfolderNames(rootFolder);

            if (children == null)
            {
                return false;
            }

            return children.Contains(subfolder);
        }

        /// <summary>
        /// A null or empty rootFolder lists the drive root itself. The result holds only children
        /// with a Folder facet; files are left out. It returns an empty list for an empty folder,
        /// and null when not signed in or when the request throws, for example for a missing
        /// folder. This method does not sign in by itself.
        /// </summary>
        public async Task<List<string>> GetSubfolderNames(string rootFolder)
        {
            if (m_OneDriveClient == null)
            {
                return null;
            }

            try
            {

                ItemChildrenCollectionPage oneDriveChildren = null;

                if (string.IsNullOrEmpty(rootFolder) == false)
                {
                    var oneDriveContent = await m_OneDriveClient
                                                        .Drive
                                                        .Root
                                                        .ItemWithPath(rootFolder)
                                                        .Children
                                                        .Request()
                                                        .GetAsync();

                    oneDriveChildren = (oneDriveContent as ItemChildrenCollectionPage);
                }
                else
                {
                    var oneDriveContent = await m_OneDriveClient
                                                        .Drive
                                                        .Root
                                                        .Children
                                                        .Request()
                                                        .GetAsync();

                    oneDriveChildren = (oneDriveContent as ItemChildrenCollectionPage);
                }

                if (oneDriveChildren == null || oneDriveChildren.Count == 0)
                {
                    return new List<string>();
                }

                List<string> subfolderNames = new List<string>();

                for (int i = 0; i < oneDriveChildren.Count; i++)
                {
                    if (oneDriveChildren[i].Folder != null)
                    {
                        subfolderNames.Add(oneDriveChildren[i].Name);
                    }
                }

                return subfolderNames;

            }
            catch (Exception ex)
            {
                var error = ex.Message;

                return null;
            }
        }

        /// <summary>
        /// Creates one backup folder's contents. The non-enterprise branch copies each database
        /// into a temporary folder, hashes the copy and uploads that same copy, so each recorded
        /// checksum describes the bytes actually uploaded. It then writes and uploads the checksum
        /// file and deletes the temporary folder. The enterprise branch exports the data into
        /// separate database files and uploads those instead.
        /// </summary>
        private async Task<bool> BackupDatabases(string oneDriveFolderPath)
        {
            // Check for valid license
            if (ObjMngLicense.Instance.FeatureEnabled(FeatureEnum.AutoBackup) == false)
            {
                return false;
            }

            if (m_OneDriveClient == null || string.IsNullOrEmpty(oneDriveFolderPath))
            {
                return false;
            }

            if (ObjMngLicense.Instance.IsEnterpriseVersion == false)
            {
                #region Original code

                // Create temporary folder for backing up
                FileHandling_Android filehandling = new FileHandling_Android();

                // The temporary folder sits inside the app's local folder; a null result aborts
                // the backup.
                string tempFolder = FileHandling_Android.CreateFolderInLocalFolder("OneDriveBackup_Temp");

                if (tempFolder == null)
                {
                    return false;
                }

                // Copy SYSTEM.DB to temporary folder, open created file and calculate MD5Checksum
                string fileName = DataStore.CurrentDataStore.DataStore.GetSystemDBName();

                string sourcePath = Path.Combine(FileHandling_Android.LocalFolderPath, fileName);
                string targetPath = Path.Combine(tempFolder, fileName);


                // Overwrite is on, so a copy left in the temporary folder by an earlier run that
                // stopped part way is replaced. Each failed step returns false straight away,
                // without deleting the temporary folder.
                if (await filehandling.CopyFile(sourcePath, targetPath, true) == false)
                {
                    return false;
                }

                // The hash is taken from the copy, not the live database, so later writes to the
                // original cannot change it.
                string systemMD5 = GetFileMD5(targetPath);


                // Upload SYSTEM.DB to OneDrive
                if (await UploadFile(targetPath, Path.Combine(oneDriveFolderPath, fileName)) == false)
                {
                    return false;
                }

                // Copy JOURNAL.DB to temporary folder and calculate MD5Checksum
                fileName = DataStore.CurrentDataStore.DataStore.GetJournalDBName();

                sourcePath = Path.Combine(FileHandling_Android.LocalFolderPath, fileName);
                targetPath = Path.Combine(tempFolder, fileName);

                if (await filehandling.CopyFile(sourcePath, targetPath, true) == false)
                {
                    return false;
                }

                string journalMD5 = GetFileMD5(targetPath);

                // Upload JOURNAL.DB to OneDrive
                if (await UploadFile(targetPath, Path.Combine(oneDriveFolderPath, fileName)) == false)
                {
                    return false;
                }

                // Copy MASTERDATAPROTOCOL.DB to temporary folder and calculate MD5Checksum
                fileName = DataStore.CurrentDataStore.DataStore.GetMasterDataProtocolDBName();

                sourcePath = Path.Combine(FileHandling_Android.LocalFolderPath, fileName);
                targetPath = Path.Combine(tempFolder, fileName);

                if (await filehandling.CopyFile(sourcePath, targetPath, true) == false)
                {
                    return false;
                }

                string masterDataMD5 = GetFileMD5(targetPath);

                // Upload MASTERDATAPROTOCOL.DB to OneDrive
                if (await UploadFile(targetPath, Path.Combine(oneDriveFolderPath, fileName)) == false)
                {
                    return false;
                }

                // Create MD5Checksum file and upload to OneDrive
                string md5FilePath = CreateMD5File(tempFolder, systemMD5, journalMD5, masterDataMD5);

                if (string.IsNullOrEmpty(md5FilePath))
                {
                    return false;
                }

                // The checksum file keeps its local name in OneDrive, which is the name
                // RestoreDatabases downloads.
                if (await UploadFile(md5FilePath, Path.Combine(oneDriveFolderPath, Path.GetFileName(md5FilePath))) == false)
                {
                    return false;
                }

                // Delete local temporary folder after backup
                FileHandling_Android.DeleteFolder(tempFolder, true);

                return true;
                #endregion Original code
            }
            else
            {
                // The export files sit next to the live databases, named after them with an
                // _EXPORT suffix.
                string exportSystemDBPath = Path.Combine(FileHandling_Android.LocalFolderPath, $"{ LocalDataStore.SystemDBFileName }_EXPORT");
                string exportJournalDBPath = Path.Combine(FileHandling_Android.LocalFolderPath, $"{ LocalDataStore.JournalDBFileName }_EXPORT");
                string exportMasterDataDBPath = Path.Combine(FileHandling_Android.LocalFolderPath, $"{ LocalDataStore.MasterDataProtocolDBFileName }_EXPORT");

                // Opens a separate data store over the three export paths, so the transfer writes
                // into these files rather than the live ones.
                LocalDataStore lds = await LocalDataStore.GetInstanceForEnterpriseBackupAsync(exportSystemDBPath, exportJournalDBPath, exportMasterDataDBPath);

                // Copies data from the current store into the export store; the two false
                // arguments are passed through as given.
                bool opResult = await ObjMngEnterpriseDataTransfer.TransferData(DataStore.CurrentDataStore.DataStore, lds, false, false);

                // The export databases are closed before their files are read for upload.
                lds.CloseDatabases();

                // The export files are uploaded and deleted only when the transfer succeeded. This
                // branch writes no checksum file, and its result is the transfer outcome.
                if (opResult == true)
                {
                    await UploadFile(exportSystemDBPath, Path.Combine(oneDriveFolderPath, Path.GetFileName(exportSystemDBPath)));
                    await UploadFile(exportJournalDBPath, Path.Combine(oneDriveFolderPath, Path.GetFileName(exportJournalDBPath)));
                    await UploadFile(exportMasterDataDBPath, Path.Combine(oneDriveFolderPath, Path.GetFileName(exportMasterDataDBPath)));

                    // Delete local export files
                    FileHandling_Android.DeleteFile(exportSystemDBPath);
                    FileHandling_Android.DeleteFile(exportJournalDBPath);
                    FileHandling_Android.DeleteFile(exportMasterDataDBPath);
                }

                return opResult;
            }
        }

        /// <summary>
        /// Hashes the whole file and formats the digest as uppercase hex with no separators, which
        /// is 32 characters for MD5. On any exception it returns "-" instead of a hash, and during
        /// backup that value is written into the checksum file as is.
        /// </summary>
        private string GetFileMD5(string filePath)
        {
            try
            {
                using MD5 md5 = MD5.Create();

                using (FileStream file = System.IO.File.Open(filePath, FileMode.Open))
                {
                    if (file == null)
                    {
                        return null;
                    }

                    // BitConverter gives text such as "0a-ff" style pairs joined by dashes; for
                    // bytes 0x0A 0xFF that is "0A-FF", which becomes "0AFF" once the dashes are
                    // removed.
                    return BitConverter.ToString(md5.ComputeHash(file)).Replace("-", "").ToUpper();
                    
                }
            }
            catch (Exception ex)
            {
                var error = ex.Message;

                return "-";
            }
        }


        /// <summary>
        /// Writes three lines, "SYSTEM &lt;hash&gt;", "JOURNAL &lt;hash&gt;" and "MASTERDATA
        /// &lt;hash&gt;", in the format GetChecksumsFromFile parses. It returns the file's path, or
        /// null if the folder is missing or writing throws.
        /// </summary>
        private string CreateMD5File(string targetFolderPath, string systemMD5, string journalMD5, string masterDataMD5)
        {
            if (string.IsNullOrEmpty(targetFolderPath) || System.IO.Directory.Exists(targetFolderPath) == false)
            {
                return null;
            }

            try
            {
                string md5FilePath = Path.Combine(targetFolderPath, s_BackupChecksumFilename);

                // The lines are joined with Environment.NewLine, which is "\n" on Android.
                FileHandling_Android.AppendText(md5FilePath, string.Join(Environment.NewLine, "SYSTEM " + systemMD5, "JOURNAL " + journalMD5, "MASTERDATA " + masterDataMD5));

                return md5FilePath;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Downloads the three database files and the checksum file from the given backup folder
        /// into the local folder. Each database file gets a _DOWNLOAD suffix so the live files are
        /// not touched. A database file missing from the backup is skipped, but a missing checksum
        /// file ends the restore with false. Each present file is restored only if its hash
        /// matches. A mismatch or a failed restore sets the result to false but does not stop the
        /// others. If the checksum file parses and none of the database files are present, the
        /// result is still true.
        /// </summary>
        public async Task<bool> RestoreDatabases(string oneDriveFolderPath)
        {
            // Check for valid license
            if (ObjMngLicense.Instance.FeatureEnabled(FeatureEnum.AutoBackup) == false)
            {
                return false;
            }

            if (m_OneDriveClient == null)
            {
                await Authenticate();
            }

            if (m_OneDriveClient == null)
            {
                return false;
            }

            try
            {
                string downloadedSystemDBFilePath = System.IO.Path.Combine(FileHandling_Android.LocalFolderPath, LocalDataStore.SystemDBFileName + "_DOWNLOAD");
                string downloadedJournalDBPath = System.IO.Path.Combine(FileHandling_Android.LocalFolderPath, LocalDataStore.JournalDBFileName + "_DOWNLOAD");
                string downloadedMasterDataDBPath = System.IO.Path.Combine(FileHandling_Android.LocalFolderPath, LocalDataStore.MasterDataProtocolDBFileName + "_DOWNLOAD");
                // The checksum file lands in the local folder under the same name it has in the
                // backup; GetChecksumsFromFile reads it back from this path.
                string downloadedMD5FilePath = System.IO.Path.Combine(FileHandling_Android.LocalFolderPath, s_BackupChecksumFilename);

                System.IO.Stream downloadStream = await this.DownloadFile(System.IO.Path.Combine(oneDriveFolderPath, DataStore.CurrentDataStore.DataStore.GetSystemDBName()));

                // These flags record which files were downloaded; they control both verification
                // and cleanup.
                bool systemdbpresent = false;

                // A using block on a null stream is allowed in C#; it just skips disposal, so the
                // null check can sit inside.
                using (downloadStream)
                {
                    if (downloadStream != null)
                    {
                        // Reads the whole file into a buffer sized by the stream length, so the
                        // stream must report its length; a network stream may need several reads.
                        byte[] systemDBContent = new byte[downloadStream.Length];
                        await downloadStream.ReadExactlyAsync(systemDBContent, 0, systemDBContent.Length);

                        await FileHandling_Android.WriteFile(systemDBContent, downloadedSystemDBFilePath);

                        systemdbpresent = true;
                    }
                }


                downloadStream = await this.DownloadFile(System.IO.Path.Combine(oneDriveFolderPath, DataStore.CurrentDataStore.DataStore.GetJournalDBName()));

                bool journaldbpresent = false;

                using (downloadStream)
                {
                    if (downloadStream != null)
                    {
                        byte[] journalDBContent = new byte[downloadStream.Length];
                        await downloadStream.ReadExactlyAsync(journalDBContent, 0, journalDBContent.Length);

                        await FileHandling_Android.WriteFile(journalDBContent, downloadedJournalDBPath);

                        journaldbpresent = true;
                    }
                }


                downloadStream = await this.DownloadFile(System.IO.Path.Combine(oneDriveFolderPath, DataStore.CurrentDataStore.DataStore.GetMasterDataProtocolDBName()));

                bool masterdataprotocoldbpresent = false;

                using (downloadStream)
                {
                    if (downloadStream != null)
                    {
                        byte[] masterDataDBContent = new byte[downloadStream.Length];
                        await downloadStream.ReadExactlyAsync(masterDataDBContent, 0, masterDataDBContent.Length);

                        await FileHandling_Android.WriteFile(masterDataDBContent, downloadedMasterDataDBPath);

                        masterdataprotocoldbpresent = true;
                    }
                }


                downloadStream = await this.DownloadFile(System.IO.Path.Combine(oneDriveFolderPath, s_BackupChecksumFilename));

                using (downloadStream)
                {
                    // Without the checksum file nothing can be verified, so nothing is restored.
                    if (downloadStream == null)
                    {
                        return false;
                    }

                    byte[] md5FileContent = new byte[downloadStream.Length];
                    await downloadStream.ReadExactlyAsync(md5FileContent, 0, md5FileContent.Length);

                    await FileHandling_Android.WriteFile(md5FileContent, downloadedMD5FilePath);
                }


                // Compare MD5 checksums
                bool ret = true;

                var md5s = GetChecksumsFromFile(System.IO.Path.Combine(FileHandling_Android.LocalFolderPath, s_BackupChecksumFilename));

                // Null means the checksum file could not be read. A file that reads but lacks a
                // line leaves that hash null, and the comparison for that database then fails.
                if (md5s == null)
                {
                    return false;
                }

                // Call Backup object here to restore the databases
                Backup_Android ba = new Backup_Android();

                // A database is restored only after its downloaded copy hashes to the recorded
                // value.
                if (systemdbpresent == true)
                {
                    if (CheckMD5Checksum(downloadedSystemDBFilePath, md5s.SystemMD5) == true)
                    {
                        if (await ba.RestoreSystemDB(downloadedSystemDBFilePath) == false)
                        {
                            ret = false;
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                }

                if (journaldbpresent == true)
                {
                    if (CheckMD5Checksum(downloadedJournalDBPath, md5s.JournalMD5) == true)
                    {
                        if (await ba.RestoreJournalDB(downloadedJournalDBPath) == false)
                        {
                            ret = false;
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                }

                if (masterdataprotocoldbpresent == true)
                {
                    if (CheckMD5Checksum(downloadedMasterDataDBPath, md5s.MasterMD5) == true)
                    {
                        if (await ba.RestoreMasterDataProtocolDB(downloadedMasterDataDBPath) == false)
                        {
                            ret = false;
                        }
                    }
                    else
                    {
                        ret = false;
                    }
                }
                
                // Cleanup
                try
                {
                    // Only files that were actually downloaded are deleted; errors here are
                    // ignored so they cannot change the restore result.
                    if (systemdbpresent == true)
                    {
                        FileHandling_Android.DeleteFile(downloadedSystemDBFilePath);
                    }

                    if (journaldbpresent == true)
                    {
                        FileHandling_Android.DeleteFile(downloadedJournalDBPath);
                    }

                    if (masterdataprotocoldbpresent == true)
                    {
                        FileHandling_Android.DeleteFile(downloadedMasterDataDBPath);
                    }

                    FileHandling_Android.DeleteFile(downloadedMD5FilePath);
                }
                catch
                {

                }

                // False if any present database failed verification or restore, true otherwise.
                return ret;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive string comparison. Both sides come from GetFileMD5's uppercase hex
        /// format: one from the downloaded file, the other recorded at backup time.
        /// </summary>
        private bool CheckMD5Checksum(string filePath, string checksum)
        {
            return GetFileMD5(filePath) == checksum;
        }

        /// <summary>
        /// Matches each non-empty line against the three prefixes, each with its trailing space,
        /// and keeps the text after the prefix. For example, "JOURNAL 0AFF" sets JournalMD5 to
        /// "0AFF". A later line with the same prefix overwrites an earlier one. It returns null for
        /// an empty path or when reading throws.
        /// </summary>
        private MD5HelperClass GetChecksumsFromFile(string md5ChecksumFilePath)
        {
            if (string.IsNullOrEmpty(md5ChecksumFilePath))
            {
                return null;
            }

            try
            {
                var md5Helper = new MD5HelperClass();

                var md5Content = FileHandling_Android.GetFileContent(md5ChecksumFilePath);

                foreach (var md5Line in md5Content)
                {
                    if (string.IsNullOrEmpty(md5Line))
                    {
                        continue;
                    }

                    if (md5Line.StartsWith("SYSTEM "))
                    {
                        md5Helper.SystemMD5 = md5Line.Substring("SYSTEM ".Length);
                    }

                    if (md5Line.StartsWith("JOURNAL "))
                    {
                        md5Helper.JournalMD5 = md5Line.Substring("JOURNAL ".Length);
                    }

                    if (md5Line.StartsWith("MASTERDATA "))
                    {
                        md5Helper.MasterMD5 = md5Line.Substring("MASTERDATA ".Length);
                    }
                }

                return md5Helper;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the folders in the backup folder whose names start with the backup prefix. Unlike
        /// pruning, it does not check that a valid date follows the prefix. It returns null only
        /// when sign-in fails; a listing error or an empty folder gives an empty list.
        /// </summary>
        public async Task<List<string>> GetBackupFolderNames()
        {
            if (m_OneDriveClient == null)
            {
                await Authenticate();
            }

            // If errors occur, return null
            if (m_OneDriveClient == null)
            {
                return null;
            }


            var allSubFolderNames = await GetSubfolderNames(Globals.OneDriveBackupFolder);

            if (allSubFolderNames == null || allSubFolderNames.Count == 0)
            {
                return new List<string>();
            }

            var backupSubfolderNames = new List<string>();

            // Include all the backup folder names in the filtered list
            foreach (var subfolder in allSubFolderNames)
            {
                if (subfolder.StartsWith(Globals.BackupFolderPrefix))
                {
                    backupSubfolderNames.Add(subfolder);
                }
            }

            return backupSubfolderNames;
        }

        private static OneDriveManager_Android s_Instance;

        /// <summary>
        /// Passed to both the authentication provider and the credential vault, so cached sign-ins
        /// are stored and looked up under it.
        /// </summary>
        private static string s_ClientID = "YOUR_ONEDRIVE_CLIENT_ID";
        /// <summary>
        /// Shared by backup and restore: the checksum file is uploaded under this name and
        /// downloaded by the same name.
        /// </summary>
        private static string s_BackupChecksumFilename = "BackupChecksum.txt";


        /// <summary>
        /// Holds the hashes parsed from a checksum file; each property stays null until a line with
        /// the matching prefix is read.
        /// </summary>
        private class MD5HelperClass
        {
            public string SystemMD5 { get; set; }

            public string JournalMD5 { get; set; }

            public string MasterMD5 { get; set; }
        }

    }
}
