using System.Threading.Tasks;
using GalbeVan.Interfaces;
using Xamarin.Forms;

namespace GalbeVan.ViewModels
{
    /// <summary>The backup page.</summary>
    public class BackupVM
    {
        /// <summary>Backs the databases up into a folder that the user picks (without the local settings).</summary>
        public static Task<bool?> BackupLocalDatabases()
        {
            return DependencyService.Get<IBackup>().BackupDatabases(false);
        }
    }
}
