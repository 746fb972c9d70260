using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using GalbeVan.DataStore;

namespace GalbeVan.ObjectManagers
{
    /// <summary>Evaluations of the journal.</summary>
    public class ObjMngStatistics
    {
        public static ObjMngStatistics Instance { get; } = new ObjMngStatistics();

        static readonly CultureInfo s_German = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>
        /// The receipts of the range as CSV lines (a header, then one line per receipt with local
        /// date and time); empty if there are none.
        /// </summary>
        public async Task<List<string>> GetReceiptExportLines(DateTime fromUTC, DateTime toUTC, bool includeNonTrainingReceipts, bool includeTrainingReceipts)
        {
            var lines = new List<string>();
            var receipts = await CurrentDataStore.DataStore.GetReceipts(fromUTC, toUTC, false, includeNonTrainingReceipts, includeTrainingReceipts);
            if (receipts.Count == 0)
                return lines;

            lines.Add("Belegnummer;Datum;Uhrzeit;Betrag;Trainingsbeleg");
            foreach (var receipt in receipts)
            {
                var localTime = CommonFunctions.Convert.ConvertUTCToLocalTime(receipt.TimeStampUTC);
                lines.Add(receipt.Id + ";" + localTime.ToString("dd.MM.yyyy") + ";" + localTime.ToString("HH:mm:ss") + ";" + receipt.TotalAmount.ToString("0.00", s_German) + ";" + (receipt.IsTrainingReceipt ? "Ja" : "Nein"));
            }
            return lines;
        }
    }
}
