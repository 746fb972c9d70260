using System;
using System.Threading.Tasks;
using GalbeVan.Interfaces;
using Xamarin.Forms;

namespace GalbeVan.ViewModels
{
    /// <summary>The list of receipts.</summary>
    public partial class ReceiptsListVM
    {
        /// <summary>Start of the listed range (UTC); the current day by default.</summary>
        public static DateTime ExportFromUTC { get; set; } = DateTime.Today.ToUniversalTime();

        /// <summary>End of the listed range (UTC).</summary>
        public static DateTime ExportToUTC { get; set; } = DateTime.Today.AddDays(1).ToUniversalTime();

        /// <summary>Exports the receipts of the listed range into a folder that the user picks.</summary>
        public static Task<ExportResult> ExportReceipts()
        {
            return DependencyService.Get<IFinancialExports>().ExportReceipts(ExportFromUTC, ExportToUTC, true, true);
        }

        /// <summary>Records and shows the outcome of the receipt export into a picked folder.</summary>
        public static void HandleReceiptExportResult(ExportResult result)
        {
            if (result == null)
                return;
            Logwriter.WriteLog(result.Success ? "Receipt export: " + result.ExportPath : "Receipt export failed: " + result.ErrorMessage, "ReceiptsListVM.HandleReceiptExportResult");
            _ = MainPageViewModelsManager.ShowExportResult(result);
        }
    }
}
