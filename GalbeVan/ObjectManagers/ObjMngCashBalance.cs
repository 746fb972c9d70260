using System;
using System.Threading.Tasks;
using GalbeVan.Classes;
using GalbeVan.DataStore;

namespace GalbeVan.ObjectManagers
{
    /// <summary>Writes the cash balance records of the journal.</summary>
    public class ObjMngCashBalance
    {
        public static ObjMngCashBalance Instance { get; } = new ObjMngCashBalance();

        /// <summary>Writes the start record of the cash balance with the given amount.</summary>
        public async Task SaveInitialCashBalance(decimal amount, bool isInitialCashBalance)
        {
            DateTime now = await ObjMngTime.Instance.GetUTCTime();
            CurrentDataStore.DataStore.SaveCashBalance(new CashBalanceData() { Amount = amount, IsInitialCashBalance = isInitialCashBalance, CreateDateUTC = now });
        }
    }
}
