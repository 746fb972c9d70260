using System;
using System.Threading.Tasks;
using static GalbeVan.DSFinV_K.TSE.TSEProcessing;

namespace GalbeVan.Interfaces
{
    /// <summary>
    /// Exports of the financial data into a folder the user picks. A null result means the picker
    /// was opened and the result follows later.
    /// </summary>
    public interface IFinancialExports
    {
        Task<ExportResult> ExportDatev(DateTime fromUTC, DateTime toUTC, string costCentre, string berater, string mandant, bool useDATEVOnlineExportFormat, bool convertTimeStampToLocalTime, bool directDATEVExport);

        Task<ExportResult> ExportFiBu(DateTime fromUTC, DateTime toUTC);

        Task<ExportResult> ExportGDPdU(DateTime fromUTC, DateTime toUTC);

        Task<ExportResult> ExportDEP(DateTime fromUTC, DateTime toUTC);

        Task<ExportResult> ExportReceipts(DateTime fromUTC, DateTime toUTC, bool includeNonTrainingReceipts, bool includeTrainingReceipts);

        Task<ExportResult> ExportCustomercardPayments(DateTime fromUTC, DateTime toUTC);

        Task<(bool Success, string ErrorMessage)> AppendReceiptLineToOnTheFlyExportFile(string fileName, string subfolderName, string line);

        Task<ExportResult> WriteExportFiles_DSFinVK(global::DSFinV_K.AllDSFinVKExportData data, TSEDataExportResult tseExportData, string tseExportFileName, DateTime firstCashBalanceStart, DateTime lastCashBalanceEnd, int numberOfCashBalances);
    }
}
