using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalbeVan.Classes;
using GalbeVan.DataStore;

namespace GalbeVan.ObjectManagers
{
    /// <summary>Reads and evaluates the receipts of the journal.</summary>
    public class ObjMngReceipts
    {
        public static ObjMngReceipts Instance { get; } = new ObjMngReceipts();

        /// <summary>
        /// The gross, net and tax amounts of each receipt at each of the given VAT rates (from the
        /// receipt's positions; positions at other rates are left out). Net is rounded to cents.
        /// </summary>
        public List<ReceiptTaxData> GetTaxesFromReceipts(List<ReceiptData> receipts, List<decimal> taxRates)
        {
            var taxes = new List<ReceiptTaxData>();
            foreach (var receipt in receipts)
            {
                foreach (var rate in taxRates)
                {
                    decimal gross = (receipt.Positions ?? new List<ReceiptPositionData>()).Where(p => p.TaxRate == rate).Sum(p => p.Quantity * p.UnitPrice);
                    decimal net = Math.Round(gross * 100 / (100 + rate), 2, MidpointRounding.AwayFromZero);
                    taxes.Add(new ReceiptTaxData() { ReceiptId = receipt.Id, TaxRate = rate, Gross = gross, Net = net, Tax = gross - net });
                }
            }
            return taxes;
        }

        /// <summary>
        /// The receipts of the range that were paid with a customer card, training receipts only if
        /// asked for; null if there are none.
        /// </summary>
        public async Task<List<ReceiptData>> GetCustomercardReceipts(DateTime fromUTC, DateTime toUTC, bool includeTrainingReceipts)
        {
            var receipts = await CurrentDataStore.DataStore.GetReceipts(fromUTC, toUTC, false, true, includeTrainingReceipts);
            receipts = receipts.Where(r => !string.IsNullOrEmpty(r.CustomerCardNumber)).ToList();
            return receipts.Count == 0 ? null : receipts;
        }
    }
}
