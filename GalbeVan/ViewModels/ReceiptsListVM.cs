using GalbeVan.Interfaces;

namespace GalbeVan.ViewModels
{
    /// <summary>The list of receipts.</summary>
    public partial class ReceiptsListVM
    {
        /// <summary>Records the outcome of the receipt export into a picked folder.</summary>
        public static void HandleReceiptExportResult(ExportResult result)
        {
            if (result == null)
                return;
            Logwriter.WriteLog(result.Success ? "Receipt export: " + result.ExportPath : "Receipt export failed: " + result.ErrorMessage, "ReceiptsListVM.HandleReceiptExportResult");
        }
    }
}
