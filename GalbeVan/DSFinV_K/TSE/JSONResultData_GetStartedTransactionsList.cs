using Newtonsoft.Json;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Antwort auf GetStartedTransactionList: die offenen Transaktionen der TSE im Drucker.
    /// </summary>
    public class JSONResultData_GetStartedTransactionsList : JSONResultData
    {
        [JsonIgnore]
        public StartedTransactionsOutput Output => RawOutput?.ToObject<StartedTransactionsOutput>();

        public class StartedTransactionsOutput
        {
            [JsonProperty("startedTransactionNumberList")]
            public long[] Transactions { get; set; }
        }
    }
}
