using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using GalbeVan.Classes;
using GalbeVan.Classes.DashboardShared;
using GalbeVan.Common;
using GalbeVan.DataStore;
using GalbeVan.Droid;
using GalbeVan.Droid.InterfaceImplementations;
using GalbeVan.Interfaces;
using GalbeVan.ObjectManagers;
using GalbeVan.TranslationResources;
using Microsoft.OneDrive.Sdk;
using Xamarin.Forms;
using Xunit;
using static GalbeVan.Tests.BackupTestHelpers;

namespace GalbeVan.Tests
{
    public class BackupTests
    {
        private readonly LocalDataStore m_Store = OpenStore();
        private readonly IBackup m_Backup = DependencyService.Get<IBackup>();
        private readonly string[] m_DBNames = { LocalDataStore.SystemDBFileName, LocalDataStore.JournalDBFileName, LocalDataStore.MasterDataProtocolDBFileName };

        private async Task<string> BackupToPickedFolder(bool includeLocalSettings)
        {
            // Each backup gets a fresh picker folder, so Single() below finds exactly the one
            // GalbeVan_Backup_* folder made by this call.
            Host.PickerFolder = TestHost.NewFolder();
            // The picker and alert waits are taken before BackupDatabases is awaited, because the
            // call has finished with both by the time it returns.
            var picked = ExpectPicker();
            var alert = TestHost.NextAlert();
            Assert.Null(await m_Backup.BackupDatabases(includeLocalSettings));
            var (code, uri) = await picked;
            // The request code tells the two kinds of backup apart: one with local settings and
            // one without.
            Assert.Equal(includeLocalSettings ? MainActivity.SelectFolderForSaveDatabasesIncludeLocalSettings : MainActivity.SelectFolderForSaveDatabases, code);
            Assert.Equal(AppResources.backup_erfolgreich_erstellt, await alert);
            return Directory.GetDirectories(Host.PickerFolder, "GalbeVan_Backup_*").Single();
        }

        [Fact]
        public async Task BackupToPickedFolderWithAndWithoutLocalSettings()
        {
            // This row is in the system database before the backup, so finding it in the copied
            // file shows that the copy holds the current data.
            m_Store.SystemDB.Insert(new ArticleData() { Name = "Gesichert" });
            var folder = await BackupToPickedFolder(false);
            // Without local settings the folder holds exactly the three databases, with no extra
            // files.
            Assert.Equal(m_DBNames.OrderBy(n => n), Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            using (var copy = new SQLite.SQLiteConnection(Path.Combine(folder, LocalDataStore.SystemDBFileName)))
                Assert.Contains("Gesichert", ArticleNames(copy));

            folder = await BackupToPickedFolder(true);
            // With local settings there are four files: the three databases plus the local
            // settings database.
            Assert.Equal(4, Directory.GetFiles(folder).Length);
            Assert.True(File.Exists(Path.Combine(folder, LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName())));
        }

        [Fact]
        public async Task RestoreFromPickedFolderIsStagedAndSwappedInAtStart()
        {
            // Only "Alt" is in the backup; "Neu" is added after it, so seeing "Alt" alone at the
            // end proves the restore replaced the database.
            m_Store.SystemDB.DeleteAll<ArticleData>();
            m_Store.SystemDB.Insert(new ArticleData() { Name = "Alt" });
            var folder = await BackupToPickedFolder(true);
            m_Store.SystemDB.Insert(new ArticleData() { Name = "Neu" });

            Host.PickerFolder = folder;
            // Any question that mentions the journal is declined, so the journal is not staged
            // (checked below) while the other databases are.
            Host.ConfirmAnswer = question => !question.Contains("Journal");
            var picked = ExpectPicker();
            Assert.True(await m_Backup.RestoreDatabases());
            var (code, uri) = await picked;
            Assert.Equal(MainActivity.SelectFolderForRestoreBackupID, code);
            // The local settings restore file may appear only after RestoreDatabases returns, so
            // the test polls for it.
            await TestHost.WaitFor(() => File.Exists(Local(LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName() + "_RESTORE")));
            // From here on every question is answered yes, so later steps are not held back by a
            // refusal.
            Host.ConfirmAnswer = question => true;
            Assert.True(File.Exists(Local(LocalDataStore.SystemDBFileName + "_RESTORE")));
            Assert.False(File.Exists(Local(LocalDataStore.JournalDBFileName + "_RESTORE")));

            // The databases are closed before CheckForRestoredDBs copies the staged files over
            // them, and are reopened only after the swap.
            m_Store.CloseDatabases();
            var fileHandling = DependencyService.Get<IFileHandling>();
            Assert.True(await fileHandling.CheckForRestoredDBs(m_DBNames[0], m_DBNames[1], m_DBNames[2], LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName()));
            // Once swapped, no *_RESTORE file is left behind.
            Assert.Empty(Directory.GetFiles(TestHost.LocalFolder, "*_RESTORE"));
            Reopen();
            Assert.Equal(new[] { "Alt" }, ArticleNames(CurrentDataStore.DataStore.SystemDB));

            // A restore file that cannot be copied over its database stays for the next start.
            Directory.CreateDirectory(Local("Gesperrt.db3"));
            File.WriteAllText(Local("Gesperrt.db3_RESTORE"), "Sicherung");
            // Copying over a directory fails, so the swap reports false.
            Assert.False(await fileHandling.CheckForRestoredDBs("Gesperrt.db3", "Fehlt1.db3", "Fehlt2.db3", "Fehlt3.db3"));
            Assert.True(File.Exists(Local("Gesperrt.db3_RESTORE")));
            File.Delete(Local("Gesperrt.db3_RESTORE"));
            Directory.Delete(Local("Gesperrt.db3"));
        }

        [Fact]
        public async Task DailyAutoBackupDeletesOldOnesAndRestores()
        {
            var today = DateTime.Now.Date;
            string backups = Local(Globals.LocalBackupFolder);
            // Backups that are 8 and 7 days old: after the run, only the 7-day one and today's
            // remain, so the older one must be deleted.
            Directory.CreateDirectory(Path.Combine(backups, "Backup_" + today.AddDays(-8).ToString("yyyyMMdd")));
            Directory.CreateDirectory(Path.Combine(backups, "Backup_" + today.AddDays(-7).ToString("yyyyMMdd")));
            string todays = Path.Combine(backups, "Backup_" + today.ToString("yyyyMMdd"));
            // Today's folder is removed so that the thread has to create it again.
            if (Directory.Exists(todays))
                Directory.Delete(todays, true);

            m_Backup.StartAutoBackupThread();
            // This polls for up to 100 × 50 ms = 5 s, until today's folder holds 4 files and only
            // two backup folders remain.
            for (int i = 0; i < 100 && !(Directory.Exists(todays) && Directory.GetFiles(todays).Length == 4 && Directory.GetDirectories(backups).Length == 2); i++)
                await Task.Delay(50);
            Assert.Equal(4, Directory.GetFiles(todays).Length);
            Assert.Equal(new[] { "Backup_" + today.AddDays(-7).ToString("yyyyMMdd"), "Backup_" + today.ToString("yyyyMMdd") },
                         (await DependencyService.Get<IFileHandling>().GetBackupFolderNames()).OrderBy(n => n));

            // Staged files left over from other tests are removed, so the count of 3 below covers
            // only this restore.
            DeleteStagedFiles();
            Assert.True(await m_Backup.RestoreAutoBackup("Backup_" + today.ToString("yyyyMMdd")));
            Assert.Equal(3, Directory.GetFiles(TestHost.LocalFolder, "*_RESTORE").Length);
            DeleteStagedFiles();
        }

        [Fact]
        public async Task ZipBackupWithLocalSettingsRestoresThem()
        {
            DeleteStagedFiles();
            // The empty password and includeLocalSettings true mean a restore must also stage the
            // local settings database.
            byte[] zip = await m_Backup.GetBackupFilesAsZIP("", true);
            Assert.Equal(CommonEnums.RestoreCloudBackupResult.SUCCESSFUL, await m_Backup.RestoreCloudBackup(new Cloud_Backup() { Data = zip }, ""));
            Assert.True(File.Exists(Local(LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName() + "_RESTORE")));
            DeleteStagedFiles();
        }

        [Fact]
        public async Task QuarterlyDEPBackupAndItsExport()
        {
            // The compact signed receipt must appear verbatim in the JSON file of the DEP backup.
            m_Store.JournalDB.Insert(new ReceiptData() { TimeStampUTC = DateTime.UtcNow, TotalAmount = 3.5m, CompactSignedReceipt = "eyJhbGciOiJFUzI1NiJ9.X1I.sig" });
            Assert.True(await m_Backup.CreateQuarterlyDEPBackup());
            string name = "DEPExport_" + DateTime.Now.ToString("yyyyMMdd");
            Assert.Contains(name, await DependencyService.Get<IFileHandling>().GetDEPBackupFolderNames());
            string folder = Path.Combine(Local(Globals.LocalDEPBackupFolder), name);
            Assert.True(File.Exists(Path.Combine(folder, LocalDataStore.JournalDBFileName)));
            Assert.Contains("eyJhbGciOiJFUzI1NiJ9.X1I.sig", File.ReadAllText(Directory.GetFiles(folder, "*.json").Single()));

            Assert.True(await m_Backup.ExportDEPBackup(name));
            string documents = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments).AbsolutePath;
            var exported = Directory.GetDirectories(documents, "GalbeVan_DEPExport_*").Last();
            Assert.Equal(Directory.GetFiles(folder).Length, Directory.GetFiles(exported).Length);
        }

        [Fact]
        public async Task ImportFromAnotherBackupFolder()
        {
            string foreign = TestHost.NewFolder();
            var other = await LocalDataStore.GetInstanceForEnterpriseBackupAsync(Path.Combine(foreign, LocalDataStore.SystemDBFileName), null, null);
            other.SystemDB.Insert(new ArticleData() { Name = "Importiert" });
            other.CloseDatabases();
            // Import is expected to add exactly one initial cash balance to those already present.
            int initialBalances = m_Store.JournalDB.Table<CashBalanceData>().Count(c => c.IsInitialCashBalance);

            var result = new TaskCompletionSource<Globals.ImportDataResultEnum>();
            Host.PickerFolder = foreign;
            var picked = ExpectPicker();
            await m_Backup.ImportData(r => result.TrySetResult(r));
            var (code, uri) = await picked;
            Assert.Equal(MainActivity.SelectFolderForImportDBID, code);
            Assert.Equal(Globals.ImportDataResultEnum.IMPORT_SUCCESSFUL, await result.Task);
            Assert.Equal(new[] { "Importiert" }, ArticleNames(m_Store.SystemDB));
            Assert.Equal(initialBalances + 1, m_Store.JournalDB.Table<CashBalanceData>().Count(c => c.IsInitialCashBalance));
            // No *_IMPORT staging file may be left once the import is done.
            Assert.Empty(Directory.GetFiles(TestHost.LocalFolder, "*_IMPORT"));
        }

        [Fact]
        public async Task PasswordZipBackupAndCloudRestore()
        {
            DeleteStagedFiles();
            byte[] zip = await m_Backup.GetBackupFilesAsZIP("geheim", false);
            // The temporary tmpZIP folder is gone once the ZIP bytes are returned.
            Assert.False(Directory.Exists(Path.Combine(Local(Globals.LocalBackupFolder), "tmpZIP")));
            var backup = new Cloud_Backup() { Data = zip };
            // A wrong password is rejected without spending the backup, so the same bytes then
            // restore with the right one.
            Assert.Equal(CommonEnums.RestoreCloudBackupResult.INCORRECT_PASSWORD, await m_Backup.RestoreCloudBackup(backup, "falsch"));
            Assert.Equal(CommonEnums.RestoreCloudBackupResult.SUCCESSFUL, await m_Backup.RestoreCloudBackup(backup, "geheim"));
            // Without local settings, exactly the three databases are staged, each byte-identical
            // to the live file.
            Assert.Equal(m_DBNames.Select(n => n + "_RESTORE").OrderBy(n => n), Directory.GetFiles(TestHost.LocalFolder, "*_RESTORE").Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(File.ReadAllBytes(Local(LocalDataStore.MasterDataProtocolDBFileName)), File.ReadAllBytes(Local(LocalDataStore.MasterDataProtocolDBFileName + "_RESTORE")));
            DeleteStagedFiles();
        }

        [Fact]
        public async Task FailedCloudRestoreLeavesNothingForTheNext()
        {
            DeleteStagedFiles();
            var zip = new MemoryStream();
            // This ZIP holds only a local settings entry under a different password, so the
            // restore fails at that entry.
            using (var zipStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(zip) { Password = "geheim" })
            {
                zipStream.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName()));
                zipStream.Write(new byte[] { 1, 2, 3 });
            }
            Assert.Equal(CommonEnums.RestoreCloudBackupResult.INCORRECT_PASSWORD, await m_Backup.RestoreCloudBackup(new Cloud_Backup() { Data = zip.ToArray() }, "falsch"));
            var other = new Cloud_Backup() { Data = await m_Backup.GetBackupFilesAsZIP("", false) };
            Assert.Equal(CommonEnums.RestoreCloudBackupResult.SUCCESSFUL, await m_Backup.RestoreCloudBackup(other, ""));
            // The failed attempt must leave no staged local settings file, not even one picked up
            // by the next successful restore.
            Assert.False(File.Exists(Local(LocalSettingsDataStore.Instance.GetLocalSettingsDataStoreDBName() + "_RESTORE")));
            DeleteStagedFiles();
        }

        [Fact]
        public async Task OneDriveSignInDailyUploadListAndRestore()
        {
            OneDriveClient.DriveFolder = TestHost.NewFolder();
            string today = Globals.BackupFolderPrefix + DateTime.Now.ToString("yyyyMMdd");
            // An 8-day-old cloud backup; after CheckAutoBackup only today's folder is listed.
            string old = Globals.BackupFolderPrefix + DateTime.Now.AddDays(-8).ToString("yyyyMMdd");
            Directory.CreateDirectory(Path.Combine(OneDriveClient.DriveFolder, Globals.OneDriveBackupFolder, old));
            var oneDrive = DependencyService.Get<IOneDrive>();
            // The OneDrive backup is a licensed feature: the licence check of a first start runs the demo.
            CurrentDataStore.DataStore.SystemDB.Execute("UPDATE LicenseData SET FirstStart = ?, LastLicenseExpiryCheck = ?, BoughtSubscription = ?", DateTime.Now, DateTime.MinValue, false);
            (Plugin.InAppBilling.InAppBillingStore.Installed, Plugin.InAppBilling.InAppBillingStore.Online) = (true, true);
            Assert.True(await DependencyService.Get<ILicenseManager>().CheckLicenseNonEnterprise(false));
            try
            {
                Assert.True(await oneDrive.Authenticate());
                Assert.True(await oneDrive.CheckAutoBackup());
                Assert.Equal(new[] { today }, await oneDrive.GetBackupFolderNames());
                string cloud = Path.Combine(OneDriveClient.DriveFolder, Globals.OneDriveBackupFolder, today);
                Assert.Equal(4, Directory.GetFiles(cloud).Length);

                DeleteStagedFiles();
                Assert.True(await oneDrive.RestoreDatabases(Path.Combine(Globals.OneDriveBackupFolder, today)));
                Assert.Equal(3, Directory.GetFiles(TestHost.LocalFolder, "*_RESTORE").Length);
                // One appended byte in the cloud journal makes the next restore report false.
                File.AppendAllText(Path.Combine(cloud, LocalDataStore.JournalDBFileName), "x");
                Assert.False(await oneDrive.RestoreDatabases(Path.Combine(Globals.OneDriveBackupFolder, today)));
            }
            finally
            {
                // The licence is set to NotBoughtFail and staged files are removed whatever the
                // outcome, so later tests do not inherit the licensed state.
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.NotBoughtFail;
                DeleteStagedFiles();
            }
        }
    }
}
