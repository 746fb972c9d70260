using System;
using static GalbeVan.DSFinV_K.TSE.TSE_Base;

namespace GalbeVan.DSFinV_K.TSE
{
    /// <summary>
    /// Ergebnis von FINISH_TRANSACTION auf der Epson-TSE, mit den Daten für Beleg und Export.
    /// </summary>
    public class FinishTransactionResult_Epson
    {
        public TSEErrorEnum Result { get; set; }

        public DateTime LogTime { get; set; }

        public long SignatureCounter { get; set; }

        public byte[] SignatureValue { get; set; }

        public string CashRegisterID { get; set; }

        public string Algorithm { get; set; }

        public string ProcessData { get; set; }

        public TSETransactionProcessTypeEnum ProcessType { get; set; }

        public StartedTSETransaction StartTransactionData { get; set; }

        public string TimeFormat { get; set; }
    }
}
