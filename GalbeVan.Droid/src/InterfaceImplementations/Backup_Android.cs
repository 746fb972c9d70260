/*
 * Backs up, restores and imports the app's SQLite databases on Android: the system, journal and
 * master-data protocol databases, plus optionally the local-settings database. The Xamarin.Forms
 * dependency service registers the class as the IBackup implementation. Folder-based operations
 * open the system folder picker from MainActivity and return at once; the chosen folder arrives
 * later through FolderForRestoreBackupSelected or FolderForImportDBSelected, and import results
 * reach the caller through a callback kept in a static field. Restores here never overwrite live
 * files; each database is staged beside them under a _RESTORE name. A daily automatic backup
 * writes dated folders under the local backup folder, prunes old ones and may then hand over to
 * the OneDrive backup, while cloud backups travel as an optionally password-protected ZIP.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.Content;
using Android.Net;
using AndroidX.DocumentFile.Provider;
using ICSharpCode.SharpZipLib.Zip;
using Plugin.CurrentActivity;
using GalbeVan.Classes;
using GalbeVan.Classes.DashboardShared;
using GalbeVan.Common;
using GalbeVan.DataStore;
using GalbeVan.Interfaces;
using GalbeVan.ObjectManagers;
using SQLite;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.Backup_Android))]
namespace GalbeVan.Droid.InterfaceImplementations
{
    // -------------------------------------------------------------------------------------
	// Backup_Android class
	// -------------------------------------------------------------------------------------
    public class Backup_Android : IBackup
    {
        #region Attributes

        /// <summary>
        /// Callback passed to ImportData, invoked later by FolderForImportDBSelected once the
        /// picker returns. Being static, it is shared by every instance, so whichever instance
        /// handles the activity result reaches the callback of the most recent ImportData call; a
        /// newer call replaces it.
        /// </summary>
        private static Action<Globals.ImportDataResultEnum> s_CurrentImportDataHandleResultAction;
        
        #endregion

        #region Public Methods

        //
        //  BackupDatabases (public method)
        //
        public Task<bool?> BackupDatabases(bool includeLocalSettings)
        {
            // Open folder-select dialog
            Android.Content.Intent selectFolderIntent = new Android.Content.Intent(Intent.ActionOpenDocumentTree);

            // Requires the current activity to be MainActivity; for any other activity the cast
            // yields null and the StartActivityForResult calls below throw.
            var currentActivity = CrossCurrentActivity.Current.Activity as MainActivity;

            // Select folder
            Intent enclosingIntent = Intent.CreateChooser(selectFolderIntent, TranslationResources.AppResources.speicherort_waehlen);
       
            // If no chooser intent is produced, nothing is started and the method still returns
            // null.
            if (enclosingIntent != null)
            {
                // The flag is not stored anywhere; it travels only as the choice between the two
                // request codes, so the activity-result handling must tell them apart to know
                // whether local settings are wanted.
                if (includeLocalSettings)
                {
                    currentActivity.StartActivityForResult(enclosingIntent,
                        MainActivity.SelectFolderForSaveDatabasesIncludeLocalSettings);
                }
                else
                {
                    currentActivity.StartActivityForResult(enclosingIntent,
                        MainActivity.SelectFolderForSaveDatabases);
                }
            }

            // Null means the outcome is not known yet: the backup itself happens only after the
            // user has picked a folder and the activity result arrives.
            return Task.FromResult((bool?)null);
        }

        //
        //  RestoreAutoBackup
        //
        public async Task<bool> RestoreAutoBackup(string localBackupFolderName)
        {
            // Lists the files in one automatic-backup subfolder, for example a Backup_ folder
            // created by CheckAutoBackup.
            var autoBackupFiles = FileHandling_Android.GetLocalFolderFileNames(Path.Combine(Globals.LocalBackupFolder, localBackupFolderName));
            string systemDBPath = null;
            string journalDBPath = null;
            string masterDataDBPath = null;

            // Matches each file by exact, case-sensitive name against the three database file
            // names; other files, including a local-settings database, are ignored.
            foreach (var path in autoBackupFiles)
            {
                string fileName = Path.GetFileName(path);

                if (fileName == LocalDataStore.SystemDBFileName)
                {
                    systemDBPath = path;
                }
                else if (fileName == LocalDataStore.JournalDBFileName)
                {
                    journalDBPath = path;
                }
                else if (fileName == LocalDataStore.MasterDataProtocolDBFileName)
                {
                    masterDataDBPath = path;
                }
            }

            // Every found database is restored even after an earlier one fails; the result is true
            // only if none failed, and also true when the folder held none of the three files.
            bool ret = true;

            // Each restore only stages a _RESTORE copy in the local folder; the live databases are
            // not touched here.
            if (systemDBPath != null)
            {
                if (!await RestoreSystemDB(systemDBPath)) ret = false;
            }

            if (journalDBPath != null)
            {
                if (!await RestoreJournalDB(journalDBPath)) ret = false;
            }

            if (masterDataDBPath != null)
            {
                if (!await RestoreMasterDataProtocolDB(masterDataDBPath)) ret = false;
            }

            return ret;
        }
        
        //
        //  RestoreDatabases (public method)
        //
        public Task<bool> RestoreDatabases()
        {
            // Open folder-select dialog
            Android.Content.Intent selectFolderIntent = new Android.Content.Intent(Intent.ActionOpenDocumentTree);

            // Same picker flow as the folder-based BackupDatabases, with the restore request code;
            // the restore itself runs later in FolderForRestoreBackupSelected.
            var currentActivity = CrossCurrentActivity.Current.Activity as MainActivity;

            // Select folder
            currentActivity.StartActivityForResult(selectFolderIntent,
                MainActivity.SelectFolderForRestoreBackupID);

            // True only means the picker was started, not that anything was restored.
            return Task.FromResult(true);
        }

        //
        //  RestoreBackup (public method)
        //
		public async Task RestoreBackup(DocumentFile backupDBsFolder, bool askForReplace = true)
        {
            // A missing or non-directory folder ends the restore silently, without any message to
            // the user.
            if (backupDBsFolder == null ||
	            !backupDBsFolder.IsDirectory)
            {
	            return;
            }

            // Looks up each backup file by the name the current data store reports; FindFile
            // returns null for a file that is absent, and that database is then skipped.
            var systemDB = backupDBsFolder.FindFile(CurrentDataStore.DataStore.GetSystemDBName());
            var journalDB = backupDBsFolder.FindFile(CurrentDataStore.DataStore.GetJournalDBName());
            var masterdataDB = backupDBsFolder.FindFile(CurrentDataStore.DataStore.GetMasterDataProtocolDBName());
            var localSettingsDB = backupDBsFolder.FindFile(LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName());

            // The four blocks below run in a fixed order (system, journal, master data, local
            // settings) and follow the same pattern: ask, stage a _RESTORE copy, show a generic
            // error on failure and carry on with the next database.
            string optionYes = TranslationResources.AppResources.ja;
            string optionNo = TranslationResources.AppResources.nein;
            
            // 1. SystemDB
            if (systemDB is object)
            {
	            // With askForReplace false, as RestoreCloudBackup passes it, every found database
	            // is staged without asking.
	            bool canReplace = true;
	            if (askForReplace)
	            {
		            string question = TranslationResources.AppResources.gesicherte_systemdatenbank_gefunden_ + " " +
		                              TranslationResources.AppResources.aktuelle_systemdatenbank_ersetzen_;

		            // Answering No skips only this database; the remaining ones are still offered.
		            canReplace = await UserDialogs.Instance.ConfirmAsync(question, null, optionYes, optionNo);
	            }

	            if (canReplace)
	            {
		            // A failed copy shows the generic error alert but does not stop the following
		            // restores; the method returns no result to its caller.
		            if (!await RestoreSystemDB(systemDB))
		            {
			            // Error message that restore failed
			            await UserDialogs.Instance.AlertAsync(TranslationResources.AppResources.es_ist_ein_fehler_aufgetreten, null, TranslationResources.AppResources.ok);
		            }
	            }
            }

            // 2. JournalDB
            if (journalDB is object)
            {
	            bool canReplace = true;
	            if (askForReplace)
	            {
		            string question = TranslationResources.AppResources.gesicherte_journaldatenbank_gefunden_ + " " +
		                              TranslationResources.AppResources.aktuelle_journaldatenbank_ersetzen_;

		            canReplace = await UserDialogs.Instance.ConfirmAsync(question, null, optionYes, optionNo);
	            }

	            if (canReplace)
	            {
		            if (!await RestoreJournalDB(journalDB))
		            {
			            // Error message that restore failed
			            await UserDialogs.Instance.AlertAsync(TranslationResources.AppResources.es_ist_ein_fehler_aufgetreten, null, TranslationResources.AppResources.ok);
		            }
	            }
            }

            // 3. MasterDataDB
            if (masterdataDB is object)
            {
	            bool canReplace = true;
	            if (askForReplace)
	            {
		            string question = TranslationResources.AppResources.gesicherte_stammdaten_protokoll_datenbank_gefunden_ + " " +
		                              TranslationResources.AppResources.aktuelle_stammdaten_protokoll_datenbank_ersetzen_;

		            canReplace = await UserDialogs.Instance.ConfirmAsync(question, null, optionYes, optionNo);
	            }

	            if (canReplace)
	            {
		            if (!await RestoreMasterDataProtocolDB(masterdataDB))
		            {
			            // Error message that restore failed
			            await UserDialogs.Instance.AlertAsync(TranslationResources.AppResources.es_ist_ein_fehler_aufgetreten, null, TranslationResources.AppResources.ok);
		            }
	            }
            }

            // 4. LocalSettingsDB
            if (localSettingsDB is object)
            {
	            // Local settings are restored only from a DocumentFile; no string-path variant
	            // exists in this class.
	            bool canReplace = true;
	            if (askForReplace)
	            {
		            string question = TranslationResources.AppResources.gesicherte_datenbank_mit_lokalen_einstellungen_gefunden_ + " " +
		                              TranslationResources.AppResources.aktuelle_lokale_einstellungen_ersetzen_;

		            canReplace = await UserDialogs.Instance.ConfirmAsync(question, null, optionYes, optionNo);
	            }

	            if (canReplace)
	            {
		            if (!await RestoreLocalSettingsDB(localSettingsDB))
		            {
			            // Error message that restore failed
			            await UserDialogs.Instance.AlertAsync(TranslationResources.AppResources.es_ist_ein_fehler_aufgetreten, null, TranslationResources.AppResources.ok);
		            }
	            }
            }
		}
        
        //
        //  FolderForRestoreBackupSelected
        //
        public async Task FolderForRestoreBackupSelected(Android.Net.Uri selectedFolderUri, bool askForReplace = true)
        {
            // A cancelled picker gives no URI, so nothing happens and no message is shown.
            if (selectedFolderUri == default)
            {
                return;
            }

            // Use the DocumentFile to represent the root of the chosen directory
            var folderDocument = DocumentFile.FromTreeUri(CrossCurrentActivity.Current.Activity, selectedFolderUri);

            // FromTreeUri needs a tree URI as returned by ActionOpenDocumentTree; anything that
            // does not resolve to a directory is ignored.
            if (folderDocument is null ||
                !folderDocument.IsDirectory)
            {
                return;
            }

            // Passes askForReplace through, so a picker-driven restore asks per database by
            // default.
            await RestoreBackup(folderDocument, askForReplace);
        }

        //
        //  StartAutoBackupThread
        //
        public void StartAutoBackupThread()
        {
            // Makes sure the local backup root exists before CheckAutoBackup creates dated
            // subfolders inside it.
            if(!FileHandling_Android.FolderExistsInLocalFolder(Globals.LocalBackupFolder))
                FileHandling_Android.CreateFolderInLocalFolder(Globals.LocalBackupFolder);

            // Runs the check on the thread pool and returns at once; the continuation registered
            // with OnCompleted runs after the check has finished, whatever it returned, and is
            // scheduled back on the caller's synchronization context if there is one.
            Task.Run(() => CheckAutoBackup()).GetAwaiter().OnCompleted(OnCheckAutoBackupCompleted);
        }

        //
        //  OnCheckAutoBackupCompleted
        //
        private void OnCheckAutoBackupCompleted()
        {
            // Runs after every automatic local backup check, including when today's backup already
            // existed or failed.
            var backupSettings = ObjMngSettings.Instance.GetBackupSettings();

            // Check whether OneDrive-Backup is active
            if (ObjMngLicense.Instance.FeatureEnabled(ObjMngLicense.FeatureEnum.OneDriveBackup))
            {
                // The OneDrive backup runs only when the license feature is enabled, backup
                // settings exist and the OneDrive option is switched on; null settings skip it.
                if (backupSettings is object)
                {
                    if (backupSettings.ActivateOneDriveBackup)
                    {
                        // Call OneDrive-Backup
                        DependencyService.Get<IOneDrive>().CheckAutoBackup();
                    }
                }
            }
        }

        //
        //  CheckAutoBackup: Checks if the daily backup has to be executed
        //
        private async Task<bool> CheckAutoBackup()
        {
            // Any exception, from the time source, folder creation or copying, is swallowed and
            // reported only as false.
            try
            {
                // Delete old backups
                DeleteOldAutoBackups();
                

                // Check if a backup was already done today
                var currentDate = await ObjMngTime.Instance.GetCurrentTime();
                // The folder name is Backup_ followed by the year, month and day as digits;
                // DeleteOldAutoBackups parses this same format back to decide what to delete.
                string subDir = "Backup_" + currentDate.ToString("yyyyMMdd");

                // The existence of today's folder is the only marker of a completed daily backup;
                // the folder is created before copying, so a day whose copy failed also counts as
                // done.
                if(FileHandling_Android.FolderExistsInLocalFolder(Path.Combine(Globals.LocalBackupFolder,subDir)))
                {
                    // backup folder exists
                    return true;
                }

                // no backup folder exists yet --> prepare backup and create folder

                string targetFolderPath = FileHandling_Android.CreateFolderInLocalFolder(Path.Combine(Globals.LocalBackupFolder, subDir));

                // BackupDatabases
                return await BackupDatabases(targetFolderPath, true);
            }
            catch(Exception e)
            {
                // The message is read but not logged or returned.
                string errMsg = e.Message;
                return false;
            }
        }

        //
        //  DeleteOldAutoBackups
        //
        public async void DeleteOldAutoBackups()
        {
            try
            {
                // Returns full paths; entries that are null or empty are skipped in the loop
                // below.
                var backupFolders = FileHandling_Android.GetLocalBackupFolders();

                if (backupFolders is null ||
                    backupFolders.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < backupFolders.Count; i++)
                {
                    if (!string.IsNullOrEmpty(backupFolders[i]))
                    {
                        // Folder name
                        string folderName = Path.GetFileName(backupFolders[i]);

                        // Only folders named like CheckAutoBackup's daily folders are considered;
                        // anything else in the backup folder is left alone.
                        if (!folderName.StartsWith("Backup_"))
                        {
                            continue;
                        }

                        // Replace removes every occurrence of Backup_, and a remainder that is not
                        // exactly eight digits in yyyyMMdd form fails to parse, so that folder is
                        // kept.
                        if (DateTime.TryParseExact(folderName.Replace("Backup_", ""), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt))
                        {
                            // Delete all folders older than seven days
                            var date = await ObjMngTime.Instance.GetCurrentTime();
                            // Strictly older than seven days: when today is day 10 of a month, the
                            // threshold is day 3, so a folder from day 2 is deleted and one from
                            // day 3 is kept.
                            if (date.Date.AddDays(-7) > dt)
                            {
                                // Recursive delete removes the folder together with its database
                                // copies.
                                Directory.Delete(backupFolders[i], true);
                            }
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Errors end the loop and are swallowed, so one undeletable folder stops the
                // pruning of any that come after it in the list.
                string errMsg = e.Message;
            }
        }

        //
        //  BackupDatabases (folder selection by URI)
        //
        public async Task<bool> BackupDatabases(Context context,Android.Net.Uri uri, bool includeLocalSettings)
        {
            var currentDate = await ObjMngTime.Instance.GetCurrentTime();
            // Builds a unique folder name of the product name, _Backup_, the date as yyyyMMdd, an
            // underscore and the time as HHmmss; for 9:05:03 the time part is 090503.
            string folderName = ObjMngLicense.Instance.GetProductNameString() + "_Backup_" + currentDate.Year.ToString() + currentDate.Month.ToString("00") + currentDate.Day.ToString("00") + "_" + currentDate.Hour.ToString("00") + currentDate.Minute.ToString("00") + currentDate.Second.ToString("00");

            // Creates the new subfolder inside the folder the user picked, through the storage
            // access framework rather than a file path.
            var folder = DocumentFile.FromTreeUri(context, uri).CreateDirectory(folderName);

            // The actual copying is shared with BackupAllDatabases, which gets the new subfolder's
            // URI.
            return await BackupAllDatabases(context, folder.Uri, includeLocalSettings);
        }

        //
        //  BackupAllDatabases (target URI)
        //
        public async Task<bool> BackupAllDatabases(Context context, Android.Net.Uri destinationFolderUri, bool includeLocalSettings)
        {
            try
            {
                // A missing destination URI fails at once, before anything is created.
                if(destinationFolderUri == default)
                {
                    return false;
                }

                // One FileHandling_Android instance supplies the local folder path and the
                // DocumentFile-to-DocumentFile copies.
                FileHandling_Android fha = new FileHandling_Android();

                // Enterprise-version will export its data in special format not yet supported
                if (!ObjMngLicense.Instance.IsEnterpriseVersion)
                {
                    // Enterprise builds skip this block entirely and return false below, so they
                    // produce no backup.
                    var folder = DocumentFile.FromTreeUri(context,destinationFolderUri);

                    // SystemDB
                    var filePath = Path.Combine(fha.GetLocalFolderPath(), LocalDataStore.SystemDBFileName);
                    var sourceFile = DocumentFile.FromFile(new Java.IO.File(filePath));
                    // Each backup file is created in the destination folder with the MIME type
                    // database/sql and the same file name as the local database.
                    var destinationFile = folder.CreateFile("database/sql", LocalDataStore.SystemDBFileName);

                    // The copies stop at the first failure and return false, which can leave a
                    // partly filled backup folder behind.
                    if (!await fha.CopyFile(sourceFile, destinationFile, true))
                    {
                        return false;
                    }

                    // JournalDB
                    filePath = Path.Combine(fha.GetLocalFolderPath(), LocalDataStore.JournalDBFileName);
                    sourceFile = DocumentFile.FromFile(new Java.IO.File(filePath));
                    destinationFile = folder.CreateFile("database/sql", LocalDataStore.JournalDBFileName);

                    if (!await fha.CopyFile(sourceFile, destinationFile, true))
                    {
                        return false;
                    }

                    // MasterDataProtocolDB
                    filePath = Path.Combine(fha.GetLocalFolderPath(), LocalDataStore.MasterDataProtocolDBFileName);
                    sourceFile = DocumentFile.FromFile(new Java.IO.File(filePath));
                    destinationFile = folder.CreateFile("database/sql", LocalDataStore.MasterDataProtocolDBFileName);

                    if (!await fha.CopyFile(sourceFile, destinationFile, true))
                    {
                        return false;
                    }

                    // LocalSettingsDB
                    if (includeLocalSettings)
                    {
                        filePath = Path.Combine(fha.GetLocalFolderPath(), LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName());
                        sourceFile = DocumentFile.FromFile(new Java.IO.File(filePath));
                        destinationFile = folder.CreateFile("database/sql", LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName());
                    }

                    if (!await fha.CopyFile(sourceFile, destinationFile, true))
                    {
                        return false;
                    }

                    return true;
                }

                // Reached only for the enterprise version.
                return false;
            }
            catch(Exception e)
            {
                // Exceptions are logged under the method name and turned into false.
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.BackupDatabases");
                return false;
            }
        }

        //
        //  BackupDatabases (normal folder)
        //
        public async Task<bool> BackupDatabases(string targetFolderPath, bool includeLocalSettings)
        {
            try
            {
                // Path-based counterpart of BackupAllDatabases, used for the daily automatic
                // backup and the temporary ZIP folder; the target folder must already exist.
                if (string.IsNullOrEmpty(targetFolderPath))
                {
                    return false;
                }

                FileHandling_Android fha = new FileHandling_Android();

                // Enterprise-version will export its data in special format not yet supported
                if (!ObjMngLicense.Instance.IsEnterpriseVersion)
                {
                    // SystemDB
                    var sourcePath = Path.Combine(fha.GetLocalFolderPath(), LocalDataStore.SystemDBFileName);
                    var destinationPath = Path.Combine(targetFolderPath, LocalDataStore.SystemDBFileName);

                    // The three main databases are copied in a fixed order and the method returns
                    // false as soon as one copy fails.
                    if (!await fha.CopyFile(sourcePath, destinationPath, true))
                    {
                        return false;
                    }

                    // JournalDB
                    sourcePath = Path.Combine(fha.GetLocalFolderPath(), LocalDataStore.JournalDBFileName);
                    destinationPath = Path.Combine(targetFolderPath, LocalDataStore.JournalDBFileName);

                    if (!await fha.CopyFile(sourcePath, destinationPath, true))
                    {
                        return false;
                    }

                    // MasterDataProtocolDB
                    sourcePath = Path.Combine(fha.GetLocalFolderPath(), LocalDataStore.MasterDataProtocolDBFileName);
                    destinationPath = Path.Combine(targetFolderPath, LocalDataStore.MasterDataProtocolDBFileName);

                    if(!await fha.CopyFile(sourcePath, destinationPath, true))
                    {
                        return false;
                    }

                    // LocalSettingsDB
                    if (includeLocalSettings)
                    {
                        sourcePath = Path.Combine(fha.GetLocalFolderPath(), LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName());
                        destinationPath = Path.Combine(targetFolderPath, LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName());

                        if (!await fha.CopyFile(sourcePath, destinationPath, true))
                        {
                            return false;
                        }
                    }

                    // True means all requested databases were copied, local settings only when
                    // includeLocalSettings is set.
                    return true;
                }

                // The enterprise version produces no backup and reports false.
                return false;
            }
            catch(Exception e)
            {
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.BackupDatabases");
                return false;
            }
        }

        //
        //  RestoreSystemDB
        //
        public async Task<bool> RestoreSystemDB(string systemDBFilePath)
        {
            try
            {
                // Path-based restore, used by RestoreAutoBackup; a null or empty path returns
                // false.
                if (string.IsNullOrEmpty(systemDBFilePath))
                {
                    return false;
                }

                FileHandling_Android fha = new FileHandling_Android();
                var sourcePath = systemDBFilePath;

                // Store under different name (otherwise we are locked)
                var destinationPath = Path.Combine(fha.GetLocalFolderPath(), CurrentDataStore.DataStore.GetSystemDBName() + "_RESTORE");

                // The staged copy is named after the current data store's system database plus
                // _RESTORE and overwrites any earlier staged copy; nothing in this class renames
                // it over the live file.
                return await fha.CopyFile(sourcePath, destinationPath, true);
            }
            catch(Exception e)
            {
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.RestoreSystemDB(string)");
                return false;
            }
        }

        //
        //  RestoreSystemDB
        //
        public async Task<bool> RestoreSystemDB(DocumentFile systemDBFile)
        {
            try
            {
                // DocumentFile-based restore, used by RestoreBackup for picker and cloud restores.
                if (systemDBFile == default)
                {
                    return false;
                }

                FileHandling_Android fha = new FileHandling_Android();

                // Store under different name (otherwise we are locked)
                var destinationPath = Path.Combine(fha.GetLocalFolderPath(), CurrentDataStore.DataStore.GetSystemDBName() + "_RESTORE");

                // Copies straight from the DocumentFile, so it also works for files the app
                // reaches only through a content URI.
                return await fha.CopyFile(systemDBFile, destinationPath, true);
            }
            catch(Exception e)
            {
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.RestoreSystemDB(DocumentFile)");
                return false;
            }
        }

        //
        //  RestoreJournalDB
        //
        public async Task<bool> RestoreJournalDB(string journalDBFilePath)
        {
            try
            {
                // Same staging rule as for the system database, with the journal database name
                // plus _RESTORE as the target.
                if (string.IsNullOrEmpty(journalDBFilePath))
                {
                    return false;
                }

                FileHandling_Android fha = new FileHandling_Android();
                var sourcePath = journalDBFilePath;

                // Store under different name (otherwise we are locked)
                var destinationPath = Path.Combine(fha.GetLocalFolderPath(), CurrentDataStore.DataStore.GetJournalDBName() + "_RESTORE");

                return await fha.CopyFile(sourcePath, destinationPath, true);
            }
            catch(Exception e)
            {
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.RestoreJournalDB(string)");
                return false;
            }
        }

        //
        //  RestoreJournalDB
        //
        public async Task<bool> RestoreJournalDB(DocumentFile journalDBFile)
        {
            try
            {
                // DocumentFile variant of the journal restore; the copy lands beside the live
                // journal database, not over it.
                if (journalDBFile == default)
                {
                    return false;
                }

                FileHandling_Android fha = new FileHandling_Android();

                // Store under different name (otherwise we are locked)
                var destinationPath = Path.Combine(fha.GetLocalFolderPath(), CurrentDataStore.DataStore.GetJournalDBName() + "_RESTORE");

                return await fha.CopyFile(journalDBFile, destinationPath, true);
            }
            catch(Exception e)
            {
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.RestoreJournalDB(DocumentFile)");
                return false;
            }
        }
        
        //
        //  RestoreMasterDataProtocolDB
        //
        public async Task<bool> RestoreMasterDataProtocolDB(string masterDataProtocolDBFilePath)
        {
            try
            {
                // Same staging rule, applied to the master-data protocol database.
                if (string.IsNullOrEmpty(masterDataProtocolDBFilePath))
                {
                    return false;
                }

                FileHandling_Android fha = new FileHandling_Android();
                var sourcePath = masterDataProtocolDBFilePath;

                // Store under different name (otherwise we are locked)
                var destinationPath = Path.Combine(fha.GetLocalFolderPath(), CurrentDataStore.DataStore.GetMasterDataProtocolDBName() + "_RESTORE");

                return await fha.CopyFile(sourcePath, destinationPath, true);
            }
            catch (Exception e)
            {
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.RestoreMasterDataprotocolDB(string)");
                return false;
            }
        }

        //
        //  RestoreMasterDataProtocolDB
        //
        public async Task<bool> RestoreMasterDataProtocolDB(DocumentFile masterDataProtocolDBFile)
        {
            try
            {
                // DocumentFile variant for the master-data protocol database, staged under its
                // name plus _RESTORE.
                if (masterDataProtocolDBFile == default)
                {
                    return false;
                }

                FileHandling_Android fha = new FileHandling_Android();

                // Store under different name (otherwise we are locked)
                var destinationPath = Path.Combine(fha.GetLocalFolderPath(), CurrentDataStore.DataStore.GetMasterDataProtocolDBName() + "_RESTORE");

                return await fha.CopyFile(masterDataProtocolDBFile, destinationPath, true);
            }
            catch(Exception e)
            {
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.RestoreMasterDataprotocolDB(DocumentFile)");
                return false;
            }
        }


        //
        //  RestoreLocalSettingsDB
        //
        public async Task<bool> RestoreLocalSettingsDB(DocumentFile localSettingsDBFile)
        {
            try
            {
                // Local settings use the LocalSettingsDataStore's own database name rather than
                // one from the current data store.
                if (localSettingsDBFile == default)
                {
                    return false;
                }

                FileHandling_Android fha = new FileHandling_Android();

                // Store under different name (otherwise we are locked)
                var destinationPath =
	                Path.Combine(fha.GetLocalFolderPath(),
		                LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName() + "_RESTORE");

                // As with the other restores, the live local-settings database is left in place
                // and only the _RESTORE copy is written.
                return await fha.CopyFile(localSettingsDBFile, destinationPath, true);
            }
            catch(Exception e)
            {
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.RestoreLocalSettingsDB(DocumentFile)");
                return false;
            }
        }

        //
        //  ExportDEPBackup
        //
        public async Task<bool> ExportDEPBackup(string depBackupFolderName)
        {
            try
            {
                var currentDate = await ObjMngTime.Instance.GetCurrentTime();
                // The source is one named subfolder of the local DEP backup folder, for example
                // one created by CreateQuarterlyDEPBackup.
                string sourceFolder = Path.Combine(FileHandling_Android.LocalFolderPath, Globals.LocalDEPBackupFolder, depBackupFolderName);
                string snippet = "DEPExport";
                // The target name is the product name, _DEPExport_, then the date as yyyyMMdd, an
                // underscore and the time as HHmmss, so two exports in the same second share a
                // folder.
                string targetDirName = ObjMngLicense.Instance.GetProductNameString() + "_" + snippet + "_" + currentDate.Year.ToString() + currentDate.Month.ToString("00") + currentDate.Day.ToString("00") + "_" + currentDate.Hour.ToString("00") + currentDate.Minute.ToString("00") + currentDate.Second.ToString("00");
                // The export goes to the shared public Documents directory of external storage,
                // not to app-private storage.
                string targetFolder = Path.Combine(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments).AbsolutePath, targetDirName);

                FileHandling_Android.CreateFolder(targetFolder);

                // The result of the copy is returned as is; the new folder stays even if copying
                // fails.
                return FileHandling_Android.CopyFilesToFolder(sourceFolder, targetFolder);
            }
            catch(Exception e)
            {
                // Exceptions are swallowed without logging and reported as false.
                string s = e.Message;
                return false;
            }
        }

        //
        //  CreateQuarterlyDEPBackup
        //
        public async Task<bool> CreateQuarterlyDEPBackup()
        {
            try
            {
                DateTime currentTime = await ObjMngTime.Instance.GetCurrentTime();

                // Folder-Name holen
                string depBackupKey = "DEPExport_" + currentTime.Year.ToString() + currentTime.Month.ToString("00") + currentTime.Day.ToString("00");

                string targetFolderPath = Path.Combine(FileHandling_Android.LocalFolderPath, Globals.LocalDEPBackupFolder, depBackupKey);
                FileHandling_Android.CreateFolder(targetFolderPath);

                // Journal-DB kopieren
                string journalSourcePath = Path.Combine(FileHandling_Android.LocalFolderPath, CurrentDataStore.DataStore.GetJournalDBName());
                string journalTargetPath = Path.Combine(targetFolderPath, CurrentDataStore.DataStore.GetJournalDBName());
                // Works on a copy of the journal, so the export reads a snapshot and never opens
                // the live database.
                File.Copy(journalSourcePath, journalTargetPath, true);

                // Verbindung aufbauen
                using SQLiteConnection jdb = new SQLiteConnection(journalTargetPath, true);

                // DEPExport aus kopierter Datenbank erstellen
                string depString = await GalbeVan.DEPExport.DEPExport_GalbeVan.CreateDEPExportString(DateTime.MinValue, DateTime.MinValue, jdb);

                // JSON Datei bauen mit DEPExport Daten
                string depkey = currentTime.Year.ToString() + currentTime.Month.ToString("00") + currentTime.Day.ToString("00") + "_" + currentTime.Hour.ToString("00") + currentTime.Minute.ToString("00");
                // The file name adds hours and minutes, so runs on the same day in different
                // minutes produce separate JSON files in the same folder.
                string fileName = "DEPExport_" + depkey +".json";

                // Datei speichern
                journalTargetPath = Path.Combine(targetFolderPath, fileName);
                // The export JSON is saved next to the journal copy it was built from.
                FileHandling_Android.WriteFile(journalTargetPath, depString);
                
                // True only after the copy, export and write all completed; any exception is
                // logged and turns into false.
                return true;
            }
            catch(Exception e)
            {
                string s = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.CreateQuarterlyDEPBackup");
                return false;
            }
        }

        //
        //  Start Import-Data from Backup
        //
        public async Task ImportData(Action<Globals.ImportDataResultEnum> handleResultAction)
        {
            // Stored before the picker opens, because the result is reported later from
            // FolderForImportDBSelected, not from this method.
            s_CurrentImportDataHandleResultAction = handleResultAction;

            // Start activity to move selected data from selected folder to app-local-folder
            Android.Content.Intent selectFolderIntent = new Android.Content.Intent(Intent.ActionOpenDocumentTree);

            // Starts the picker with the import request code and returns at once; there is no
            // awaited work in this method.
            var currentActivity = CrossCurrentActivity.Current.Activity as MainActivity;

            // Select folder
            currentActivity.StartActivityForResult(selectFolderIntent,
                MainActivity.SelectFolderForImportDBID);
        }

        //
        //  FolderForImportDBSelected
        //
        public async Task FolderForImportDBSelected(Android.Net.Uri data)
        {
            // Every early exit reports its reason through the stored callback; with no callback
            // stored, the result is dropped.
            if (data == default)
            {
                s_CurrentImportDataHandleResultAction?.Invoke(Globals.ImportDataResultEnum.INVALID_PATH);
                return;
            }

            // Use the DocumentFile to represent the root of the chosen directory
            var folderDocument = DocumentFile.FromTreeUri(CrossCurrentActivity.Current.Activity, data);

            // A URI that does not resolve to a directory is also reported as an invalid path.
            if (folderDocument is null ||
                !folderDocument.IsDirectory)
            {
                s_CurrentImportDataHandleResultAction?.Invoke(Globals.ImportDataResultEnum.INVALID_PATH);
                return;
            }

            // get systemDB-file
            var systemDBFile = folderDocument.FindFile(LocalDataStore.SystemDBFileName);

            // get journalDB-file
            var journalDBFile = folderDocument.FindFile(LocalDataStore.JournalDBFileName);

            // get masterDataProtocolDB-file
            var masterDataProtocolDBFile = folderDocument.FindFile(LocalDataStore.MasterDataProtocolDBFileName);

            // The system database is required; journal and master-data protocol databases are
            // optional and their paths become null when absent.
            if (systemDBFile is null)
            {
                s_CurrentImportDataHandleResultAction?.Invoke(Globals.ImportDataResultEnum.MISSING_SYSTEMDB);
                return;
            }

            // create paths
            string systemDBPath = Path.Combine(FileHandling_Android.LocalFolderPath, LocalDataStore.SystemDBFileName + "_IMPORT");
            // Each file is copied into the app's local folder with an _IMPORT suffix so that the
            // temporary data store can open it by path.
            string journalDBPath = Path.Combine(FileHandling_Android.LocalFolderPath, LocalDataStore.JournalDBFileName + "_IMPORT");
            string masterDataProtocolDBPath = Path.Combine(FileHandling_Android.LocalFolderPath, LocalDataStore.MasterDataProtocolDBFileName + "_IMPORT");

            // copy data
            FileHandling_Android fh = new FileHandling_Android();
            // These flags record which copies succeeded, so that only files this method actually
            // wrote are deleted at the end.
            bool systemCopied = false;
            bool journalCopied = false;
            bool masterCopied = false;

            if (systemDBFile is object)
            {
                systemCopied = await fh.CopyFile(systemDBFile, systemDBPath, true);
            }
            else
            {
                systemDBPath = null;
            }

            if (journalDBFile is object)
            {
                journalCopied = await fh.CopyFile(journalDBFile, journalDBPath, true);
            }
            else
            {
                journalDBPath = null;
            }

            if (masterDataProtocolDBFile is object)
            {
                masterCopied = await fh.CopyFile(masterDataProtocolDBFile, masterDataProtocolDBPath, true);
            }
            else
            {
                masterDataProtocolDBPath = null;
            }

            // Create a temporary datastore-instance for the import
            LocalDataStore ds = await LocalDataStore.GetInstanceForEnterpriseBackupAsync(systemDBPath, journalDBPath, masterDataProtocolDBPath);

            // transfer data
            await ObjMngEnterpriseDataTransfer.TransferData(ds, CurrentDataStore.DataStore, false, false);

            // Close Databases
            ds.CloseDatabases();

            // A backup without a journal gives the live data an initial cash balance of zero.
            if(journalDBFile is null)
            {
                // insert initial cash_balance if database did not contain journal yet
                await ObjMngCashBalance.Instance.SaveInitialCashBalance(0, true);
            }

            // Delete temporary files
            if (systemCopied)
            {
                // Removes the _IMPORT copies so that a later import starts from fresh copies.
                FileHandling_Android.DeleteFile(systemDBPath);
            }

            if (journalCopied)
            {
                FileHandling_Android.DeleteFile(journalDBPath);
            }

            if (masterCopied)
            {
                FileHandling_Android.DeleteFile(masterDataProtocolDBPath);
            }

            // Success is reported once every step has run.
            s_CurrentImportDataHandleResultAction?.Invoke(Globals.ImportDataResultEnum.IMPORT_SUCCESSFUL);
        }

        //
        //  GetBackupFilesAsZIP (Erstellt ein ZIP-File aus den Backup-SQLite-Datenbanken, kann auch passwortgeschützt sein)
        //
        public async Task<byte[]> GetBackupFilesAsZIP(string password, bool includeLocalSettings)
        {
            // Create zip-folder
            try
            {
                // Builds the backup in a fixed temporary subfolder of the local backup folder,
                // which is removed again after zipping.
                string tmpSubDir = "tmpZIP";
                string targetFolder = FileHandling_Android.CreateFolderInLocalFolder(Path.Combine(Globals.LocalBackupFolder, tmpSubDir));

                // Null marks any failure: the folder could not be created, the backup failed or an
                // exception occurred.
                if (targetFolder is null)
                {
                    return null;
                }

                // BackupDatabases
                var ret = await BackupDatabases(targetFolder, includeLocalSettings);
                // The MemoryStream is read only after the ZipOutputStream has been disposed, which
                // writes the ZIP's closing directory; ToArray still works on the closed
                // MemoryStream.
                if (ret)
                {
                    // Create empty byte[]
                    using (var output = new MemoryStream())
                    {
                        // ZIP-File
                        using (var zipStream = new ZipOutputStream(output))
                        {
                            //Compression mode
                            zipStream.SetLevel(9);

                            // Without a password the ZIP is unencrypted; with one, every entry is
                            // encrypted with it.
                            if (!string.IsNullOrEmpty(password))
                            {
                                //Password
                                zipStream.Password = password;
                            }

                            // Get all database-files
                            var filePaths = Directory.GetFiles(targetFolder);

                            // Every file in the temporary folder becomes a top-level entry named
                            // after the file alone; subfolders are not included.
                            foreach (var path in filePaths)
                            {
                                // File
                                ZipEntry entry = new ZipEntry(Path.GetFileName(path));
                                // Entries carry the local time of packing, not the database files'
                                // own timestamps.
                                entry.DateTime = DateTime.Now;
                                zipStream.PutNextEntry(entry);

                                // File-Stream
                                using (FileStream fs = File.OpenRead(path))
                                {
                                    // Each file is streamed into the current entry, and CloseEntry
                                    // finishes it before the next one starts.
                                    await fs.CopyToAsync(zipStream);
                                }

                                // End of current file
                                zipStream.CloseEntry();
                            }

                            // Delete temp-directory
                            try
                            {
                                // Failure to delete the temporary folder is ignored, so it does
                                // not prevent returning the ZIP.
                                Directory.Delete(targetFolder, true);
                            }
                            catch
                            {
                            }
                        }

                        // return the ZIP-File as byte[]
                        return output.ToArray();
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                string errMsg = e.Message;
                Logwriter.WriteLog(e.Message, "Backup_Android.GetBackupFilesAsZIP");
                // Errors are logged under this method's name and reported as null.
                return null;
            }
        }

        //
        //  RestoreCloudBackup
        //
        public async Task<CommonEnums.RestoreCloudBackupResult> RestoreCloudBackup(Cloud_Backup backup, string password)
        {
            // A missing backup or missing payload is reported as unsuccessful without touching the
            // file system.
            if (backup is null ||
                backup.Data is null)
            {
                return CommonEnums.RestoreCloudBackupResult.UNSUCCESSFUL;
            }

            // Temp-Folder erstellen
            try
            {
                string tmpSubDir = "tmpZIPRestore";
                // Files left from an earlier, failed restore are removed first, so that only the
                // newly unpacked ones are restored.
                FileHandling_Android.DeleteFolder(Path.Combine(FileHandling_Android.LocalFolderPath, Globals.LocalBackupFolder, tmpSubDir));
                // The temporary folder is created under the local folder path;
                // Directory.CreateDirectory also succeeds when the folder already exists.
                var tmpDirInfo = Directory.CreateDirectory(Path.Combine(FileHandling_Android.LocalFolderPath, Path.Combine(Globals.LocalBackupFolder, tmpSubDir)));
                

                if (tmpDirInfo is null)
                {
                    Logwriter.WriteLog("Could not create temp-folder", "Backup_Android.RestoreCloudBackup");
                    return CommonEnums.RestoreCloudBackupResult.UNSUCCESSFUL;
                }

                // ZIP sichern
                using (MemoryStream msInput = new MemoryStream(backup.Data))
                {
                    // Entpacken
                    using (ZipInputStream zipStream = new ZipInputStream(msInput)) {

                        //Password
                        zipStream.Password = password;


                        ZipEntry entry;

                        // Important: GetNextEntry needs to throw exception if wrong password
                        while ((entry = zipStream.GetNextEntry()) != null)
                        {
                            // FileName
                            string file = Path.GetFileName(entry.Name);

                            // Directory entries give an empty file name and are skipped;
                            // Path.GetFileName flattens every entry into the temporary folder, so
                            // a later entry with the same name replaces an earlier one.
                            if (!string.IsNullOrEmpty(file))
                            {
                                // FileMode.Create creates the file or truncates an existing one,
                                // so each entry's content is written fresh.
                                using (FileStream streamWriter = new FileStream(Path.Combine(tmpDirInfo.FullName, file), FileMode.Create))
                                {
                                    // Reads the current entry in blocks of 2048 bytes; Read
                                    // returns 0 at the end of the entry, which ends the loop.
                                    int size = 2048;
                                    byte[] data = new byte[2048];
                                    while (true)
                                    {
                                        size = zipStream.Read(data, 0, data.Length);
                                        if (size > 0)
                                        {
                                            streamWriter.Write(data, 0, size);
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Folder als DocumentFile
                    var folderDocument = DocumentFile.FromFile(new Java.IO.File(tmpDirInfo.FullName));
                   
                    // Passing false restores every database found without asking; RestoreBackup
                    // reports per-database failures only as alerts.
                    await RestoreBackup(folderDocument, false);

                    // Delete temp-directory
                    Directory.Delete(tmpDirInfo.FullName, true);
                    tmpDirInfo = null;
                   
                    // SUCCESSFUL means unpacking and the restore run finished; it does not report
                    // whether each staged copy succeeded.
                    return CommonEnums.RestoreCloudBackupResult.SUCCESSFUL;
                }
            }
            catch (Exception e)
            {
                // The outcome is decided by case-insensitive checks on the exception text:
                // messages about an invalid password, zero length or a missing password count as a
                // wrong password, and everything else is logged as a failure.
                if(e.Message.Contains("invalid password", StringComparison.OrdinalIgnoreCase) || e.Message.Contains("Length is zero", StringComparison.OrdinalIgnoreCase) || e.Message.Contains("No password set", StringComparison.OrdinalIgnoreCase))
                {
                    // incorrect password
                    return CommonEnums.RestoreCloudBackupResult.INCORRECT_PASSWORD;
                }
                else
                {
                    Logwriter.WriteLog(e.Message, "Backup_Android.RestoreCloudBackup");
                    return CommonEnums.RestoreCloudBackupResult.UNSUCCESSFUL;
                }
            }
        }

        #endregion
    }
}
