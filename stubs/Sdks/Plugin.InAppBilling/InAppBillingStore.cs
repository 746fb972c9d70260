// Stand-in for the store that Plugin.InAppBilling talks to: what it offers and what it holds for this
// user. It holds no purchases; only a test's own call puts one in.
using System.Collections.Generic;

namespace Plugin.InAppBilling
{
    public static class InAppBillingStore
    {
        /// <summary>The store app is on the device.</summary>
        public static bool Installed { get; set; } = true;

        /// <summary>The store can be reached.</summary>
        public static bool Online { get; set; } = true;

        /// <summary>The products the store offers for the app (none unless set).</summary>
        public static List<InAppBillingProduct> Products { get; } = new List<InAppBillingProduct>();

        /// <summary>The purchases the user holds (none unless a test adds one).</summary>
        public static List<InAppBillingPurchase> Purchases { get; } = new List<InAppBillingPurchase>();
    }
}
