using System;
using static GalbeVan.DSFinV_K.TSE.TSE_Base;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Ergebnis von START_TRANSACTION auf der Epson-TSE.
    /// </summary>
    public class StartTransactionResult_Epson
    {
        /// <summary>
        /// Unlike the Bribelix result, no raw device code is kept, so Result is all a caller gets.
        /// </summary>
        public TSEErrorEnum Result { get; set; }

        public DateTime LogTime { get; set; }

        public string PublicKeyB64 { get; set; }

        public byte[] SerialNumber { get; set; }

        public long SignatureCounter { get; set; }

        public byte[] SignatureValue { get; set; }

        public long TransactionNumber { get; set; }
    }
}
