using GalbeVan.Classes;
using GalbeVan.DataStore;

namespace GalbeVan.ObjectManagers
{
    /// <summary>Reads the app's settings from the current data store.</summary>
    public class ObjMngSettings
    {
        public static ObjMngSettings Instance { get; } = new ObjMngSettings();

        /// <summary>The backup settings, or null if none are stored.</summary>
        public BackupSettings GetBackupSettings()
        {
            return CurrentDataStore.DataStore?.GetBackupSettings();
        }
    }
}
