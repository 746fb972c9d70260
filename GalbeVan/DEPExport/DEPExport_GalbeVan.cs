using System;
using System.Linq;
using System.Threading.Tasks;
using GalbeVan.Classes;
using GalbeVan.DataStore;
using Newtonsoft.Json.Linq;
using SQLite;

namespace GalbeVan.DEPExport
{
    /// <summary>The DEP (data collection protocol of the signed receipts) as JSON.</summary>
    public static class DEPExport_GalbeVan
    {
        /// <summary>
        /// The signed receipts of the journal between from and to (UTC; MinValue for both = all)
        /// in the DEP format, or null if there are none; a null journal is the current one.
        /// </summary>
        public static Task<string> CreateDEPExportString(DateTime fromUTC, DateTime toUTC, SQLiteConnection journalDB)
        {
            var connection = journalDB ?? CurrentDataStore.DataStore.JournalDB;
            var receipts = connection.Table<ReceiptData>().OrderBy(r => r.Id).ToList();
            if (fromUTC != DateTime.MinValue || toUTC != DateTime.MinValue)
            {
                receipts = receipts.Where(r => r.TimeStampUTC >= fromUTC && r.TimeStampUTC <= toUTC).ToList();
            }
            if (receipts.Count == 0)
                return Task.FromResult<string>(null);

            var group = new JObject
            {
                ["Signaturzertifikat"] = "",
                ["Zertifizierungsstellen"] = new JArray(),
                ["Belege-kompakt"] = new JArray(receipts.Select(r => r.CompactSignedReceipt).ToArray()),
            };
            var dep = new JObject { ["Belege-Gruppe"] = new JArray(group) };
            return Task.FromResult(dep.ToString());
        }
    }
}
