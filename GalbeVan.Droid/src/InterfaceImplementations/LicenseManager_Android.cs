/*
 * Implements the Android license manager and registers it with the Xamarin.Forms dependency
 * service through the assembly attribute below. It sets ObjMngLicense.Instance.License from
 * several sources: a hardware registration date, the side-load and demo checks, a once-a-day
 * cached result, and subscription purchases read through Plugin.InAppBilling. It can also list the
 * store's subscription products and run a purchase, saving the bought flag, the subscription type
 * and the next mandatory check date in the data store. The three billing operations share one
 * static semaphore, so only one runs at a time, and each connects to billing and disconnects in
 * its finally block. A nested verifier checks purchase signatures against an RSA public key that
 * it builds from string constants chosen by edition.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Security;
using Java.Security.Spec;
using Plugin.InAppBilling;
using GalbeVan.Classes.DBMisc;
using GalbeVan.DataStore;
using GalbeVan.ObjectManagers;
using Xamarin.Forms;
using GalbeVan.Interfaces;
using System.Text;
using System.Security.Cryptography;
using Java.Nio.FileNio;
using System.Collections.Generic;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.LicenseManager_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    /// <summary>
    /// Holds almost no state of its own. License results go to the ObjMngLicense singleton and
    /// persistent values go to DataStore.CurrentDataStore.DataStore, so callers read the outcome
    /// there and not from the return values alone.
    /// </summary>
    public class LicenseManager_Android : ILicenseManager
    {

        /// <summary>
        /// Static and sized 1/1, so every instance shares it and only one license check, product
        /// query or purchase holds the billing connection at a time. Each method that waits on it
        /// releases it in its finally block, so every path out of the try has to pass through that
        /// block.
        /// </summary>
        private static readonly SemaphoreSlim s_LicenseCheckSemaphore = new SemaphoreSlim(1, 1);

        #region private members, variables and properties

        /// <summary>
        /// Resolved each time from the current-activity plugin instead of being stored, so it
        /// always reflects whichever activity is in front. It throws when no activity has been
        /// registered, and any caller then fails too.
        /// </summary>
        private Activity Context
        {
            get
            {
                return Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity ?? throw new NullReferenceException("Current Context/Activity is null, ensure that the MainApplication.cs file is setting the CurrentActivity in your source code so the In App Billing can use it.");
            }
        }

        /// <summary>
        /// Product IDs listed here are hidden from GetProductInformations unless includeDeprecated
        /// is true. It starts empty.
        /// </summary>
        private List<string> m_DeprecatedIAPs = new List<string>();

        /// <summary>
        /// Used as switch case labels further down, so these must stay compile-time constants. They
        /// must also match the subscription product IDs configured in the store, or purchases and
        /// product lookups will not match them.
        /// </summary>
        private const string MonthSubscriptionID = "subs_monthly_no_test";
        private const string YearSubscriptionID = "subs_yearly_no_test";

        private const string InAppPurchasePayload = "sciappayload";

        #endregion
        #region event

        /// <summary>
        /// Raised by CheckLicenseNonEnterprise when the caller asks for it, and always raised after
        /// a successful InAppPurchase. Handlers then read the new state from
        /// ObjMngLicense.Instance.License.
        /// </summary>
        public event EventHandler LicenseChanged;

        private void OnLicenseChanged()
        {
            LicenseChanged?.Invoke(this, new EventArgs());
        }

        #endregion

        /// <summary>
        /// Builds the store listing address from the current activity's package name, so it throws
        /// in the same way Context does when there is no activity.
        /// </summary>
        public void ShowRateApp()
        {
            Device.OpenUri(new Uri($@"https://play.google.com/store/apps/details?id={Context.PackageName}"));
        }

        /// <summary>
        /// Starts from the 1st of the given month and moves forward to the first Monday on or after
        /// it. The time of day from now is dropped.
        /// </summary>
        public DateTime GetFirstMondayofMonth(DateTime now)
        {
            return GetNextDayOfWeek(new DateTime(now.Year, now.Month, 1), DayOfWeek.Monday);
        }

        /// <summary>
        /// Moves forward by 0 to 6 days. For example, if date is a Wednesday (3) and the target is
        /// Monday (1), then 1 &lt; 3 adds 7, giving 7 + 1 - 3 = 5 days. If date is already the
        /// target day, the result is 0 days, so the same date comes back. For a Sunday (0) and
        /// Monday, the result is 1 day.
        /// </summary>
        public static DateTime GetNextDayOfWeek(DateTime date, DayOfWeek dayOfWeek)
        {
            return date.AddDays(((int)dayOfWeek < (int)date.DayOfWeek ? 7 : 0) + (int)dayOfWeek - (int)date.DayOfWeek);
        }

        /// <summary>
        /// Returns false when the hardware registration is still valid, when billing is
        /// unsupported, when the connection fails, on an exception, or when nothing was bought on a
        /// non-demo install. Most other paths return true after setting License. LicenseChanged
        /// fires only for paths that reach the try block, because the finally block is what raises
        /// it.
        /// </summary>
        public async Task<bool> CheckLicenseNonEnterprise(bool throwLicenseChangedEvent)
        {
            // Without a data store nothing can be read or saved, so the method leaves License
            // unchanged and returns false.
            if (DataStore.CurrentDataStore.DataStore == null)
            {
                return false;
            }
            DateTime? hwValidUntilDateTime;
            // A registration date still in the future ends the check at once and leaves License
            // untouched. A missing or past date falls through to the store-based checks.
            DateTime? validUntilDateTime = await ObjectManagers.ObjMngLicense.Instance.GetHWRegistrationUntilDate();


            if (validUntilDateTime != null)
            {
                hwValidUntilDateTime = validUntilDateTime;
                if (hwValidUntilDateTime > DateTime.Now)
                {
                    return false;
                }
            }


            // Side-loaded builds never touch billing. They end up either in the demo state or in
            // DemoExpiredFail, and both return true.
            if (ObjMngLicense.Instance.IsSideLoadVersion())
            {
                if (ObjMngLicense.Instance.IsRunningDemoVersion())
                {
                    SetDemoOK();
                    return true;
                }

                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.DemoExpiredFail;
                return true;
            }

            // Checked before taking the semaphore, so an unsupported device neither waits nor
            // reaches the finally block that disconnects and raises LicenseChanged.
            if (!CrossInAppBilling.IsSupported)
            {
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.NotSupportedFail;
                return false;
            }

            bool licenseChecked = false;
            try
            {
                // Waiting inside the try means the finally block releases the semaphore on every
                // path that follows, including the early returns below.
                await s_LicenseCheckSemaphore.WaitAsync();

                bool checkedOnInAppBilling = false;
                // The store is queried only when the last recorded check falls on an earlier
                // calendar day. That date is saved only after a purchase is found, so a day with
                // no purchase found keeps querying the store on each call.
                if (DataStore.CurrentDataStore.DataStore.GetLastLicenseExpiryCheck().Date < DateTime.Now.Date)
                {
                    checkedOnInAppBilling = true;
                }

                // On the cached path the stored bought flag decides the state, with no connection
                // made. The finally block still calls DisconnectAsync.
                if (!checkedOnInAppBilling)
                {
                    if (DataStore.CurrentDataStore.DataStore.GetBoughtSubscription())
                    {
                        SetLicenseOK();
                    }
                    else
                    {
                        if (ObjMngLicense.Instance.IsRunningDemoVersion())
                        {
                            SetDemoOK();
                        }
                        else
                        {
                            ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.NotBoughtFail;
                        }
                    }
                    return true;
                }


                // Read before connecting, because it decides how long a store outage is tolerated.
                // While it lies in the future, a failed connection keeps the previous licensed or
                // demo state. Once it has passed, a failure sets NextMandatoryCheckFailInApp for
                // non-demo installs.
                DateTime nextMandatoryCheck = DataStore.CurrentDataStore.DataStore.GetNextMandatoryLicenseCheck();

                if (!await CrossInAppBilling.Current.ConnectAsync())
                {
                    Logwriter.WriteLog($@"LicenseManager_Android.CheckLicenseNonEnterprise: CrossInAppBilling couldn't connect");
                    if (nextMandatoryCheck > DateTime.Now)
                    {
                        Logwriter.WriteLog($@"LicenseManager_Android.CheckLicenseNonEnterprise: nextMandatoryCheck in future");
                        if (ObjMngLicense.Instance.IsRunningDemoVersion())
                        {
                            SetDemoOK();
                        }
                        else
                        {
                            SetLicenseOK();
                        }
                        return false;
                    }
                    Logwriter.WriteLog($@"LicenseManager_Android.CheckLicenseNonEnterprise: nextMandatoryCheck in past");
                    if (ObjMngLicense.Instance.IsRunningDemoVersion())
                    {
                        SetDemoOK();
                    }
                    else
                    {
                        ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.NextMandatoryCheckFailInApp;
                    }
                    return false;
                }

                // A null or empty list means the store reports no active subscription. If the
                // local bought flag is still set, that mismatch is treated as a failed mandatory
                // check and not as never bought.
                IEnumerable<InAppBillingPurchase> products = await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.Subscription);
                if (products == null || products.Count() == 0)
                {
                    if (DataStore.CurrentDataStore.DataStore.GetBoughtSubscription())
                    {
                        if (ObjMngLicense.Instance.IsRunningDemoVersion())
                        {
                            SetDemoOK();
                        }
                        else
                        {
                            ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.NextMandatoryCheckFailInApp;
                        }
                    }
                    else
                    {
                        if (ObjMngLicense.Instance.IsRunningDemoVersion())
                        {
                            SetDemoOK();
                        }
                        else
                        {
                            ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.NotBoughtFail;
                        }
                    }

                    return true;
                }
                // Only the first non-null purchase is evaluated, because each branch inside
                // returns. Null entries are skipped, and a list holding only nulls falls through
                // to the demo or NotBoughtFail handling after the loop.
                foreach (InAppBillingPurchase product in products)
                {
                    if (product != null)
                    {
                        // A pending payment ends the whole check with CancelFail before the
                        // purchase is acknowledged or any date is saved.
                        if (product.State == PurchaseState.PaymentPending)
                        {
                            ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.CancelFail;
                            return true;
                        }

                        // Purchases that are not yet acknowledged, or whose acknowledgement is
                        // unknown, are finalized here, so a purchase left unfinalized by an
                        // interrupted InAppPurchase is completed on the next check.
                        if (!product.IsAcknowledged.HasValue || !product.IsAcknowledged.Value)
                        {
                            await CrossInAppBilling.Current.FinalizePurchaseAsync(product.TransactionIdentifier);
                        }

                        SetLicenseOK();
                        // This flag is the only thing that makes the finally block save today as
                        // the last expiry check.
                        licenseChecked = true;
                        // The stored date moves forward by one period from its own value, not from
                        // now. A date two months in the past on a monthly plan therefore moves one
                        // month and is still in the past, so the next store check advances it
                        // again.
                        if (nextMandatoryCheck < DateTime.Now)
                        {
                            switch (DataStore.CurrentDataStore.DataStore.GetLastBoughtSubscriptionType())
                            {
                                case SubscriptionTypeEnum.Month:
                                    DataStore.CurrentDataStore.DataStore.SaveNextMandatoryLicenseCheck(nextMandatoryCheck.AddMonths(1));
                                    break;
                                case SubscriptionTypeEnum.Year:
                                    DataStore.CurrentDataStore.DataStore.SaveNextMandatoryLicenseCheck(nextMandatoryCheck.AddYears(1));
                                    break;
                                // When no type has been recorded yet, the type and the first check
                                // date come from the store's product ID and transaction time. An
                                // unknown product ID is only logged, although the bought flag has
                                // already been saved as true.
                                case SubscriptionTypeEnum.NotYetBought:
                                default:
                                    DataStore.CurrentDataStore.DataStore.SaveBoughtSubscription(true);
                                    switch (product.ProductId)
                                    {
                                        case YearSubscriptionID:
                                            DataStore.CurrentDataStore.DataStore.SaveLastBoughtSubscriptionType(SubscriptionTypeEnum.Year);
                                            DataStore.CurrentDataStore.DataStore.SaveNextMandatoryLicenseCheck(product.TransactionDateUtc.AddYears(1));
                                            break;
                                        case MonthSubscriptionID:
                                            DataStore.CurrentDataStore.DataStore.SaveLastBoughtSubscriptionType(SubscriptionTypeEnum.Month);
                                            DataStore.CurrentDataStore.DataStore.SaveNextMandatoryLicenseCheck(product.TransactionDateUtc.AddMonths(1));
                                            break;
                                        default:
                                            Logwriter.WriteLog($@"LicenseManager_Android.CheckLicenseNonEnterprise: Could not find product ID {product.ProductId}");
                                            break;
                                    }
                                    break;

                            }
                        }

                        return true;
                    }
                }
                // Reached only when every entry in the purchase list was null.
                if (ObjMngLicense.Instance.IsRunningDemoVersion())
                {
                    SetDemoOK();
                    return true;
                }

                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.NotBoughtFail;
                return false;
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                Logwriter.WriteLog($@"LicenseManager_Android.GetProductInformation (InAppBillingPurchaseException): " + purchaseEx.Message);
                return false;
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog($@"LicenseManager_Android.GetProductInformation: " + ex.Message);
                return false;
            }
            finally
            {
                // Runs even on the cached path, which never connected. Unlike the other two
                // billing methods, this one does not dispose CrossInAppBilling here.
                await CrossInAppBilling.Current.DisconnectAsync();

                if (licenseChecked)
                {
                    DataStore.CurrentDataStore.DataStore.SaveLastLicenseExpiryCheck(DateTime.Now);
                }

                // Raised before the semaphore is released, so handlers run while other billing
                // calls are still blocked.
                if (throwLicenseChangedEvent)
                {
                    OnLicenseChanged();
                }

                s_LicenseCheckSemaphore.Release();
            }
        }

        /// <summary>
        /// The edition flags are tested in a fixed order: order manager, then standard, then
        /// professional, with plain OK as the fallback. It also clears the internal demo flag,
        /// which SetDemoOK leaves alone.
        /// </summary>
        private void SetLicenseOK()
        {
            ObjMngLicense.Instance.IsInternalDemo = false;
            if (ObjMngLicense.Instance.IsOrderManagerVersion)
            {
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.OK;
            }
            else if (ObjMngLicense.Instance.IsStandardVersion)
            {
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.OKStandard;
            }
            else if (ObjMngLicense.Instance.IsProfessionalVersion)
            {
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.OKProfessional;
            }
            else
            {
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.OK;
            }
        }

        /// <summary>
        /// Uses the same edition order as SetLicenseOK, but picks the demo variants of the license
        /// enum.
        /// </summary>
        private void SetDemoOK()
        {
            if (ObjMngLicense.Instance.IsOrderManagerVersion)
            {
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.DemoOK;
            }
            else if (ObjMngLicense.Instance.IsStandardVersion)
            {
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.DemoOKStandard;
            }
            else if (ObjMngLicense.Instance.IsProfessionalVersion)
            {
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.DemoOKProfessional;
            }
            else
            {
                ObjMngLicense.Instance.License = ObjMngLicense.LicenseEnum.DemoOK;
            }
        }

        /// <summary>
        /// Maps the store's subscription products into a dictionary keyed by InAppPurchaseEnum. The
        /// result carries NoConnection, NoProductsFound or Unsuccessful when nothing usable comes
        /// back. On a purchase exception it also carries the converted store error.
        /// </summary>
        public async Task<ObjMngLicense.GetProductInformationsResult> GetProductInformations(bool includeDeprecated)
        {
            if (!CrossInAppBilling.IsSupported)
            {
                return new ObjMngLicense.GetProductInformationsResult() { Result = ObjMngLicense.GetProductInformationsResult.ProductInformationsRequestResultEnum.Unsuccessful };
            }

            try
            {
                await s_LicenseCheckSemaphore.WaitAsync();


                if (!await CrossInAppBilling.Current.ConnectAsync())
                {
                    return new ObjMngLicense.GetProductInformationsResult() { Result = ObjMngLicense.GetProductInformationsResult.ProductInformationsRequestResultEnum.NoConnection };
                }

                // Only the monthly and yearly IDs are requested. Any other ID in the answer maps
                // to InAppPurchaseEnum.None below.
                var result = await CrossInAppBilling.Current.GetProductInfoAsync(ItemType.Subscription, MonthSubscriptionID, YearSubscriptionID);


                Dictionary<ObjMngLicense.InAppPurchaseEnum, ObjMngLicense.InAppPurchaseInfo> purchaseInfos = new Dictionary<ObjMngLicense.InAppPurchaseEnum, ObjMngLicense.InAppPurchaseInfo>();
                if (result != null)
                {
                    foreach (var product in result)
                    {
                        if (includeDeprecated || !IsIAPDeprecated(product.ProductId))
                        {

                            var info = new ObjMngLicense.InAppPurchaseInfo(product.Name, product.LocalizedPrice) { Type = GetInAppPurchaseTypeFromProductID(product.ProductId) };
                            // The dictionary keeps the first product seen for each type, so later
                            // products with the same type, such as two unknown IDs that both map
                            // to None, are dropped instead of throwing on a duplicate key.
                            if (!purchaseInfos.ContainsKey(info.Type))
                            {
                                purchaseInfos.Add(info.Type, info);
                            }
                        }

                    }
                }
                // An empty dictionary, whether the store returned nothing or every product was
                // filtered out, is reported as NoProductsFound instead of OK.
                if (purchaseInfos.Count > 0)
                {
                    return new ObjMngLicense.GetProductInformationsResult() { Result = ObjMngLicense.GetProductInformationsResult.ProductInformationsRequestResultEnum.OK, InAppPurchases = purchaseInfos };
                }
                return new ObjMngLicense.GetProductInformationsResult() { Result = ObjMngLicense.GetProductInformationsResult.ProductInformationsRequestResultEnum.NoProductsFound };
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                Logwriter.WriteLog($@"LicenseManager_Android.GetProductInformation (InAppBillingPurchaseException): " + purchaseEx.Message);
                return new ObjMngLicense.GetProductInformationsResult() { Result = ObjMngLicense.GetProductInformationsResult.ProductInformationsRequestResultEnum.Unsuccessful, PurchaseError = ConvertPurchaseError(purchaseEx.PurchaseError), HasPurchaseError = true };

            }
            catch (Exception ex)
            {
                Logwriter.WriteLog($@"LicenseManager_Android.GetProductInformation: " + ex.Message);
                return new ObjMngLicense.GetProductInformationsResult() { Result = ObjMngLicense.GetProductInformationsResult.ProductInformationsRequestResultEnum.Unsuccessful };
            }
            finally
            {
                // Disconnects and then disposes the billing plugin before freeing the semaphore,
                // so the next caller starts with a fresh billing instance.
                await CrossInAppBilling.Current.DisconnectAsync();
                CrossInAppBilling.Dispose();
                s_LicenseCheckSemaphore.Release();
            }
        }

        /// <summary>
        /// A null list is treated as having nothing deprecated.
        /// </summary>
        private bool IsIAPDeprecated(string inAppOfferToken)
        {
            if (m_DeprecatedIAPs != null && m_DeprecatedIAPs.Contains(inAppOfferToken))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps the plugin's errors one to one onto the app's own enum. Any value not listed
        /// becomes GeneralError.
        /// </summary>
        private ObjMngLicense.PurchaseError ConvertPurchaseError(PurchaseError purchaseError)
        {
            switch (purchaseError)
            {
                case Plugin.InAppBilling.PurchaseError.BillingUnavailable:
                    return ObjMngLicense.PurchaseError.BillingUnavailable;
                case Plugin.InAppBilling.PurchaseError.DeveloperError:
                    return ObjMngLicense.PurchaseError.DeveloperError;
                case Plugin.InAppBilling.PurchaseError.ItemUnavailable:
                    return ObjMngLicense.PurchaseError.ItemUnavailable;
                case Plugin.InAppBilling.PurchaseError.GeneralError:
                    return ObjMngLicense.PurchaseError.GeneralError;
                case Plugin.InAppBilling.PurchaseError.UserCancelled:
                    return ObjMngLicense.PurchaseError.UserCancelled;
                case Plugin.InAppBilling.PurchaseError.AppStoreUnavailable:
                    return ObjMngLicense.PurchaseError.AppStoreUnavailable;
                case Plugin.InAppBilling.PurchaseError.PaymentNotAllowed:
                    return ObjMngLicense.PurchaseError.PaymentNotAllowed;
                case Plugin.InAppBilling.PurchaseError.PaymentInvalid:
                    return ObjMngLicense.PurchaseError.PaymentInvalid;
                case Plugin.InAppBilling.PurchaseError.InvalidProduct:
                    return ObjMngLicense.PurchaseError.InvalidProduct;
                case Plugin.InAppBilling.PurchaseError.ProductRequestFailed:
                    return ObjMngLicense.PurchaseError.ProductRequestFailed;
                case Plugin.InAppBilling.PurchaseError.RestoreFailed:
                    return ObjMngLicense.PurchaseError.RestoreFailed;
                case Plugin.InAppBilling.PurchaseError.ServiceUnavailable:
                    return ObjMngLicense.PurchaseError.ServiceUnavailable;
                case Plugin.InAppBilling.PurchaseError.AlreadyOwned:
                    return ObjMngLicense.PurchaseError.AlreadyOwned;
                case Plugin.InAppBilling.PurchaseError.NotOwned:
                    return ObjMngLicense.PurchaseError.NotOwned;
                default:
                    return ObjMngLicense.PurchaseError.GeneralError;
            }
        }

        /// <summary>
        /// Inverse of GetProductID for the two known subscriptions. Any other ID becomes None.
        /// </summary>
        private ObjMngLicense.InAppPurchaseEnum GetInAppPurchaseTypeFromProductID(string productId)
        {
            switch (productId)
            {
                case MonthSubscriptionID:
                    return ObjMngLicense.InAppPurchaseEnum.Subscription_Month;
                case YearSubscriptionID: return ObjMngLicense.InAppPurchaseEnum.Subscription_Year;
                default: return ObjMngLicense.InAppPurchaseEnum.None;
            }
        }

        /// <summary>
        /// Runs the whole purchase flow: connect, purchase, reject cancelled or pending purchases,
        /// finalize, then save the bought flag, the subscription type and the next mandatory check
        /// date, and finally mark the license OK and raise LicenseChanged. Every failure comes back
        /// as a result enum instead of an exception.
        /// </summary>
        public async Task<ObjMngLicense.InAppPurchaseResultEnum> InAppPurchase(ObjMngLicense.InAppPurchaseEnum inAppPurchaseEnum)
        {
            if (!CrossInAppBilling.IsSupported)
            {
                return ObjMngLicense.InAppPurchaseResultEnum.Unsuccessful;
            }

            try
            {
                await s_LicenseCheckSemaphore.WaitAsync();

                if (!await CrossInAppBilling.Current.ConnectAsync())
                {
                    return ObjMngLicense.InAppPurchaseResultEnum.NoConnection;
                }

                // Only the two subscription values produce an ID. Anything else returns
                // Unsuccessful after the connection is already open, and the finally block then
                // closes it.
                var productId = GetProductID(inAppPurchaseEnum);

                if (String.IsNullOrEmpty(productId))
                {
                    return ObjMngLicense.InAppPurchaseResultEnum.Unsuccessful;
                }

                //try to purchase item
                var purchase = await CrossInAppBilling.Current.PurchaseAsync(productId, ItemType.Subscription);

                //possibility that a null came through.
                if (purchase == null || !PurchaseOK(purchase))
                {
                    // PurchaseOK rejects Canceled, Deferred and Failed. A PaymentPending purchase
                    // passes that test and is caught by the next check instead.
                    return ObjMngLicense.InAppPurchaseResultEnum.CancelFail;
                }

                //check purchase state
                if (purchase.State == PurchaseState.PaymentPending)
                {
                    return ObjMngLicense.InAppPurchaseResultEnum.CanceledInApp;

                }


                // Finalizing comes before any local state is saved. If it throws, the catch
                // returns Unsuccessful and the bought flag, dates and license stay as they were.
                var result = await CrossInAppBilling.Current.FinalizePurchaseAsync(purchase.TransactionIdentifier);

                result.FirstOrDefault();

                //save new next mand license check date
                DateTime saveNextMandDate = DataStore.CurrentDataStore.DataStore.GetNextMandatoryLicenseCheck();
                // A past check date is first moved up to now, so the added period always counts
                // from now or later.
                if (saveNextMandDate < DateTime.Now)
                {
                    saveNextMandDate = DateTime.Now;
                }
                // The variable is true when the data store has no bought flag yet. In that case
                // both branches below add only seven days, and otherwise they add a full month or
                // year.
                bool boughtSubscriptionYet = !DataStore.CurrentDataStore.DataStore.GetBoughtSubscription();
                // Only the monthly and yearly cases save a date and a type. The earlier
                // GetProductID check means no other value reaches this point.
                switch (inAppPurchaseEnum)
                {
                    case ObjMngLicense.InAppPurchaseEnum.Subscription_Month:
                        if (!boughtSubscriptionYet)
                        {
                            //add one month to current date
                            DataStore.CurrentDataStore.DataStore.SaveNextMandatoryLicenseCheck(saveNextMandDate.AddMonths(1));
                        }
                        else
                        {
                            //add 7 days for refund period
                            DataStore.CurrentDataStore.DataStore.SaveNextMandatoryLicenseCheck(saveNextMandDate.AddDays(7));
                        }
                        DataStore.CurrentDataStore.DataStore.SaveLastBoughtSubscriptionType(SubscriptionTypeEnum.Month);

                        break;
                    case ObjMngLicense.InAppPurchaseEnum.Subscription_Year:
                        if (!boughtSubscriptionYet)
                        {
                            //add one year to current date
                            DataStore.CurrentDataStore.DataStore.SaveNextMandatoryLicenseCheck(saveNextMandDate.AddYears(1));
                        }
                        else
                        {
                            //add 7 days for refund period
                            DataStore.CurrentDataStore.DataStore.SaveNextMandatoryLicenseCheck(saveNextMandDate.AddDays(7));
                        }
                        DataStore.CurrentDataStore.DataStore.SaveLastBoughtSubscriptionType(SubscriptionTypeEnum.Year);

                        break;

                }
                // Saved after the date and type, and before the license is marked OK.
                DataStore.CurrentDataStore.DataStore.SaveBoughtSubscription(true);
                SetLicenseOK();
                OnLicenseChanged();

                return ObjMngLicense.InAppPurchaseResultEnum.OK;
            }

            catch (InAppBillingPurchaseException purchaseEx)
            {
                Logwriter.WriteLog($@"LicenseManager_Android.InAppPurchase: {ObjMngLicense.Instance.GetPurchaseErrorMessage(ConvertPurchaseError(purchaseEx.PurchaseError))}");
                return ObjMngLicense.InAppPurchaseResultEnum.Unsuccessful;
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog($@"LicenseManager_Android.InAppPurchase: " + ex.Message);
                return ObjMngLicense.InAppPurchaseResultEnum.Unsuccessful;
            }
            finally
            {
                // Runs on every path, including the early returns for no connection and an unknown
                // product.
                await CrossInAppBilling.Current.DisconnectAsync();
                CrossInAppBilling.Dispose();
                s_LicenseCheckSemaphore.Release();
            }
        }


        /// <summary>
        /// Any state other than Canceled, Deferred or Failed counts as OK here, including
        /// PaymentPending.
        /// </summary>
        private bool PurchaseOK(InAppBillingPurchase iap)
        {
            if (iap.State == PurchaseState.Canceled || iap.State == PurchaseState.Deferred || iap.State == PurchaseState.Failed)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for any value other than the two subscriptions, and InAppPurchase treats
        /// null as Unsuccessful.
        /// </summary>
        private string GetProductID(ObjMngLicense.InAppPurchaseEnum inAppPurchaseEnum)
        {
            switch (inAppPurchaseEnum)
            {
                case ObjMngLicense.InAppPurchaseEnum.Subscription_Month:
                    return MonthSubscriptionID;
                case ObjMngLicense.InAppPurchaseEnum.Subscription_Year:
                    return YearSubscriptionID;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Implements the plugin's purchase verification interface. Each edition has its key stored
        /// as three string parts, and VerifyPurchase passes each part through TransformString with
        /// its own index before joining them.
        /// </summary>
        protected class InAppPurchaseVerify : IInAppBillingVerifyPurchase
        {
            //standard
            private const string key1_Standard = @"LHHCHk@OCfjpijhF8v1C@PDG@@NB@P9@LHHCBfJB@PD@vq2h9LDFps5Xqr4kR@E{j79EM7SmIYJUEpCpKVBD[P.XcnHwEttWkXt{WGMb1tqUFLr";
            private const string key2_Standard = @"mu4HliK6E1ee)R6[j[zEfdMV)qLDD4EVSxF7[zFWgNR[DTLxt[OD30D:CK4A2OA[wMAmnHRJ)GQSVt@Ve1ASsTWnUjwSFmUiN`Eq2mZ;zkUJkWqEGdDAlXTWDFFC@EcN;Ma6iz)xxJXi6w1AU;t`lU5S0WDlswo)-mmk-U1c:;sWzDN";
            private const string key3_Standard = @"fSjRWuJ,Nr`(WVVsh6y42My(LEVURSeY5J[tntkqs`sHhz2GvBmbJZR53EN6vWzH,Qt3uo4pYFUKEPi:1Tp(awd([vNqzf3PDvgRJGBRBA";

            //professional
            private const string key1_Professional = @"LHHCHk@OCfjpijhF8v1C@PDG@@NB@P9@LHHCBfJB@PD@ubrcjL9ER4fgquqqicuIIOp1TS@e`Qtnohw7K`5jch1FT2r{jlgt2f9GmGNkkQwruCwS2T{mNJgCFEwF3GLMx1HCOJggXkelwm7SR1KcdcvllEC*";
            private const string key2_Professional = @"`OR1k;;dJgTV1FuuoO53)5;lHz[e7srm6EdoH0ia{:l[Cz)@s[RlkL:vIJQWMiZfrGW5U7RGzHrjv76uorARz{URAL;U1p:6QLA`)mRo3qLu[J0X3w-DZ;1lJTxLmX4g05j6@{qiaDCFtXL`EZN-hi0vOdlepN[pvWt[H:VXOeaoKrtz5cjfserUxNR-puet";
            private const string key3_Professional = @":51KfV2P3M7Mh0DO{dNsBNrf{:h,m4PFpO,ZMtJGBRBA";


            /// <summary>
            /// Only the standard and professional editions can verify. Standard is tested first,
            /// and any other edition returns false without checking the signature. The three parts
            /// must be transformed with indices 1, 2 and 3 and joined in that order, or the key
            /// will not decode.
            /// </summary>
            public Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null)
            {
                string key1;
                string key2;
                string key3;
                if (ObjMngLicense.Instance.IsStandardVersion)
                {
                    key1 = InAppBillingSecurity.TransformString(key1_Standard, 1);
                    key2 = InAppBillingSecurity.TransformString(key2_Standard, 2);
                    key3 = InAppBillingSecurity.TransformString(key3_Standard, 3);
                }
                else if (ObjMngLicense.Instance.IsProfessionalVersion)
                {
                    key1 = InAppBillingSecurity.TransformString(key1_Professional, 1);
                    key2 = InAppBillingSecurity.TransformString(key2_Professional, 2);
                    key3 = InAppBillingSecurity.TransformString(key3_Professional, 3);
                }
                else
                {
                    return Task.FromResult(false);
                }

                // Exceptions from building the public key are not caught here, so they propagate
                // to the caller of VerifyPurchase instead of coming back as false.
                bool success = InAppBillingSecurity.VerifyPurchase(key1 + key2 + key3, signedData, signature);
                if (!success)
                {
                    Logwriter.WriteLog("Android IAP verification failed!");
                }

                return Task.FromResult(success);
            }

            /// <summary>
            /// Checks an RSA signature made with SHA1withRSA over the signed data, using a Base64
            /// X.509 public key.
            /// </summary>
            internal class InAppBillingSecurity
            {
                const string KeyFactoryAlgorithm = "RSA";
                const string SignatureAlgorithm = "SHA1withRSA";

                /// <summary>
                /// XORs each character code with i. Applying the same i twice gives back the input,
                /// so each stored part must be its real text XORed with the index it is used with.
                /// </summary>
                public static string TransformString(string key, int i)
                {
                    char[] newkey = key.ToCharArray();
                    for (int o = 0; o < newkey.Length; o++)
                    {
                        newkey[o] = (char)((int)newkey[o] ^ i);
                    }
                    return new string(newkey);
                }

                /// <summary>
                /// A null signedData or an empty signature returns false before any key is built.
                /// An empty signedData string still goes on to be verified.
                /// </summary>
                public static bool VerifyPurchase(string publicKey, string signedData, string signature)
                {
                    if (signedData == null)
                    {
                        System.Console.WriteLine("Security. data is null");
                        return false;
                    }

                    if (String.IsNullOrEmpty(signature))
                    {
                        System.Console.WriteLine("Security. signature is null");
                        return false;
                    }

                    // GeneratePublicKey is called outside Verify's try block, so a bad key throws
                    // instead of returning false.
                    if (!Verify(GeneratePublicKey(publicKey), signedData, signature))
                    {
                        System.Console.WriteLine("Security. Signature does not match data.");
                        return false;
                    }

                    return true;
                }

                /// <summary>
                /// Decodes the Base64 text with flag 0, the Android default, and builds an RSA
                /// public key from it. A missing algorithm is rethrown wrapped in a
                /// RuntimeException. Any other Java error becomes an IllegalArgumentException that
                /// carries no message, and the original message only goes to the console.
                /// </summary>
                public static IPublicKey GeneratePublicKey(string encodedPublicKey)
                {
                    try
                    {
                        var keyFactory = KeyFactory.GetInstance(KeyFactoryAlgorithm);
                        return keyFactory.GeneratePublic(new X509EncodedKeySpec(Base64.Decode(encodedPublicKey, 0)));
                    }
                    catch (NoSuchAlgorithmException ex)
                    {
                        System.Console.WriteLine(ex.Message);
                        throw new Java.Lang.RuntimeException(ex);
                    }
                    catch (Java.Lang.Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                        throw new Java.Lang.IllegalArgumentException();
                    }
                }

                /// <summary>
                /// Feeds the UTF-8 bytes of signedData into a SHA1withRSA verifier and compares the
                /// result with the Base64-decoded signature. Any exception, including bad Base64,
                /// is logged and returns false.
                /// </summary>
                public static bool Verify(IPublicKey publicKey, string signedData, string signature)
                {
                    System.Console.WriteLine("Signature: {0}", signature);

                    try
                    {
                        var sig = Java.Security.Signature.GetInstance(SignatureAlgorithm);
                        sig.InitVerify(publicKey);
                        sig.Update(Encoding.UTF8.GetBytes(signedData));

                        if (!sig.Verify(Base64.Decode(signature, 0)))
                        {
                            System.Console.WriteLine("Security. Signature verification failed.");
                            return false;
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                    }

                    return false;
                }
            }
        }
    }
}
