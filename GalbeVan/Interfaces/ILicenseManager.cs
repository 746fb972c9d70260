using System;
using System.Threading.Tasks;
using GalbeVan.ObjectManagers;

namespace GalbeVan.Interfaces
{
    /// <summary>The licence check against the store, the products it sells and the purchase.</summary>
    public interface ILicenseManager
    {
        event EventHandler LicenseChanged;

        void ShowRateApp();

        DateTime GetFirstMondayofMonth(DateTime now);

        Task<bool> CheckLicenseNonEnterprise(bool throwLicenseChangedEvent);

        Task<ObjMngLicense.GetProductInformationsResult> GetProductInformations(bool includeDeprecated);

        Task<ObjMngLicense.InAppPurchaseResultEnum> InAppPurchase(ObjMngLicense.InAppPurchaseEnum inAppPurchaseEnum);
    }
}
