using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>Backup settings of the system database.</summary>
    public class BackupSettings
    {
        [PrimaryKey]
        public int Id { get; set; }

        public bool ActivateOneDriveBackup { get; set; }
    }
}
