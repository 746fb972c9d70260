// Stand-in for the types of Plugin.InAppBilling: the billing interface, products, purchases and errors.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public interface IInAppBilling
    {
        Task<bool> ConnectAsync();

        Task DisconnectAsync();

        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);

        Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier);

        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType);

        Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds);
    }

    public interface IInAppBillingVerifyPurchase
    {
        Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null);
    }

    /// <summary>
    /// This stub has only Subscription. The plugin's ItemType also has in-app purchase kinds.
    /// </summary>
    public enum ItemType
    {
        Subscription,
    }

    public enum PurchaseState
    {
        Purchased,
        Canceled,
        Failed,
        Deferred,
        PaymentPending,
    }

    public enum PurchaseError
    {
        BillingUnavailable,
        DeveloperError,
        ItemUnavailable,
        GeneralError,
        UserCancelled,
        AppStoreUnavailable,
        PaymentNotAllowed,
        PaymentInvalid,
        InvalidProduct,
        ProductRequestFailed,
        RestoreFailed,
        ServiceUnavailable,
        AlreadyOwned,
        NotOwned,
    }

    public class InAppBillingProduct
    {
        public string ProductId { get; set; }

        public string Name { get; set; }

        public string LocalizedPrice { get; set; }
    }

    public class InAppBillingPurchase
    {
        public string TransactionIdentifier { get; set; }

        public string ProductId { get; set; }

        public DateTime TransactionDateUtc { get; set; }

        public PurchaseState State { get; set; }

        public bool? IsAcknowledged { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error, string message) : base(message)
        {
            PurchaseError = error;
        }

        public PurchaseError PurchaseError { get; }
    }
}
