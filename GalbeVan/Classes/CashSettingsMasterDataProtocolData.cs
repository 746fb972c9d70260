using System;
using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>Protocol row of a change to the cash settings.</summary>
    public class CashSettingsMasterDataProtocolData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public DateTime ChangeDateUTC { get; set; }
    }
}
