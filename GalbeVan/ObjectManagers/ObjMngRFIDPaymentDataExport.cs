using System.Globalization;
using GalbeVan.Classes;

namespace GalbeVan.ObjectManagers
{
    /// <summary>Export of the payments made with customer cards (RFID).</summary>
    public class ObjMngRFIDPaymentDataExport
    {
        public static ObjMngRFIDPaymentDataExport Instance { get; } = new ObjMngRFIDPaymentDataExport();

        /// <summary>
        /// One line "card number;local date yyyyMMdd;local time HHmmss;receipt number;amount" for a
        /// receipt paid with a customer card, else "".
        /// </summary>
        public string GetExportStringForReceipt(ReceiptData receipt)
        {
            if (string.IsNullOrEmpty(receipt.CustomerCardNumber))
                return "";
            var localTime = CommonFunctions.Convert.ConvertUTCToLocalTime(receipt.TimeStampUTC);
            return receipt.CustomerCardNumber + ";" + localTime.ToString("yyyyMMdd") + ";" + localTime.ToString("HHmmss") + ";" + receipt.Id + ";" + receipt.TotalAmount.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
