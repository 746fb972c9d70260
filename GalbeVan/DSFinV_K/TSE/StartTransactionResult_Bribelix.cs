using System;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Ergebnis von START_TRANSACTION auf der Bribelix-TSE.
    /// </summary>
    public class StartTransactionResult_Bribelix
    {
        /// <summary>
        /// This has the same fields as the Epson result without PublicKeyB64, plus the raw
        /// BribelixErrorCode.
        /// </summary>
        public TSE_Base.TSEErrorEnum Result { get; set; }

        public TSE_Bribelix.WormError BribelixErrorCode { get; set; }

        public DateTime LogTime { get; set; }

        public byte[] SerialNumber { get; set; }

        public long SignatureCounter { get; set; }

        public byte[] SignatureValue { get; set; }

        public long TransactionNumber { get; set; }
    }
}
