using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GalbeVan.DSFinV_K.TSE;
using GalbeVan.Interfaces;
using Xamarin.Forms;
using Xunit;
using static GalbeVan.DSFinV_K.TSE.TSE_Bribelix;

namespace GalbeVan.Tests
{
    public class TseBribelixTests
    {
        private const string Client = "Kasse1";
        private static readonly byte[] Seed = Encoding.ASCII.GetBytes("GalbeVanTSESeed1");
        private static readonly byte[] Puk = Encoding.ASCII.GetBytes("123456");
        private static readonly byte[] AdminPin = Encoding.ASCII.GetBytes("12345");
        private static readonly byte[] TimeAdminPin = Encoding.ASCII.GetBytes("54321");

        static TseBribelixTests()
        {
            _ = TestHost.LocalFolder;
        }

        /// <summary>The TSE on a new card (mount point), set up for the client.</summary>
        private static ITSE_Bribelix SetUp()
        {
            var tse = DependencyService.Get<ITSE_Bribelix>();
            // A fresh folder is a new card, so no remount is reported.
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.Worm_Init(TestHost.NewFolder(), out bool remount));
            Assert.False(remount);
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.Worm_TSE_Setup(Seed, Puk, AdminPin, TimeAdminPin, Client));
            return tse;
        }

        /// <summary>
        /// Transactions need the time to be set, and setting it needs the time admin logged in.
        /// </summary>
        private static ITSE_Bribelix SetUpForTransactions()
        {
            ITSE_Bribelix tse = SetUp();
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.LoginUser(WormUserId.WormUserTimeAdmin, TimeAdminPin, out _, out _, out _));
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.SetTime(DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
            return tse;
        }

        /// <summary>The files of a TAR archive.</summary>
        internal static Dictionary<string, byte[]> ReadTar(byte[] tar)
        {
            var files = new Dictionary<string, byte[]>();
            // TAR headers are 512 bytes, and the loop ends at a zero block or when less than a
            // header remains. The name is in bytes 0 to 99 and the size is octal at 124. Data is
            // padded to a multiple of 512: a 700-byte file takes (700+511)/512*512 = 1024 bytes,
            // so the next header is at offset + 1536. A repeated name keeps the last file.
            for (int offset = 0; offset + 512 <= tar.Length && tar[offset] != 0;)
            {
                string name = Encoding.ASCII.GetString(tar, offset, 100).TrimEnd('\0');
                int size = Convert.ToInt32(Encoding.ASCII.GetString(tar, offset + 124, 11), 8);
                files[name] = tar.Skip(offset + 512).Take(size).ToArray();
                offset += 512 + (size + 511) / 512 * 512;
            }

            return files;
        }

        [Fact]
        public void Open_DefaultStoreAndMountPoint()
        {
            var tse = DependencyService.Get<ITSE_Bribelix>();
            // IsInitialized is null when no TSE is open and false for an open card that is not yet
            // set up. A missing folder counts as no card.
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.Worm_Init(null, out _));
            Assert.NotNull(tse.IsInitialized());
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.Worm_Init(TestHost.NewFolder(), out _));
            Assert.False(tse.IsInitialized());
            Assert.Equal(WormError.WORM_ERROR_NO_WORM_CARD, tse.Worm_Init(TestHost.NewFolder() + "/missing", out bool remount));
            Assert.False(remount);
            Assert.Null(tse.IsInitialized());
        }

        [Fact]
        public void Setup_InitializesOnce()
        {
            ITSE_Bribelix tse = SetUp();
            Assert.True(tse.IsInitialized());
            Assert.Equal(WormError.WORM_ERROR_TSE_ALREADY_INITIALIZED, tse.Worm_TSE_Setup(Seed, Puk, AdminPin, TimeAdminPin, Client));
        }

        [Fact]
        public void Login_RightAndWrongPin()
        {
            ITSE_Bribelix tse = SetUp();
            // The PUK used as admin PIN is wrong. After one failure 2 tries are left, so 3 tries
            // in all.
            Assert.Equal(WormError.Worm_E_WRONG_PIN, tse.LoginUser(WormUserId.WormUserAdmin, Puk, out string message, out bool pinWrong, out int? triesLeft));
            Assert.True(pinWrong);
            Assert.Equal(2, triesLeft);
            Assert.NotNull(message);
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.LoginUser(WormUserId.WormUserAdmin, AdminPin, out _, out pinWrong, out _));
            Assert.False(pinWrong);
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.LogoutUser(WormUserId.WormUserAdmin, out _));
            Assert.Equal(WormError.WORM_ERROR_AUTHENTICATION_USER_NOT_LOGGED_IN, tse.LogoutUser(WormUserId.WormUserAdmin, out _));
        }

        [Fact]
        public void ChangePin_NewPinLogsIn()
        {
            ITSE_Bribelix tse = SetUp();
            byte[] newPin = Encoding.ASCII.GetBytes("98765");
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.ChangeUserPIN(WormUserId.WormUserAdmin, AdminPin, newPin, out _, out _));
            Assert.Equal(WormError.Worm_E_WRONG_PIN, tse.LoginUser(WormUserId.WormUserAdmin, AdminPin, out _, out _, out _));
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.LoginUser(WormUserId.WormUserAdmin, newPin, out _, out _, out _));
        }

        [Fact]
        public void UnblockUser_WithPuk()
        {
            ITSE_Bribelix tse = SetUp();
            for (int i = 0; i < 3; i++)
            {
                tse.LoginUser(WormUserId.WormUserAdmin, Puk, out _, out _, out _);
            }

            // After 3 wrong logins even the right PIN is refused as blocked, and pinWrong stays
            // false.
            Assert.Equal(WormError.WORM_ERROR_AUTHENTICATION_PIN_BLOCKED, tse.LoginUser(WormUserId.WormUserAdmin, AdminPin, out _, out bool pinWrong, out _));
            Assert.False(pinWrong);
            // With a wrong PUK, 9 tries are left, so the PUK allows 10.
            Assert.Equal(WormError.Worm_E_WRONG_PIN, tse.UnblockUser(WormUserId.WormUserAdmin, AdminPin, AdminPin, out _, out int? triesLeft));
            Assert.Equal(9, triesLeft);
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.UnblockUser(WormUserId.WormUserAdmin, Puk, AdminPin, out _, out _));
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.LoginUser(WormUserId.WormUserAdmin, AdminPin, out _, out _, out _));
        }

        [Fact]
        public void ChangePuk_NewPukUnblocks()
        {
            ITSE_Bribelix tse = SetUp();
            byte[] newPuk = Encoding.ASCII.GetBytes("654321");
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.ChangePUK(Puk, newPuk, out _, out _));
            // The old PUK is refused after the change.
            Assert.Equal(WormError.Worm_E_WRONG_PIN, tse.ChangePUK(Puk, newPuk, out _, out int? triesLeft));
            Assert.Equal(9, triesLeft);
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.UnblockUser(WormUserId.WormUserTimeAdmin, newPuk, TimeAdminPin, out _, out _));
        }

        /// <summary>The time is Unix seconds: the log time of the next transaction is that time.</summary>
        [Fact]
        public void SetTime_UnixSeconds()
        {
            ITSE_Bribelix tse = SetUp();
            // Setting the time needs the time admin.
            Assert.Equal(WormError.WORM_ERROR_NOT_AUTHORIZED, tse.SetTime(1700000000));
            tse.LoginUser(WormUserId.WormUserTimeAdmin, TimeAdminPin, out _, out _, out _);
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.SetTime(1700000000));
            StartTransactionResult_Bribelix started = tse.StartTransaction(Client, null, "Kassenbeleg-V1");
            // The log time must fall in the minute after the time set.
            Assert.InRange(started.LogTime, new DateTime(2023, 11, 14, 22, 13, 20, DateTimeKind.Utc), new DateTime(2023, 11, 14, 22, 14, 20, DateTimeKind.Utc));
        }

        [Fact]
        public void RunSelfTest_NextSelfTestDue()
        {
            ITSE_Bribelix tse = SetUp();
            // The value is 0 before any self test, so one is due at once. After a run, the next is
            // due in 24 to 25 hours (86400 to 90000 s).
            Assert.Equal(0, tse.GetTimeUntilNextSelfTest());
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.RunSelfTest(Client));
            Assert.InRange(tse.GetTimeUntilNextSelfTest(), 24 * 3600, 25 * 3600);
        }

        [Fact]
        public void RegisterClient_NeedsAdmin()
        {
            ITSE_Bribelix tse = SetUpForTransactions();
            // Registering needs the admin, and an unregistered client cannot start a transaction.
            Assert.Equal(WormError.WORM_ERROR_NOT_AUTHORIZED, tse.RegisterClient("Kasse2"));
            Assert.Equal(WormError.WORM_ERROR_CLIENT_NOT_REGISTERED, tse.StartTransaction("Kasse2", null, "Kassenbeleg-V1").BribelixErrorCode);
            tse.LoginUser(WormUserId.WormUserAdmin, AdminPin, out _, out _, out _);
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.RegisterClient("Kasse2"));
            Assert.Equal(TSE_Base.TSEErrorEnum.TSE_ERROR_OK, tse.StartTransaction("Kasse2", null, "Kassenbeleg-V1").Result);
        }

        [Fact]
        public void Transaction_SignedAndCounted()
        {
            ITSE_Bribelix tse = SetUpForTransactions();
            // Start and finish each sign once, so the counter goes to before+1 and then before+2.
            long before = tse.GetCreatedSignaturesCount();
            byte[] data = Encoding.UTF8.GetBytes("Beleg^10.00_0.00_0.00_0.00_0.00^10.00:Bar");
            StartTransactionResult_Bribelix started = tse.StartTransaction(Client, data, "Kassenbeleg-V1");
            Assert.Equal(TSE_Base.TSEErrorEnum.TSE_ERROR_OK, started.Result);
            Assert.Equal(before + 1, started.SignatureCounter);
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, tse.GetOpenTransactions(out long[] open));
            Assert.Equal(new[] { started.TransactionNumber }, open);

            FinishTransactionResult_Bribelix finished = tse.FinishTransaction(Client, started.TransactionNumber, data, "Kassenbeleg-V1");
            Assert.Equal(before + 2, finished.SignatureCounter);
            Assert.Equal(before + 2, tse.GetCreatedSignaturesCount());
            tse.GetOpenTransactions(out open);
            Assert.Empty(open);
            // A finished transaction cannot be finished again.
            Assert.Equal(TSE_Base.TSEErrorEnum.TransactionNotStarted, tse.FinishTransaction(Client, started.TransactionNumber, data, "Kassenbeleg-V1").Result);

            byte[] publicKey = tse.GetPublicKey();
            // The 65-byte key is an uncompressed P-256 point: a 0x04 byte, then 32 bytes of X and
            // 32 bytes of Y.
            using var key = ECDsa.Create(new ECParameters { Curve = ECCurve.NamedCurves.nistP256, Q = new ECPoint { X = publicKey[1..33], Y = publicKey[33..] } });
            // The range 0 to long.MaxValue exports everything. Exactly one log file must end with
            // the 64-byte plain signature, and the bytes before it are what was signed.
            byte[] message = ReadTar(tse.GetExportData(0, long.MaxValue, Client, out _)).Values.Single(m => m.Skip(m.Length - 64).SequenceEqual(finished.SignatureValue));
            Assert.True(key.VerifyData(message[..^64], finished.SignatureValue, HashAlgorithmName.SHA256));
            // The process data appears base64-encoded in the log.
            Assert.Contains(Convert.ToBase64String(data), Encoding.UTF8.GetString(message));
        }

        [Fact]
        public void Export_TimeRangeHoldsTransactions()
        {
            ITSE_Bribelix tse = SetUpForTransactions();
            StartTransactionResult_Bribelix started = tse.StartTransaction(Client, null, "Kassenbeleg-V1");
            tse.FinishTransaction(Client, started.TransactionNumber, null, "Kassenbeleg-V1");
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            Dictionary<string, byte[]> files = ReadTar(tse.GetExportData(now - 60, now + 60, Client, out WormError error));
            Assert.Equal(WormError.Bribelix_ERROR_NO_ERROR, error);
            Assert.Contains(files.Keys, n => n.Contains("_Log-Tra_No-" + started.TransactionNumber + "_Start_Client-" + Client));
            Assert.Contains(files.Keys, n => n.Contains("_Log-Tra_No-" + started.TransactionNumber + "_Finish_Client-" + Client));
            // Only .log files are checked in the window one to two hours back.
            Assert.DoesNotContain(ReadTar(tse.GetExportData(now - 7200, now - 3600, Client, out _)).Keys, n => n.EndsWith(".log"));
        }

        [Fact]
        public void Info_SerialKeyAlgorithmCertificateCounters()
        {
            ITSE_Bribelix tse = SetUp();
            Assert.Equal(32, tse.GetSerialNumber().Length);
            Assert.Equal(65, tse.GetPublicKey().Length);
            Assert.Equal("ecdsa-plain-SHA256", tse.GetAlgorithm());
            Assert.Equal("unixTime", tse.GetLogTimeFormat());
            Assert.Equal("emulated", tse.GetFormFactor());
            var certificate = System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate(tse.GetCertificate());
            Assert.Equal(tse.GetPublicKey(), certificate.PublicKey.EncodedKeyValue.RawData);
            // No transaction has run yet, so the single signature comes from setup.
            Assert.Equal(1, tse.GetCreatedSignaturesCount());
            Assert.Equal(20000000, tse.GetMaxSignaturesCount());
            // 1800 s is 30 minutes.
            Assert.Equal(1800, tse.GetSetTimeInterval());
        }

        [Fact]
        public void FactoryReset_Uninitializes()
        {
            ITSE_Bribelix tse = SetUp();
            byte[] serial = tse.GetSerialNumber();
            Assert.True(tse.FactoryReset());
            Assert.False(tse.IsInitialized());
            // A reset keeps the serial but clears the counter.
            Assert.Equal(serial, tse.GetSerialNumber());
            Assert.Equal(0, tse.GetCreatedSignaturesCount());
        }

        [Fact]
        public void Close_StopsKeepAlive()
        {
            ITSE_Bribelix tse = SetUp();
            Assert.True(Stubs.Tse.Wormapi.WormStoreAndroidCompat.KeepAliveRunning);
            Assert.True(tse.Uninitialize());
            Assert.Null(tse.IsInitialized());
            Assert.False(Stubs.Tse.Wormapi.WormStoreAndroidCompat.KeepAliveRunning);
            // Opening again restarts the keep-alive; StopKeepAliveForAndroid must stop it without
            // closing.
            tse.Worm_Init(null, out _);
            ObjMngTSE.Instance.StopKeepAliveForAndroid();
            Assert.False(Stubs.Tse.Wormapi.WormStoreAndroidCompat.KeepAliveRunning);
        }
    }
}
