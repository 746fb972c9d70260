using System;
using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>A cash balance record of the journal database.</summary>
    public class CashBalanceData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public decimal Amount { get; set; }

        public bool IsInitialCashBalance { get; set; }

        public DateTime CreateDateUTC { get; set; }
    }
}
