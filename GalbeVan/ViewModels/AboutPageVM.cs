using System.Threading.Tasks;
using GalbeVan.Interfaces;
using Xamarin.Forms;

namespace GalbeVan.ViewModels
{
    /// <summary>The about page.</summary>
    public class AboutPageVM
    {
        /// <summary>Exports the app log into a folder that the user picks.</summary>
        public static Task<ExportResult> DoLogExport()
        {
            return DependencyService.Get<IFileHandling>().ExportLogs();
        }
    }
}
