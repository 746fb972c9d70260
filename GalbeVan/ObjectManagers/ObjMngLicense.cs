using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalbeVan.TranslationResources;

namespace GalbeVan.ObjectManagers
{
    /// <summary>The app's licence: the result of the licence check and the features it opens.</summary>
    public class ObjMngLicense
    {
        public enum LicenseEnum
        {
            OK,
            OKStandard,
            OKProfessional,
            DemoOK,
            DemoOKStandard,
            DemoOKProfessional,
            DemoExpiredFail,
            NotSupportedFail,
            NotBoughtFail,
            NextMandatoryCheckFailInApp,
            CancelFail,
        }

        public enum FeatureEnum
        {
            OneDriveBackup,
            AutoBackup,
        }

        /// <summary>The products that can be bought in the app.</summary>
        public enum InAppPurchaseEnum
        {
            None,
            Subscription_Month,
            Subscription_Year,
        }

        public enum InAppPurchaseResultEnum
        {
            OK,
            CancelFail,
            CanceledInApp,
            NoConnection,
            Unsuccessful,
        }

        /// <summary>Why the store refused a request.</summary>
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

        /// <summary>A product as the store offers it: its name and its price in the user's currency.</summary>
        public class InAppPurchaseInfo
        {
            public InAppPurchaseInfo(string name, string price)
            {
                Name = name;
                Price = price;
            }

            public string Name { get; }

            public string Price { get; }

            public InAppPurchaseEnum Type { get; set; }
        }

        /// <summary>The answer of the store to the question for the products.</summary>
        public class GetProductInformationsResult
        {
            public enum ProductInformationsRequestResultEnum
            {
                OK,
                NoProductsFound,
                NoConnection,
                Unsuccessful,
            }

            public ProductInformationsRequestResultEnum Result { get; set; }

            public Dictionary<InAppPurchaseEnum, InAppPurchaseInfo> InAppPurchases { get; set; }

            public bool HasPurchaseError { get; set; }

            public PurchaseError PurchaseError { get; set; }
        }

        /// <summary>How many days the demo runs from the first start of the app.</summary>
        public const int DemoDays = 30;

        public static ObjMngLicense Instance { get; } = new ObjMngLicense();

        /// <summary>Set by the licence check; nothing is licensed before it has run.</summary>
        public LicenseEnum License { get; set; } = LicenseEnum.NotBoughtFail;

        /// <summary>The app runs as an internal demo until a licence is found.</summary>
        public bool IsInternalDemo { get; set; }

        /// <summary>This build is not the enterprise edition.</summary>
        public bool IsEnterpriseVersion => false;

        /// <summary>This build is none of the named editions; it is sold as one product.</summary>
        public bool IsOrderManagerVersion => false;

        public bool IsStandardVersion => false;

        public bool IsProfessionalVersion => false;

        /// <summary>This build is installed from the store, so its licence is checked there.</summary>
        public bool IsSideLoadVersion()
        {
            return false;
        }

        /// <summary>The demo runs DemoDays days from the first start stored in the database.</summary>
        public bool IsRunningDemoVersion()
        {
            var dataStore = DataStore.CurrentDataStore.DataStore;
            if (dataStore == null)
            {
                return false;
            }
            return DateTime.Now < dataStore.GetFirstStart().AddDays(DemoDays);
        }

        /// <summary>Until when the hardware registration of this device runs, as stored; null if the device is not registered.</summary>
        public Task<DateTime?> GetHWRegistrationUntilDate()
        {
            return Task.FromResult(DataStore.CurrentDataStore.DataStore?.GetHWRegistrationUntil());
        }

        /// <summary>A feature is open while the licence (bought or demo) is valid.</summary>
        public bool FeatureEnabled(FeatureEnum feature)
        {
            return License <= LicenseEnum.DemoOKProfessional;
        }

        public string GetProductNameString()
        {
            return "GalbeVan";
        }

        public string GetPurchaseErrorMessage(PurchaseError purchaseError)
        {
            switch (purchaseError)
            {
                case PurchaseError.BillingUnavailable:
                case PurchaseError.AppStoreUnavailable:
                case PurchaseError.ServiceUnavailable:
                    return AppResources.store_nicht_erreichbar;
                case PurchaseError.UserCancelled:
                    return AppResources.kauf_abgebrochen;
                case PurchaseError.PaymentNotAllowed:
                case PurchaseError.PaymentInvalid:
                    return AppResources.zahlung_abgelehnt;
                case PurchaseError.ItemUnavailable:
                case PurchaseError.InvalidProduct:
                case PurchaseError.ProductRequestFailed:
                    return AppResources.produkt_nicht_verfuegbar;
                case PurchaseError.AlreadyOwned:
                    return AppResources.produkt_bereits_gekauft;
                case PurchaseError.NotOwned:
                case PurchaseError.RestoreFailed:
                    return AppResources.kein_kauf_gefunden;
                default:
                    return AppResources.es_ist_ein_fehler_aufgetreten;
            }
        }
    }
}
