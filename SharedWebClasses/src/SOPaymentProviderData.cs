/*
 * Holds the switches and credentials for two payment providers: the BT provider with merchant ID
 * and key pair, and PayPal with a token.
 */
namespace SharedWebClasses
{
    public class SOPaymentProviderData
    {
        public bool BTProviderActivated { get; set; }
        public string BTMerchantID { get; set; }
        public string BTPublicKey { get; set; }
        public string BTPrivateKey { get; set; }

        public bool ActivatePayPal { get; set; }
        public string PayPalToken { get; set; }
    }
}
