using System;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Ergebnis von FINISH_TRANSACTION auf der Bribelix-TSE.
    /// </summary>
    public class FinishTransactionResult_Bribelix
    {
        /// <summary>
        /// BribelixErrorCode keeps the raw SDK code, because ConvertError maps several codes onto
        /// one TSEErrorEnum value.
        /// </summary>
        public TSE_Base.TSEErrorEnum Result { get; set; }

        public TSE_Bribelix.WormError BribelixErrorCode { get; set; }

        public DateTime LogTime { get; set; }

        public long SignatureCounter { get; set; }

        public byte[] SignatureValue { get; set; }
    }
}
