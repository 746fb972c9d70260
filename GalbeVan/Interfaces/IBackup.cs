using System;
using System.Threading.Tasks;
using GalbeVan.Classes.DashboardShared;
using GalbeVan.Common;

namespace GalbeVan.Interfaces
{
    public interface IBackup
    {
        /// <summary>
        /// The nullable result gives a third outcome beside success and failure.
        /// </summary>
        Task<bool?> BackupDatabases(bool includeLocalSettings);

        Task<bool> RestoreAutoBackup(string localBackupFolderName);

        Task<bool> RestoreDatabases();

        void StartAutoBackupThread();

        void DeleteOldAutoBackups();

        Task<bool> BackupDatabases(string targetFolderPath, bool includeLocalSettings);

        Task<bool> RestoreSystemDB(string systemDBFilePath);

        Task<bool> RestoreJournalDB(string journalDBFilePath);

        Task<bool> RestoreMasterDataProtocolDB(string masterDataProtocolDBFilePath);

        Task<bool> ExportDEPBackup(string depBackupFolderName);

        Task<bool> CreateQuarterlyDEPBackup();

        Task ImportData(Action<Globals.ImportDataResultEnum> handleResultAction);

        /// <summary>
        /// The ZIP is returned as bytes, protected by the given password.
        /// </summary>
        Task<byte[]> GetBackupFilesAsZIP(string password, bool includeLocalSettings);

        Task<CommonEnums.RestoreCloudBackupResult> RestoreCloudBackup(Cloud_Backup backup, string password);
    }
}
