using System.Text;
using System.Threading.Tasks;
using GalbeVan.Droid.CustomerDisplay;
using GalbeVan.Interfaces;
using Xamarin.Forms;
using Xunit;

namespace GalbeVan.Tests
{
    public class MultiscreenTests
    {
        [Fact]
        public void TheMainDisplayIsNoSecondScreen()
        {
            // The property is read only for its effect on TestHost, before DependencyService is
            // used.
            _ = TestHost.LocalFolder;
            var multiscreen = DependencyService.Get<IMultiscreen>();
            Assert.False(multiscreen.HasSecondScreen());
            // Start and close both report success even when there is no second screen.
            Assert.True(multiscreen.StartSecondScreen());
            Assert.True(multiscreen.CloseSecondScreen());
        }

        [Fact]
        public async Task TheLocalCustomerDisplayWritesToTheSecondScreen()
        {
            _ = TestHost.LocalFolder;
            var secondScreen = new SecondaryDisplay(Android.App.Application.Context, new Android.Views.Display());
            secondScreen.Show();
            var customerDisplay = DependencyService.Get<ICustomerDisplayTCP>();
            // Host "LOCAL" with port 0 sends writes to the secondary display's TextView instead of
            // a socket.
            Assert.True(customerDisplay.InitConnection("LOCAL", 0, null));
            Assert.True(await customerDisplay.WriteToTCPPort(Encoding.UTF8.GetBytes("Summe 12,50 €")));
            Assert.Equal("Summe 12,50 €", ((Android.Widget.TextView)secondScreen.ContentView).Text);
        }
    }
}
