using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using GalbeVan.CashEquipment.ECCardReader;
using GalbeVan.Interfaces;
using Xamarin.Forms;
using Xunit;

namespace GalbeVan.Tests
{
    public class HostTests
    {
        /// <summary>
        /// Reading TestHost.LocalFolder makes sure the test host is set up before DependencyService
        /// is asked.
        /// </summary>
        static T Get<T>() where T : class
        {
            _ = TestHost.LocalFolder;
            return DependencyService.Get<T>();
        }

        // --- jobs ---

        [Fact]
        public void EncodingDecodesAscii()
        {
            // Offset 1 and count 3 take the last three bytes. 0xE4 is outside ASCII and comes out
            // as '?'.
            Assert.Equal("BC?", Get<IEncoding>().ASCIIGetString(new byte[] { 0x41, 0x42, 0x43, 0xE4 }, 1, 3));
        }

        [Fact]
        public void ShortDateAndTimeTexts()
        {
            var functions = Get<ICommonFunctions>();
            var dt = new DateTime(2024, 3, 5, 14, 7, 30);
            Assert.Equal(dt.ToShortDateString(), functions.GetShortDateString(dt));
            Assert.Equal(dt.ToShortTimeString(), functions.GetShortTimeString(dt));
        }

        [Fact]
        public void VersionStringIsNameDotCode()
        {
            var version = typeof(GalbeVan.Droid.InterfaceImplementations.AssemblyInfo_Android).Assembly.GetName().Version;
            // The version text is Major.Minor.Build, with Revision left out.
            Assert.Equal(version.Major + "." + version.Minor + "." + version.Build, Get<IAssemblyInfo>().GetAssemblyVersionString());
        }

        [Fact]
        public void CharsPerLineFollowTheScreen()
        {
            var screen = Get<IScreen>();
            var metrics = Android.App.Host.DisplayMetrics;
            (int width, float density) = (metrics.WidthPixels, metrics.Density);
            (metrics.WidthPixels, metrics.Density) = (1080, 2.625f);
            try
            {
                Assert.Equal(41, screen.GetMaxCharsPerLine(15));
                // No string is measured on this host, so every size is zero.
                Assert.Equal(Size.Zero, screen.GetStringSize("Summe", 15));
            }
            finally
            {
                (metrics.WidthPixels, metrics.Density) = (width, density);
            }
        }

        [Fact]
        public async Task DeviceCodeComesFromTheMachineId()
        {
            // The code is the first 12 hex digits of the MD5 of the trimmed machine-id, in three
            // groups of four. Trim drops the file's line break.
            var hash = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(File.ReadAllText("/etc/machine-id").Trim())));
            Assert.Equal(hash.Substring(0, 4) + "-" + hash.Substring(4, 4) + "-" + hash.Substring(8, 4), await Get<IRegistration>().GetUniqueIdentifier());
        }

        [Fact]
        public void RoamingDataKeepsNothing()
        {
            var roaming = Get<IRoamingData>();
            EventHandler<EventArgs> handler = (s, e) => { };
            roaming.DataChanged += handler;
            roaming.DataChanged -= handler;
            Assert.False(roaming.GetRegistrationData(out string shopID, out string regString, out int testDays));
            // Nothing is stored, so the out values are null, null and -1.
            Assert.Equal((null, null, -1), (shopID, regString, testDays));
            Assert.False(roaming.SaveRegistrationData("shop", "reg", 30));
        }

        [Fact]
        public async Task BluetoothWithoutAdapterIsUnavailable()
        {
            // Without an adapter the result is null, not an empty list.
            Assert.Null(await Get<IBluetooth>().GetDevices());
        }

        [Fact]
        public void HashIvAndKeyDerivation()
        {
            var crypting = Get<IReceiptSigningCrypting>();
            Assert.Equal(SHA256.HashData(Encoding.UTF8.GetBytes("abc")), crypting.GetSha256Hash(Encoding.UTF8.GetBytes("abc")));
            // The IV is the first 16 bytes of SHA-256 over the two strings joined, and 16 is the
            // AES block size.
            Assert.Equal(SHA256.HashData(Encoding.UTF8.GetBytes("KASSE-1" + "4711")).Take(16), crypting.GetSalesCounterEncryptionIV("KASSE-1", "4711"));
            Assert.Equal(Rfc2898DeriveBytes.Pbkdf2("geheim", Encoding.UTF8.GetBytes("salz"), 1000, HashAlgorithmName.SHA256, 32),
                crypting.DeriveKeyMaterial("geheim", "salz", 1000, 32));
        }

        [Fact]
        public async Task CustomerDisplayBytesArrive()
        {
            // Port 0 lets the system pick a free port.
            using var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var display = Get<ICustomerDisplayTCP>();
            Assert.True(display.InitConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, () => { }));
            Assert.True(await display.WriteToTCPPort(Encoding.UTF8.GetBytes("Summe 12,50")));
            // The write makes the connection. Accepting afterwards works because the connection
            // waits in the listener backlog.
            using var client = await listener.AcceptTcpClientAsync();
            var buffer = new byte[11];
            // Eleven bytes is the length of "Summe 12,50" in UTF-8.
            await client.GetStream().ReadExactlyAsync(buffer);
            display.CloseConnection();
            Assert.Equal("Summe 12,50", Encoding.UTF8.GetString(buffer));
        }

        [Fact]
        public async Task CardReaderBytesGoBothWays()
        {
            using var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var reader = Get<IECCardReaderTCP>();
            var parsed = new TaskCompletionSource<byte[]>();
            Assert.True(reader.StartCommandQueueLoopTCP("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, () => { },
                data => { parsed.TrySetResult(data); return data.Length; }, e => { }, e => { }));
            try
            {
                Assert.True(reader.WriteToTCPPort(new byte[] { 0x06, 0x01, 0x00 }));
                using var terminal = await listener.AcceptTcpClientAsync();
                var written = new byte[3];
                await terminal.GetStream().ReadExactlyAsync(written);
                Assert.Equal(new byte[] { 0x06, 0x01, 0x00 }, written);
                await terminal.GetStream().WriteAsync(new byte[] { 0x80, 0x00, 0x00 });
                Assert.Equal(new byte[] { 0x80, 0x00, 0x00 }, await parsed.Task.WaitAsync(TimeSpan.FromSeconds(5)));
            }
            finally
            {
                // The loop is stopped before the connection is closed, and this also runs when an
                // assert fails.
                reader.StopCommandQueueLoopTCP();
                reader.CloseConnection();
            }
        }

        // --- faults ---

        [Fact]
        public void SalesCounterEncryptionKeepsItsLength()
        {
            // 6.1: the ciphertext was read before the last partial block was emitted (8 bytes gave none).
            byte[] key = Enumerable.Range(1, 32).Select(i => (byte)i).ToArray(), iv = new byte[16], counter = { 0, 0, 0, 0, 0, 0, 1, 44 };
            using var aes = Aes.Create();
            aes.Key = key;
            // The expected value is the counter XORed with the AES-ECB encryption of the IV, cut
            // to the counter's eight bytes.
            var keyStream = aes.EncryptEcb(iv, PaddingMode.None);
            Assert.Equal(counter.Select((b, i) => (byte)(b ^ keyStream[i])), Get<IReceiptSigningCrypting>().Encrypt(counter, iv, key));
        }

        [Fact]
        public void DateJustBeforeMidnightStaysOnItsDay()
        {
            // 6.11: the seconds were rounded, so 23:59:59.7 showed the next day.
            Assert.Equal(new DateTime(2024, 3, 5).ToShortDateString(), Get<ICommonFunctions>().GetShortDateString(new DateTime(2024, 3, 5, 23, 59, 59, 700)));
        }

        [Fact]
        public async Task CustomerDisplayWithoutLostCallbackConnects()
        {
            // 6.19: a null connection-lost callback threw, so no write ever connected.
            using var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var display = Get<ICustomerDisplayTCP>();
            // Passing null for the connection-lost callback must still let the write connect.
            display.InitConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, null);
            Assert.True(await display.WriteToTCPPort(new byte[] { 0x0C }));
            display.CloseConnection();
        }
    }
}
