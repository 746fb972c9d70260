using System;
using Newtonsoft.Json;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Antwort der TSE im Drucker auf einen Befehl.
    /// </summary>
    public class JSONResultData
    {
        [JsonProperty("result")]
        public string Result { get; set; }

        /// <summary>
        /// Zusätzliche Angaben bei einer fehlgeschlagenen Anmeldung.
        /// </summary>
        [JsonProperty("output")]
        public Newtonsoft.Json.Linq.JToken RawOutput { get; set; }

        [JsonIgnore]
        public TSE_Epson.EpsonTSEResultEnum ResultAsEnum
        {
            get
            {
                if (Enum.TryParse(Result, out TSE_Epson.EpsonTSEResultEnum result))
                {
                    return result;
                }

                return TSE_Epson.EpsonTSEResultEnum.OTHER_ERROR_UNKNOWN;
            }
        }
    }
}
