using System;
using System.Globalization;

using Android.App;
using Android.Content;
using Android.Net;

using static GalbeVan.Common.CommonConstants;
using GalbeVan.Interfaces;
using GalbeVan.DSFinV_K.TSE;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.SumUp_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class SumUp_Android : ISumUp
    {
        public bool StartPayment(decimal amountToPay, string description, string currency, string email, string mobilePhoneNumber, string transactionID)
        {
            try
            {
                // The cast yields null when the foreground activity is not MainActivity, and the
                // method then returns false without launching anything.
                MainActivity mainActivity = Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity as MainActivity;

                if (mainActivity == null)
                {
                    return false;
                }

                // The invariant culture with "0.00" turns 12.5m into "12.50" with a dot, even on
                // devices whose locale uses a decimal comma.
                string amount = amountToPay.ToString("0.00", CultureInfo.InvariantCulture);

                // Query values are URL-encoded, so spaces, '&' or '+' in the description, email or
                // phone number reach the SumUp app as written.
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("sumupmerchant://pay/1.0?affiliate-key=" + CommonFunctions.Crypt.DecryptString(s_SUK, "CRYPT_KEY_PLACEHOLDER_1", "CRYPT_KEY_PLACEHOLDER_2") + "&app-id=APP_ID_PLACEHOLDER&total=" + amount + "&currency=" + currency + "&title=" + Android.Net.Uri.Encode(description) + "&receipt-mobilephone=" + Android.Net.Uri.Encode(mobilePhoneNumber) + "&receipt-email=" + Android.Net.Uri.Encode(email) + "&foreign-tx-id=" + Android.Net.Uri.Encode(transactionID) + "&callback=sumupsampleresult://result"));

                // The request code lets MainActivity's result handler tell this payment's reply
                // apart from other activity results.
                mainActivity.StartActivityForResult(intent, MainActivity.SumUpPayment);
                return true;
            }
            catch (Exception exc)
            {
                Logwriter.WriteLog("SumUp_Android.StartPayment: " + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// The affiliate key is kept encrypted and is decrypted only while the payment link is
        /// built.
        /// </summary>
        private static readonly string s_SUK = "ENCRYPTED_AFFILIATE_KEY_PLACEHOLDER";
    }
}
