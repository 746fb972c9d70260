// Stand-in for the SumUp merchant app: it takes a payment request (sumupmerchant://pay/1.0?...),
// charges the customer's card and answers with its callback URI (smp-status, smp-tx-code,
// smp-message). It does not check the affiliate key.
using System;
using System.Globalization;
using Android.Content;

namespace Android.App
{
    public static class SumUpMerchantApp
    {
        public const string Scheme = "sumupmerchant";

        private static int s_Transactions;

        /// <summary>The customer's card is declined (set it to play a failed payment).</summary>
        public static bool CardDeclined { get; set; }

        /// <summary>Puts the app on this machine.</summary>
        public static void Install()
        {
            Host.InstallApp(Scheme, TakePayment);
        }

        private static (Result Result, Intent Data) TakePayment(Intent intent)
        {
            var request = intent.Data;
            string callback = request.GetQueryParameter("callback");
            if (callback == null)
                return (Result.Canceled, null);
            string txCode = "TX" + DateTime.UtcNow.ToString("yyyyMMddHHmmss") + (++s_Transactions).ToString("000");
            bool amountValid = decimal.TryParse(request.GetQueryParameter("total"), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal total) && total > 0;
            string message = !amountValid ? "Invalid amount" : CardDeclined ? "Card declined" : null;
            Host.Show("SumUp: " + request.GetQueryParameter("total") + " " + request.GetQueryParameter("currency") + " " + request.GetQueryParameter("title") + ": " + (message ?? "paid"));
            string result = callback + "?smp-status=" + (message == null ? "success" : "failed") + "&smp-tx-code=" + txCode
                + "&foreign-tx-id=" + Uri.EscapeDataString(request.GetQueryParameter("foreign-tx-id") ?? "")
                + (message == null ? "" : "&smp-message=" + Uri.EscapeDataString(message));
            return (Result.Ok, new Intent { Data = Android.Net.Uri.Parse(result) });
        }
    }
}
