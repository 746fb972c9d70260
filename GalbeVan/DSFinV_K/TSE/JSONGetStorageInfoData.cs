using Newtonsoft.Json;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Antwort auf GetStorageInfo: die Angaben der TSE im Drucker.
    /// </summary>
    public class JSONGetStorageInfoData : JSONResultData
    {
        /// <summary>
        /// RawOutput is deserialized again on every access, so each call returns a new object, or
        /// null when RawOutput is null. JsonIgnore keeps this view out when the result itself is
        /// serialized.
        /// </summary>
        [JsonIgnore]
        public StorageInfoOutput Output => RawOutput?.ToObject<StorageInfoOutput>();

        public class StorageInfoOutput
        {
            [JsonProperty("tseInformation")]
            public TSEInformationData TSEInformation { get; set; }
        }

        public class TSEInformationData
        {
            [JsonProperty("serialNumber")]
            public string SerialNumber { get; set; }

            [JsonProperty("tseInitializationState")]
            public string TSEInitializationState { get; set; }

            [JsonProperty("tsePublicKey")]
            public string TSEPublicKey { get; set; }

            [JsonProperty("signatureAlgorithm")]
            public string SignatureAlgorithm { get; set; }

            [JsonProperty("logTimeFormat")]
            public string LogTimeFormat { get; set; }

            [JsonProperty("formFactor")]
            public string FormFactor { get; set; }

            [JsonProperty("certificate")]
            public string Certificate { get; set; }

            /// <summary>
            /// These counters are nullable so a missing key stays null instead of reading as 0.
            /// </summary>
            [JsonProperty("createdSignatures")]
            public long? CreatedSignatures { get; set; }

            [JsonProperty("maxSignatures")]
            public long? MaxSignatures { get; set; }

            [JsonProperty("timeUntilNextSelfTest")]
            public long? TimeUntilNextSelfTest { get; set; }
        }
    }
}
