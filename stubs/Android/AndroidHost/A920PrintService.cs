// Stand-in for the direct print service of the A920 payment terminal: a bound service that takes
// print messages (code 1, the document bytes under "pdfData") and keeps what it received.
using System.Collections.Generic;
using Android.OS;

namespace Android.App
{
    public class A920PrintService : Handler
    {
        public const string Component = "de.ccv.payment.printservice/de.ccv.payment.printservice.DirectPrintService";

        /// <summary>The documents received, oldest first.</summary>
        public static List<byte[]> Received { get; } = new List<byte[]>();

        /// <summary>Puts the service on this machine, so that the app can bind to it.</summary>
        public static void Install()
        {
            Host.RegisterBoundService(Component, new Messenger(new A920PrintService()).Binder);
        }

        public override void HandleMessage(Message msg)
        {
            if (msg.What != 1)
                return;
            byte[] document = msg.Data.GetByteArray("pdfData");
            lock (Received)
                Received.Add(document);
            Host.Show("A920 print: " + (document?.Length ?? 0) + " bytes");
        }
    }
}
