using Newtonsoft.Json;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Antwort auf FinishTransaction der TSE im Drucker.
    /// </summary>
    public class JSONResultData_FinishTransaction : JSONResultData
    {
        [JsonIgnore]
        public TransactionOutput Output => RawOutput?.ToObject<TransactionOutput>();

        public class TransactionOutput
        {
            [JsonProperty("transactionNumber")]
            public long TransactionNumber { get; set; }

            [JsonProperty("signatureCounter")]
            public long SignatureCounter { get; set; }

            [JsonProperty("logTime")]
            public long LogTime { get; set; }

            [JsonProperty("serialNumber")]
            public string SerialNumber { get; set; }

            [JsonProperty("signature")]
            public string Signature { get; set; }
        }
    }
}
