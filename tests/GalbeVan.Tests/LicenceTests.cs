using System;
using System.Linq;
using System.Threading.Tasks;
using GalbeVan.Classes.DBMisc;
using GalbeVan.DataStore;
using GalbeVan.Interfaces;
using GalbeVan.ObjectManagers;
using Plugin.InAppBilling;
using Xamarin.Forms;
using Xunit;

namespace GalbeVan.Tests
{
    public class LicenceTests
    {
        private readonly ILicenseManager m_Manager;

        /// <summary>A fresh store (online, nothing offered, nothing bought) and the licence state of a
        /// first start: the demo started the given days ago, no check made yet.</summary>
        public LicenceTests()
        {
            // Open the store first: SetLicenceState writes to SystemDB and the manager reads from
            // it.
            BackupTestHelpers.OpenStore();
            (InAppBillingStore.Installed, InAppBillingStore.Online) = (true, true);
            InAppBillingStore.Products.Clear();
            InAppBillingStore.Purchases.Clear();
            // Demo started today, no purchase, and the mandatory check date at MinValue.
            SetLicenceState(0, false, DateTime.MinValue);
            m_Manager = DependencyService.Get<ILicenseManager>();
        }

        private static void SetLicenceState(int demoStartedDaysAgo, bool bought, DateTime nextMandatoryCheck)
        {
            // There is no WHERE clause, so every LicenseData row is rewritten.
            // LastLicenseExpiryCheck goes back to MinValue so no check stored on the same day is
            // reused, since a same-day check skips the store.
            CurrentDataStore.DataStore.SystemDB.Execute("UPDATE LicenseData SET FirstStart = ?, LastLicenseExpiryCheck = ?, BoughtSubscription = ?, NextMandatoryLicenseCheck = ?, LastBoughtSubscriptionType = ?",
                DateTime.Now.AddDays(-demoStartedDaysAgo), DateTime.MinValue, bought, nextMandatoryCheck, SubscriptionTypeEnum.NotYetBought);
        }

        // --- jobs ---

        [Fact]
        public async Task DemoRunsFromTheFirstStart()
        {
            Assert.True(await m_Manager.CheckLicenseNonEnterprise(false));
            Assert.Equal(ObjMngLicense.LicenseEnum.DemoOK, ObjMngLicense.Instance.License);
            Assert.True(ObjMngLicense.Instance.FeatureEnabled(ObjMngLicense.FeatureEnum.AutoBackup));
        }

        [Fact]
        public async Task ExpiredDemoWithoutPurchaseIsNotBought()
        {
            // A demo started exactly DemoDays ago already counts as expired.
            SetLicenceState(ObjMngLicense.DemoDays, false, DateTime.MinValue);
            await m_Manager.CheckLicenseNonEnterprise(false);
            Assert.Equal(ObjMngLicense.LicenseEnum.NotBoughtFail, ObjMngLicense.Instance.License);
            Assert.False(ObjMngLicense.Instance.FeatureEnabled(ObjMngLicense.FeatureEnum.AutoBackup));
        }

        [Fact]
        public async Task OfflineTheLicenceHoldsUntilTheNextMandatoryCheck()
        {
            InAppBillingStore.Online = false;
            SetLicenceState(ObjMngLicense.DemoDays, true, DateTime.Now.AddDays(3));
            // Offline with no same-day check, the call returns false even though the licence stays
            // OK. The state is read from License, not from the return value.
            Assert.False(await m_Manager.CheckLicenseNonEnterprise(false));
            Assert.Equal(ObjMngLicense.LicenseEnum.OK, ObjMngLicense.Instance.License);

            // Once the mandatory check date has passed, being offline turns the licence into
            // NextMandatoryCheckFailInApp.
            SetLicenceState(ObjMngLicense.DemoDays, true, DateTime.Now.AddDays(-1));
            Assert.False(await m_Manager.CheckLicenseNonEnterprise(false));
            Assert.Equal(ObjMngLicense.LicenseEnum.NextMandatoryCheckFailInApp, ObjMngLicense.Instance.License);
        }

        [Fact]
        public async Task APurchaseInTheStoreIsAcknowledgedAndKeptForTheDay()
        {
            SetLicenceState(ObjMngLicense.DemoDays, false, DateTime.MinValue);
            var bought = DateTime.UtcNow.AddDays(-2);
            // The yearly product id is what makes the stored type Year. The transaction date sets
            // the next check.
            var purchase = new InAppBillingPurchase { TransactionIdentifier = "T1", ProductId = "subs_yearly_no_test", TransactionDateUtc = bought, State = PurchaseState.Purchased };
            InAppBillingStore.Purchases.Add(purchase);

            Assert.True(await m_Manager.CheckLicenseNonEnterprise(false));
            Assert.Equal(ObjMngLicense.LicenseEnum.OK, ObjMngLicense.Instance.License);
            Assert.True(purchase.IsAcknowledged);
            var store = CurrentDataStore.DataStore;
            Assert.True(store.GetBoughtSubscription());
            Assert.Equal(SubscriptionTypeEnum.Year, store.GetLastBoughtSubscriptionType());
            // The next mandatory check is the transaction date plus one year. Bought two days ago,
            // it falls a year minus two days from now.
            Assert.Equal(bought.AddYears(1), store.GetNextMandatoryLicenseCheck());

            // the same day the stored check counts, the store is not asked
            InAppBillingStore.Purchases.Clear();
            InAppBillingStore.Online = false;
            Assert.True(await m_Manager.CheckLicenseNonEnterprise(false));
            Assert.Equal(ObjMngLicense.LicenseEnum.OK, ObjMngLicense.Instance.License);
        }

        [Fact]
        public async Task LicenseChangedIsRaisedWhenAsked()
        {
            int raised = 0;
            EventHandler handler = (s, e) => raised++;
            m_Manager.LicenseChanged += handler;
            await m_Manager.CheckLicenseNonEnterprise(false);
            // Only the call passing true raises LicenseChanged, so one event is counted across
            // both calls.
            await m_Manager.CheckLicenseNonEnterprise(true);
            m_Manager.LicenseChanged -= handler;
            Assert.Equal(1, raised);
        }

        [Fact]
        public async Task ProductInformationComesFromTheStore()
        {
            // An empty product list gives NoProductsFound. Unsuccessful is kept for a missing
            // store.
            Assert.Equal(ObjMngLicense.GetProductInformationsResult.ProductInformationsRequestResultEnum.NoProductsFound, (await m_Manager.GetProductInformations(false)).Result);

            InAppBillingStore.Products.Add(new InAppBillingProduct { ProductId = "subs_monthly_no_test", Name = "Monatsabo", LocalizedPrice = "9,99 €" });
            var result = await m_Manager.GetProductInformations(false);
            Assert.Equal(ObjMngLicense.GetProductInformationsResult.ProductInformationsRequestResultEnum.OK, result.Result);
            var info = Assert.Single(result.InAppPurchases).Value;
            // The monthly product id maps to Subscription_Month. Name and price are passed through
            // unchanged.
            Assert.Equal((ObjMngLicense.InAppPurchaseEnum.Subscription_Month, "Monatsabo", "9,99 €"), (info.Type, info.Name, info.Price));
        }

        [Fact]
        public async Task APurchaseAttemptIsRefused()
        {
            await m_Manager.CheckLicenseNonEnterprise(false);
            // A refused purchase leaves the stored flag false and the demo state unchanged.
            Assert.Equal(ObjMngLicense.InAppPurchaseResultEnum.Unsuccessful, await m_Manager.InAppPurchase(ObjMngLicense.InAppPurchaseEnum.Subscription_Year));
            Assert.False(CurrentDataStore.DataStore.GetBoughtSubscription());
            Assert.Equal(ObjMngLicense.LicenseEnum.DemoOK, ObjMngLicense.Instance.License);
        }

        [Fact]
        public void RateAppOpensTheStorePage()
        {
            // ??= keeps an activity another test has already set.
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity ??= new Android.App.Activity();
            m_Manager.ShowRateApp();
            Assert.Equal("open: https://play.google.com/store/apps/details?id=com.galbevan.droid", Android.App.Host.Shown.Last());
        }

        // --- faults ---

        [Fact]
        public async Task WithoutAStoreLaterCallsStillAnswer()
        {
            InAppBillingStore.Installed = false;
            Assert.Equal(ObjMngLicense.GetProductInformationsResult.ProductInformationsRequestResultEnum.Unsuccessful, (await m_Manager.GetProductInformations(false)).Result);
            Assert.Equal(ObjMngLicense.InAppPurchaseResultEnum.Unsuccessful, await m_Manager.InAppPurchase(ObjMngLicense.InAppPurchaseEnum.Subscription_Month));

            InAppBillingStore.Installed = true;
            var check = m_Manager.CheckLicenseNonEnterprise(false);
            // The check must finish within five seconds after earlier calls met no store. If it
            // hangs, WhenAny returns the delay task and Assert.Same fails.
            Assert.Same(check, await Task.WhenAny(check, Task.Delay(5000)));
        }
    }
}
