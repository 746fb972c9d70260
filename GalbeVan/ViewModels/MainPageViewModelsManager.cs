using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using GalbeVan.Interfaces;
using GalbeVan.TranslationResources;
using static GalbeVan.DSFinV_K.TSE.TSEProcessing;

namespace GalbeVan.ViewModels
{
    /// <summary>Holds the view models of the main page.</summary>
    public partial class MainPageViewModelsManager
    {
        public static MainPageViewModelsManager Instance { get; } = new MainPageViewModelsManager();

        /// <summary>The export that the user chose and that waits for the storage permission.</summary>
        public Func<Task> CurrentExport { get; set; }

        /// <summary>Runs the chosen export once the permission is granted.</summary>
        public Task DoCurrentExport()
        {
            return CurrentExport?.Invoke() ?? Task.CompletedTask;
        }

        /// <summary>Shows the outcome of an export, with the error on a failure.</summary>
        internal static Task ShowExportResult(ExportResult result)
        {
            return UserDialogs.Instance.AlertAsync(result.Success ? AppResources.export_erfolgreich_abgeschlossen : AppResources.exportdatei_konnte_nicht_gespeichert_werden_ + " " + result.ErrorMessage, null, AppResources.ok);
        }

        /// <summary>Records and shows the outcome of an export into a picked folder.</summary>
        public void HandleExportResult(ExportResult result)
        {
            if (result == null)
                return;
            Logwriter.WriteLog(result.Success ? "Export: " + result.ExportPath : "Export failed: " + result.ErrorMessage, "MainPageViewModelsManager.HandleExportResult");
            _ = ShowExportResult(result);
        }

        /// <summary>Records and shows the outcome of a DSFinV-K export with the cash balances it covers.</summary>
        public void HandleDSFinVKExportResult(ExportResult result, TSEDataExportResult tseExportResult, DateTime firstCashBalanceStart, DateTime lastCashBalanceEnd, int numberOfCashBalances)
        {
            if (result == null)
                return;
            string balances = " (" + numberOfCashBalances + " cash balances " + firstCashBalanceStart.ToString("yyyy-MM-dd HH:mm:ss") + " - " + lastCashBalanceEnd.ToString("yyyy-MM-dd HH:mm:ss") + ", TSE " + (tseExportResult?.ExportData?.Length ?? 0) + " bytes)";
            Logwriter.WriteLog((result.Success ? "DSFinV-K export: " + result.ExportPath : "DSFinV-K export failed: " + result.ErrorMessage) + balances, "MainPageViewModelsManager.HandleDSFinVKExportResult");
            _ = ShowExportResult(result);
        }
    }
}
