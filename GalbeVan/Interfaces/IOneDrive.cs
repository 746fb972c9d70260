using System.Collections.Generic;
using System.Threading.Tasks;

namespace GalbeVan.Interfaces
{
    public interface IOneDrive
    {
        Task<bool> Authenticate();

        Task<bool> CheckAutoBackup();

        Task<List<string>> GetBackupFolderNames();

        Task<bool> RestoreDatabases(string oneDriveFolderPath);
    }
}
