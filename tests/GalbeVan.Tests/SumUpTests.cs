using System.Threading.Tasks;
using Android.App;
using GalbeVan.Droid;
using GalbeVan.Interfaces;
using GalbeVan.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace GalbeVan.Tests
{
    public class SumUpTests
    {
        /// <summary>
        /// Runs one payment of 12.50 EUR through the stub merchant app and returns its data once
        /// the finish callback ran, within 5 s. SetResult throws on a second call, so the payment
        /// must finish only once.
        /// </summary>
        private static async Task<AccountingVM.SumUpPaymentData> Pay(bool cardDeclined, string description = "Beleg 17", string email = "kunde@example.com")
        {
            var activity = Host.Start<MainApplication, MainActivity>();
            SumUpMerchantApp.Install();
            SumUpMerchantApp.CardDeclined = cardDeclined;
            var finished = new TaskCompletionSource<bool>();
            var payment = new AccountingVM.SumUpPaymentData { ActionOnPaymentFinished = () => finished.SetResult(true) };
            AccountingVM.SumUpTempData = payment;
            try
            {
                Assert.True(DependencyService.Get<ISumUp>().StartPayment(12.5m, description, "EUR", email, "", "R-17"));
                Assert.StartsWith("sumupmerchant://pay/1.0?", Host.StartedIntents[Host.StartedIntents.Count - 1].Data.ToString());
                Assert.Same(finished.Task, await Task.WhenAny(finished.Task, Task.Delay(5000)));
                return payment;
            }
            finally
            {
                // Runs even when an assert fails, so the decline flag and the activity never leak
                // into the next test.
                SumUpMerchantApp.CardDeclined = false;
                Host.Stop(activity);
            }
        }

        [Fact]
        public async Task APaidPaymentReachesTheAccounting()
        {
            var payment = await Pay(false);
            Assert.True(payment.Success);
            Assert.StartsWith("TX", payment.SumUpTransactionCode);
            // The amount 12.5m is shown with two decimals: 12.50.
            Assert.Contains("SumUp: 12.50 EUR Beleg 17: paid", Host.Shown);
        }

        [Fact]
        public async Task ADeclinedPaymentReachesTheAccountingWithItsMessage()
        {
            var payment = await Pay(true);
            Assert.False(payment.Success);
            Assert.Equal("Card declined", payment.ErrorMessage);
        }

        // --- faults ---

        [Fact]
        public async Task TextsReachTheSumUpAppAsWritten()
        {
            // '&' and '+' must be escaped in the query. Unescaped, '&' would split the title and
            // '+' could read back as a space.
            await Pay(false, "Tisch 4 & 5", "max+kasse@example.com");
            var request = Host.StartedIntents[Host.StartedIntents.Count - 1].Data;
            Assert.Equal(("Tisch 4 & 5", "max+kasse@example.com"), (request.GetQueryParameter("title"), request.GetQueryParameter("receipt-email")));
        }
    }
}
