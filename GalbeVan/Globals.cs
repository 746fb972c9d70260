namespace GalbeVan
{
    /// <summary>App-wide names and enums.</summary>
    public static partial class Globals
    {
        public enum ImportDataResultEnum
        {
            INVALID_PATH,
            MISSING_SYSTEMDB,
            IMPORT_SUCCESSFUL,
        }

        /// <summary>The groups of runtime permissions the app asks for.</summary>
        public enum PermissionEnum
        {
            STORAGE,
            BLUETOOTH,
        }

        /// <summary>Folder in the local folder that holds the daily backups (Backup_yyyyMMdd).</summary>
        public static string LocalBackupFolder => "Backups";

        /// <summary>Folder in the local folder that holds the quarterly DEP backups (DEPExport_yyyyMMdd).</summary>
        public static string LocalDEPBackupFolder => "DEPBackups";

        public static string BackupFolderPrefix => "Backup_";

        public static string DEPBackupFolderPrefix => "DEPExport_";

        /// <summary>OneDrive folder (from the drive root) that holds the daily backups.</summary>
        public static string OneDriveBackupFolder => "GalbeVanBackups";
    }
}
