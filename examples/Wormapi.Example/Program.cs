using System;
using System.IO;
using System.Text;
using Com.Solletro.Wormapi;

namespace Wormapi.Example
{
    /// <summary>
    /// Opens the TSE on a card (a folder given as argument, else a new one), sets it up, signs one
    /// transaction and prints the result.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Without an argument a new temporary folder is used. That store is not yet
            // initialized, so the run always goes through Tse_setup.
            string mountPoint = args.Length > 0 ? args[0] : Directory.CreateTempSubdirectory("tse-card-").FullName;
            // The PUK, admin PIN and time-admin PIN are fixed example values. All three go into
            // Tse_setup, and the time-admin PIN is used again to log in.
            byte[] puk = Encoding.ASCII.GetBytes("123456");
            byte[] adminPin = Encoding.ASCII.GetBytes("12345");
            byte[] timeAdminPin = Encoding.ASCII.GetBytes("54321");

            using WormStore store = WormStoreAndroidCompat.CreateWormStore(Android.App.Application.Context, new Java.IO.File(mountPoint));
            // Setup runs only on a store that is not yet initialized. An existing card keeps its
            // own credentials, and the PINs above must match them.
            if (store.Info().InitializationState() != WormInitializationState.WormInitInitialized)
            {
                store.Tse_setup(Encoding.ASCII.GetBytes("GalbeVanTSESeed1"), puk, adminPin, timeAdminPin, "Kasse1");
            }

            // The login as time admin has to come before Tse_updateTime, and the time is set
            // before the transaction starts.
            store.User_login(WormUserId.WormUserTimeAdmin, timeAdminPin);
            store.Tse_updateTime(DateTimeOffset.UtcNow.ToUnixTimeSeconds());

            // The same process data and process type "Kassenbeleg-V1" are passed to both start and
            // finish.
            byte[] processData = Encoding.UTF8.GetBytes("Beleg^10.00_0.00_0.00_0.00_0.00^10.00:Bar");
            WormTransactionResponse start = store.Transaction_start("Kasse1", processData, "Kassenbeleg-V1");
            // Finish takes the transaction number returned by start, so it closes that same
            // transaction.
            WormTransactionResponse finish = store.Transaction_finish("Kasse1", start.TransactionNumber(), processData, "Kassenbeleg-V1");

            Console.WriteLine("TSE:                " + mountPoint);
            Console.WriteLine("Seriennummer:       " + Convert.ToBase64String(finish.SerialNumber()));
            Console.WriteLine("Algorithmus:        " + WormStore.SignatureAlgorithm());
            Console.WriteLine("Öffentlicher Key:   " + Convert.ToBase64String(store.Info().TsePublicKey()));
            Console.WriteLine("Transaktion:        " + start.TransactionNumber());
            // LogTime is in Unix seconds and is printed as ISO 8601 UTC ("o"). Start and finish
            // each report their own signature counter.
            Console.WriteLine("Start:              " + DateTimeOffset.FromUnixTimeSeconds(start.LogTime()).UtcDateTime.ToString("o") + ", Signaturzähler " + start.SignatureCounter());
            Console.WriteLine("Ende:               " + DateTimeOffset.FromUnixTimeSeconds(finish.LogTime()).UtcDateTime.ToString("o") + ", Signaturzähler " + finish.SignatureCounter());
            Console.WriteLine("Signatur:           " + Convert.ToBase64String(finish.Signature()));
            store.Close();
        }
    }
}
