// Stand-in for Plugin.InAppBilling (CrossInAppBilling): the app's way to the store. The store on this
// machine (InAppBillingStore) answers unpaid: it holds no purchases and refuses every purchase attempt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public static class CrossInAppBilling
    {
        private static IInAppBilling s_Current;

        /// <summary>True while the store app is on the device.</summary>
        public static bool IsSupported => InAppBillingStore.Installed;

        public static IInAppBilling Current
        {
            get
            {
                if (!IsSupported)
                {
                    throw new NotImplementedException("In-app billing is not supported on this device.");
                }
                return s_Current ??= new StoreBilling();
            }
        }

        public static void Dispose()
        {
            s_Current = null;
        }

        /// <summary>A connection to the store on this machine.</summary>
        private class StoreBilling : IInAppBilling
        {
            private bool m_Connected;

            public Task<bool> ConnectAsync()
            {
                m_Connected = InAppBillingStore.Online;
                return Task.FromResult(m_Connected);
            }

            public Task DisconnectAsync()
            {
                m_Connected = false;
                return Task.CompletedTask;
            }

            /// <summary>
            /// itemType is ignored, so every held purchase is returned. The plugin asks the store
            /// only for purchases of the given type.
            /// </summary>
            public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
            {
                EnsureConnected();
                lock (InAppBillingStore.Purchases)
                {
                    return Task.FromResult<IEnumerable<InAppBillingPurchase>>(InAppBillingStore.Purchases.ToList());
                }
            }

            /// <summary>Acknowledges the purchases the store holds; an unknown transaction fails.</summary>
            public Task<IEnumerable<(string Id, bool Success)>> FinalizePurchaseAsync(params string[] transactionIdentifier)
            {
                EnsureConnected();
                var results = new List<(string Id, bool Success)>();
                lock (InAppBillingStore.Purchases)
                {
                    foreach (var id in transactionIdentifier)
                    {
                        var purchase = InAppBillingStore.Purchases.FirstOrDefault(p => p.TransactionIdentifier == id);
                        if (purchase != null)
                        {
                            purchase.IsAcknowledged = true;
                        }
                        results.Add((id, purchase != null));
                    }
                }
                return Task.FromResult<IEnumerable<(string Id, bool Success)>>(results);
            }

            /// <summary>The store takes no payment here: every purchase attempt is refused.</summary>
            public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType)
            {
                EnsureConnected();
                Android.App.Host.Show("store: purchase of " + productId + " refused");
                throw new InAppBillingPurchaseException(PurchaseError.PaymentNotAllowed, "The store refused the payment.");
            }

            public Task<IEnumerable<InAppBillingProduct>> GetProductInfoAsync(ItemType itemType, params string[] productIds)
            {
                EnsureConnected();
                lock (InAppBillingStore.Products)
                {
                    return Task.FromResult<IEnumerable<InAppBillingProduct>>(InAppBillingStore.Products.Where(p => productIds.Contains(p.ProductId)).ToList());
                }
            }

            private void EnsureConnected()
            {
                if (!m_Connected)
                {
                    throw new InAppBillingPurchaseException(PurchaseError.ServiceUnavailable, "Not connected to the store.");
                }
            }
        }
    }
}
