using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using GalbeVan.DSFinV_K.TSE;
using GalbeVan.Interfaces;
using Stubs.Tse;
using Xamarin.Forms;
using Xunit;
using static GalbeVan.DSFinV_K.TSE.EpsonTSEValues;
using static GalbeVan.DSFinV_K.TSE.TSE_Base;

namespace GalbeVan.Tests
{
    public class TseEpsonTests
    {
        private const string Client = "Kasse1";
        private const string Puk = "123456";
        private const string AdminPin = "12345";
        private const string TimeAdminPin = "54321";
        private const string SecretKey = "Geheim01";

        static TseEpsonTests()
        {
            _ = TestHost.LocalFolder;
        }

        /// <summary>The TSE of a card folder (direct) or of a printer on 127.0.0.1, opened (and set up).</summary>
        internal static ITSE_Epson Open(bool printer, bool setUp = true)
        {
            var tse = DependencyService.Get<ITSE_Epson>();
            string mountPoint = TestHost.NewFolder();
            // In printer mode a listener serves the card folder on a local port and the TSE
            // reaches it over 127.0.0.1. The port must be set before the TSE is opened.
            if (printer)
            {
                TSE_Epson_Socket.Port = new PrinterTseListener(mountPoint).Port;
                mountPoint = "127.0.0.1";
            }

            // The serial can be read before setup.
            Assert.NotEmpty(tse.GetSerialWithoutSetup(mountPoint, out _));
            Assert.Equal(TSEErrorEnum.NoError, tse.InitializeTSE(mountPoint, out bool remount, out _));
            Assert.False(remount);
            Assert.True(tse.RegisterSecretKey(SecretKey, out _));
            // SetUpForPrinter is refused until the admin is logged in. With setUp, the admin stays
            // logged in and the client is registered on return.
            Assert.False(tse.SetUpForPrinter());
            if (setUp)
            {
                Assert.Equal(TSEErrorEnum.NoError, tse.Setup(Puk, AdminPin, TimeAdminPin, Client, out _));
                Assert.Equal(TSEErrorEnum.NoError, tse.LoginUser(EpsonTSE_UserEnum.Admin, Client, AdminPin, SecretKey, out _, out _, out _));
                Assert.Equal(TSEErrorEnum.NoError, tse.RegisterClient(Client, out _));
            }

            return tse;
        }

        private static ITSE_Epson OpenForTransactions(bool printer)
        {
            // Transactions need the time to be set, and setting it needs the time admin.
            ITSE_Epson tse = Open(printer);
            Assert.Equal(TSEErrorEnum.NoError, tse.LoginUser(EpsonTSE_UserEnum.TimeAdmin, Client, TimeAdminPin, SecretKey, out _, out _, out _));
            Assert.Equal(TSEErrorEnum.NoError, tse.SetTime(Client, out _));
            return tse;
        }

        /// <summary>
        /// Each theory runs once on the card folder (false) and once through the printer (true).
        /// </summary>
        public static IEnumerable<object[]> Modes => new[] { new object[] { false }, new object[] { true } };

        [Theory]
        [MemberData(nameof(Modes))]
        public void Open_SerialBeforeSetup_SetupAndClose(bool printer)
        {
            ITSE_Epson tse = Open(printer, false);
            Assert.False(tse.IsInitialized());
            Assert.Equal(TSEErrorEnum.NoError, tse.Setup(Puk, AdminPin, TimeAdminPin, Client, out _));
            Assert.True(tse.IsInitialized());
            // A second setup is refused. After closing, IsInitialized is null.
            Assert.Equal(TSEErrorEnum.TSEAlreadyInitialized, tse.Setup(Puk, AdminPin, TimeAdminPin, Client, out _));
            Assert.True(tse.UninitializeTSE());
            Assert.Null(tse.IsInitialized());
        }

        [Fact]
        public void Open_PrinterSetUpNeedsAdmin()
        {
            ITSE_Epson tse = Open(true);
            Assert.True(tse.SetUpForPrinter());
            Assert.True(tse.LogoutUser(EpsonTSE_UserEnum.Admin, Client, out _));
            // Once the admin has logged out, printer setup is refused again.
            Assert.False(tse.SetUpForPrinter());
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void Login_RightAndWrongPin(bool printer)
        {
            ITSE_Epson tse = Open(printer);
            // The admin PIN is wrong for the time admin, so 2 tries are left.
            Assert.Equal(TSEErrorEnum.AuthenticationFailed, tse.LoginUser(EpsonTSE_UserEnum.TimeAdmin, Client, AdminPin, SecretKey, out _, out bool pinWrong, out int? triesLeft));
            Assert.True(pinWrong);
            Assert.Equal(2, triesLeft);
            Assert.Equal(TSEErrorEnum.NoError, tse.LoginUser(EpsonTSE_UserEnum.TimeAdmin, Client, TimeAdminPin, SecretKey, out _, out pinWrong, out _));
            Assert.False(pinWrong);
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void Logout_OnlyLoggedInUser(bool printer)
        {
            ITSE_Epson tse = Open(printer);
            Assert.True(tse.LogoutUser(EpsonTSE_UserEnum.Admin, Client, out _));
            // A second logout fails and gives an error text.
            Assert.False(tse.LogoutUser(EpsonTSE_UserEnum.Admin, Client, out string error));
            Assert.NotNull(error);
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void ChangeUserPIN_NewPinLogsIn(bool printer)
        {
            ITSE_Epson tse = Open(printer);
            Assert.Equal(TSEErrorEnum.AuthenticationFailed, tse.ChangeUserPIN(EpsonTSE_UserEnum.Admin, Client, "00000", "11111", out _, out int? triesLeft));
            Assert.Equal(2, triesLeft);
            Assert.Equal(TSEErrorEnum.NoError, tse.ChangeUserPIN(EpsonTSE_UserEnum.Admin, Client, AdminPin, "11111", out _, out _));
            Assert.Equal(TSEErrorEnum.NoError, tse.LoginUser(EpsonTSE_UserEnum.Admin, Client, "11111", SecretKey, out _, out _, out _));
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void UnblockUser_WithPuk(bool printer)
        {
            ITSE_Epson tse = Open(printer);
            for (int i = 0; i < 3; i++)
            {
                tse.LoginUser(EpsonTSE_UserEnum.TimeAdmin, Client, AdminPin, SecretKey, out _, out _, out _);
            }

            // After 3 wrong logins the right PIN is blocked. A wrong PUK then leaves 9 tries.
            Assert.Equal(TSEErrorEnum.AuthenticationPinBlocked, tse.LoginUser(EpsonTSE_UserEnum.TimeAdmin, Client, TimeAdminPin, SecretKey, out _, out _, out _));
            Assert.Equal(TSEErrorEnum.AuthenticationFailed, tse.UnblockUser(EpsonTSE_UserEnum.TimeAdmin, "000000", TimeAdminPin, out _, out int? triesLeft));
            Assert.Equal(9, triesLeft);
            Assert.Equal(TSEErrorEnum.NoError, tse.UnblockUser(EpsonTSE_UserEnum.TimeAdmin, Puk, TimeAdminPin, out _, out _));
            Assert.Equal(TSEErrorEnum.NoError, tse.LoginUser(EpsonTSE_UserEnum.TimeAdmin, Client, TimeAdminPin, SecretKey, out _, out _, out _));
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void ChangePUK_NewPukUnblocks(bool printer)
        {
            ITSE_Epson tse = Open(printer);
            Assert.Equal(TSEErrorEnum.NoError, tse.ChangePUK(Puk, "654321", out _, out _));
            // The old PUK is refused after the change.
            Assert.Equal(TSEErrorEnum.AuthenticationFailed, tse.ChangePUK(Puk, "654321", out _, out int? triesLeft));
            Assert.Equal(9, triesLeft);
            Assert.Equal(TSEErrorEnum.NoError, tse.UnblockUser(EpsonTSE_UserEnum.Admin, "654321", AdminPin, out _, out _));
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void SetTime_SelfTest_RegisterClient(bool printer)
        {
            ITSE_Epson tse = Open(printer);
            // The admin logs out first so SetTime is tried with no user logged in.
            tse.LogoutUser(EpsonTSE_UserEnum.Admin, Client, out _);
            Assert.Equal(TSEErrorEnum.NotAuthorized, tse.SetTime(Client, out _));
            Assert.Equal(TSEErrorEnum.NoError, tse.LoginUser(EpsonTSE_UserEnum.TimeAdmin, Client, TimeAdminPin, SecretKey, out _, out _, out _));
            Assert.Equal(TSEErrorEnum.NoError, tse.SetTime(Client, out _));
            Assert.Equal(TSEErrorEnum.NoError, tse.RunSelfTest(Client, out _));
            tse.LoginUser(EpsonTSE_UserEnum.Admin, Client, AdminPin, SecretKey, out _, out _, out _);
            Assert.InRange(tse.GetTimeUntilNextSelfTest(true).Value, 24 * 3600, 25 * 3600);
            Assert.Equal(TSEErrorEnum.NoError, tse.RegisterClient("Kasse2", out _));
            // A new client may start a transaction with empty data and no public key.
            Assert.Equal(TSEErrorEnum.NoError, tse.StartTransaction("Kasse2", "", "Kassenbeleg-V1", null).Result);
        }

        [Fact]
        public void Printer_HostAuthenticationAndSecretKey()
        {
            ITSE_Epson tse = Open(true);
            // The secret key can change while the host is authenticated. Admin calls still work
            // after deauthenticating and authenticating again.
            Assert.True(tse.AuthenticateHost(out _));
            Assert.True(tse.RegisterSecretKey("Geheim02", out _));
            Assert.True(tse.DeauthenticateHost(out _));
            Assert.True(tse.AuthenticateHost(out _));
            Assert.Equal(TSEErrorEnum.NoError, tse.RegisterClient("Kasse3", out _));
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void Transaction_SignedCountedAndListed(bool printer)
        {
            ITSE_Epson tse = OpenForTransactions(printer);
            Assert.Equal(TSEErrorEnum.NoError, tse.GetOpenTransactions(out List<long> open, out _));
            Assert.Empty(open);
            long before = tse.GetCreatedSignaturesCount(true).Value;
            TSEData data = tse.GetTSEData();
            StartTransactionResult_Epson started = tse.StartTransaction(Client, "Beleg^10.00_0.00_0.00_0.00_0.00^10.00:Bar", "Kassenbeleg-V1", data.PublicKeyB64);
            Assert.Equal(TSEErrorEnum.NoError, started.Result);
            Assert.Equal(before + 1, started.SignatureCounter);
            // The key passed to the start comes back unchanged.
            Assert.Equal(data.PublicKeyB64, started.PublicKeyB64);
            tse.GetOpenTransactions(out open, out _);
            Assert.Equal(new[] { started.TransactionNumber }, open);

            FinishTransactionResult_Epson finished = tse.FinishTransaction(Client, started.TransactionNumber, "Beleg^10.00_0.00_0.00_0.00_0.00^10.00:Bar", TSETransactionProcessTypeEnum.Kassenbeleg, new StartedTSETransaction(), data.SignatureAlgorithmString);
            Assert.Equal(TSEErrorEnum.NoError, finished.Result);
            Assert.Equal(before + 2, finished.SignatureCounter);
            // Start and finish each count one signature.
            Assert.Equal(before + 2, tse.GetCreatedSignaturesCount(true));
            tse.GetOpenTransactions(out open, out _);
            Assert.Empty(open);

            byte[] publicKey = Convert.FromBase64String(data.PublicKeyB64);
            using var key = ECDsa.Create(new ECParameters { Curve = ECCurve.NamedCurves.nistP256, Q = new ECPoint { X = publicKey[1..33], Y = publicKey[33..] } });
            // The export from one minute back to one minute ahead must hold exactly one log file
            // ending with the finish signature. The bytes before its last 64 are the signed part.
            byte[] message = TseBribelixTests.ReadTar(tse.GetExportData(DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1), Client).ExportData).Values.Single(m => m.Skip(m.Length - 64).SequenceEqual(finished.SignatureValue));
            Assert.True(key.VerifyData(message[..^64], finished.SignatureValue, HashAlgorithmName.SHA256));
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void Export_TimeRange(bool printer)
        {
            ITSE_Epson tse = OpenForTransactions(printer);
            StartTransactionResult_Epson started = tse.StartTransaction(Client, "", "Kassenbeleg-V1", null);
            // Finish also accepts a null started transaction and a null algorithm.
            tse.FinishTransaction(Client, started.TransactionNumber, "", TSETransactionProcessTypeEnum.Kassenbeleg, null, null);

            EpsonTSE_ExportResult export = tse.GetExportData(DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddMinutes(1), Client);
            Assert.True(export.Success);
            Assert.Contains(TseBribelixTests.ReadTar(export.ExportData).Keys, n => n.Contains("_Log-Tra_No-" + started.TransactionNumber + "_Finish_Client-" + Client));
            // Only .log files are checked in the window one to two hours back.
            Assert.DoesNotContain(TseBribelixTests.ReadTar(tse.GetExportData(DateTime.UtcNow.AddHours(-2), DateTime.UtcNow.AddHours(-1), Client).ExportData).Keys, n => n.EndsWith(".log"));
        }

        [Theory]
        [MemberData(nameof(Modes))]
        public void TSEData_CountersAndFactoryReset(bool printer)
        {
            ITSE_Epson tse = Open(printer);
            TSEData data = tse.GetTSEData();
            Assert.Equal(TSESettings.TSESignatureAlgorithmEnum.EcdsaPlainSHA256, data.SignatureAlgorithm);
            Assert.Equal("unixTime", data.LogTimeFormat);
            Assert.Equal(32, Convert.FromBase64String(data.SerialB64).Length);
            Assert.Equal(Convert.FromBase64String(data.PublicKeyB64), System.Security.Cryptography.X509Certificates.X509CertificateLoader.LoadCertificate(Convert.FromBase64String(data.CertificateB64)).PublicKey.EncodedKeyValue.RawData);
            Assert.Equal(20000000, tse.GetMaxSignaturesCount(true));
            // Only > 0 is checked, since no transaction ran and the count comes from opening and
            // setup alone.
            Assert.True(tse.GetCreatedSignaturesCount(true) > 0);
            Assert.Equal("emulated", tse.GetFormFactor());

            Assert.True(tse.FactoryReset());
            Assert.False(tse.IsInitialized());
            // A reset keeps the serial.
            Assert.Equal(data.SerialB64, tse.GetSerialNumber(true));
        }

        /// <summary>"No export in progress" is told and converted as such (not as unfinished transactions); "not found" is spelt right.</summary>
        [Fact]
        public void ExportNoneInProgress_OwnErrorAndText()
        {
            // The type and its members are reached by name through reflection. Renaming
            // ObjMng_TSE_Epson, Instance, ConvertError or GetErrorDescription breaks this test
            // only at run time.
            Type type = typeof(GalbeVan.Droid.InterfaceImplementations.TSE_Epson_Android).Assembly.GetType("GalbeVan.Droid.InterfaceImplementations.ObjMng_TSE_Epson");
            object instance = type.GetProperty("Instance", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            var error = Com.Epson.Epsontse.TSEError.TseErrorExportNoneInProgress;
            // ConvertError is an instance method, and GetErrorDescription is static.
            Assert.Equal(TSEErrorEnum.ExportNoneInProgress, type.GetMethod("ConvertError", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(instance, new object[] { error }));
            MethodInfo describe = type.GetMethod("GetErrorDescription", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.Equal("TSE Error Export None In Progress", describe.Invoke(null, new object[] { error }));
            Assert.Equal("TSE Error Cmd Not Found", describe.Invoke(null, new object[] { Com.Epson.Epsontse.TSEError.TseErrorCmdNotFound }));
        }
    }
}
