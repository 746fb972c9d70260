using SQLite;

namespace GalbeVan.Classes
{
    /// <summary>A voucher of the system database.</summary>
    public class VoucherData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Code { get; set; }

        public decimal Amount { get; set; }
    }
}
