using System.Threading.Tasks;
using GalbeVan.DataStore;
using Newtonsoft.Json;

namespace GalbeVan.ObjectManagers
{
    /// <summary>The customers and vouchers of the current data store.</summary>
    public class ObjMngCustomers
    {
        public static ObjMngCustomers Instance { get; } = new ObjMngCustomers();

        /// <summary>All customers as JSON, for the customer export file.</summary>
        public Task<string> GetCustomersJSONExportString()
        {
            return Task.FromResult(JsonConvert.SerializeObject(CurrentDataStore.DataStore.GetCustomers()));
        }

        /// <summary>All vouchers as JSON, for the voucher export file.</summary>
        public Task<string> GetVouchersJSONExportString()
        {
            return Task.FromResult(JsonConvert.SerializeObject(CurrentDataStore.DataStore.GetVouchers()));
        }
    }
}
