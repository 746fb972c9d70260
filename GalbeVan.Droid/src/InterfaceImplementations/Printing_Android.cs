/*
 * Sends print jobs from shared code to five kinds of Android output. Raw ESC/POS bytes go over a
 * TCP socket, a Bluetooth RFCOMM socket, or to a USB device's bulk OUT endpoints. HTML is rendered
 * in a WebView and handed to the system print manager. Byte data is passed to an external payment
 * print service through a bound Android service and a Messenger. The Bluetooth and USB paths share
 * one static semaphore, so only one of them writes at a time. They log failures and return false
 * instead of throwing. HTML printing and the external service call both finish after their methods
 * have returned.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Hardware.Usb;
using Android.OS;
using Android.Print;
using Android.Runtime;
using Android.Webkit;
using Plugin.CurrentActivity;
using GalbeVan.Printing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

using UsbManager = Android.Hardware.Usb.UsbManager;
using ProtocolType = System.Net.Sockets.ProtocolType;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.Printing_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    ///<summary>
    /// Interface "IPrinting" with functions for ESC/POS Printing
    /// </summary>
    public class
    Printing_Android
    : GalbeVan.Interfaces.IPrinting
    {

        #region --- Private data members ---
        /// <summary>
        /// Service UUID passed to the RFCOMM socket creation in GetBTSocket.
        /// </summary>
        private static readonly string
        s_UUID = "00001101-0000-1000-8000-00805f9b34fb";     // UUID for BT-Printing

        /// <summary>
        /// Suffix added to the package name to build the broadcast action for USB permission
        /// replies. UsbReceiver rebuilds the same string, so sender and receiver agree.
        /// </summary>
        private static string
        m_ACTION_USB_PERMISSION = "USB_PERMISSION";
        /// <summary>
        /// Initial and maximum count of 1 makes Bluetooth and USB prints wait for each other; TCP
        /// printing does not take it.
        /// </summary>
        private static readonly SemaphoreSlim
        s_PrintingSemaphore = new SemaphoreSlim(1, 1);
        #endregion --- Private data members ---

        #region --- ESCPOS Printing ---

        #region ---Print on ESC/POS Printer (TCP)---

        /// <summary>
        /// Synchronous TCP send. Returns true once every byte has been handed to the socket.
        /// Returns false on null or empty input and on any exception, including a failed connect.
        /// </summary>
        public bool
        PrintOnESCPOSPrinter(
            string          ip,
            int             port,
            List<byte>      bytesToPrint,
            bool            isOpenCashDrawerCommand)
        {
            if ((bytesToPrint == null) || (bytesToPrint.Count == 0)) { return false; }

            try
            {
                // A new connection is opened for each job and released when the using block ends.
                using (Socket socket = new Socket(SocketType.Stream, ProtocolType.IP))
                {
                    // A send that cannot complete within 1500 ms throws and is reported as a
                    // failure.
                    socket.SendTimeout = 1500;
                    socket.Connect(ip, port);

                    // Print jobs must end with a line feed. When it is missing, one is appended to
                    // the caller's list, so the list is changed in place. Cash drawer commands are
                    // sent unchanged.
                    if ((isOpenCashDrawerCommand == false) &&
                        (bytesToPrint[(bytesToPrint.Count - 1)] != ESCPOSPrinter.Command_LineFeed))
                    {
                        bytesToPrint.Add(ESCPOSPrinter.Command_LineFeed);
                    }

                    byte[] byteData = bytesToPrint.ToArray();
                    int maxSendLength = (4 * 1024); // 4KB
                    int offset = 0;

                    while (offset < byteData.Length)
                    {
                        // Sends at most 4096 bytes per call and advances by the count the socket
                        // actually accepted, so a partial send is resumed. For 10000 bytes: 4096,
                        // 4096, then 1808.
                        int sendLength = Math.Min(maxSendLength, (byteData.Length - offset));
                        offset += socket.Send(byteData, offset, sendLength, SocketFlags.None);
                    }
                    socket.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("Error printing ESCPOS Android: " + ex.Message);
                return false;
            }
        }
        #endregion ---Print on ESC/POS Printer (TCP)---

        #region --- Print on ESC/POS Printer (Bluetooth) ---

        /// <summary>
        /// An empty address returns false before the semaphore is taken. Every later exit,
        /// including the early returns inside try, releases the semaphore in the finally block.
        /// </summary>
        public async Task<bool>
        PrintOnESCPOSPrinterBluetooth(
            string          address,
            List<byte>      bytesToPrint,
            bool            isOpenCashdrawerCommand)
        {
            if (string.IsNullOrEmpty(address))
            {
                return false;
            }

            // Queues this job behind any Bluetooth or USB job already running.
            await s_PrintingSemaphore.WaitAsync();

            // Stage records how far the job got and is written into the error log, so "4:" means
            // the failure happened while writing.
            int stage = 0;
            try
            {
                // A device without Bluetooth hardware has no default adapter; a disabled adapter
                // also fails the print.
                if (BluetoothAdapter.DefaultAdapter == null)
                {
                    return false;
                }
                if (!(BluetoothAdapter.DefaultAdapter.IsEnabled))
                {
                    return false;
                }

                stage = 1;

                BluetoothDevice btDevice = BluetoothAdapter.DefaultAdapter.GetRemoteDevice(address);
                if (btDevice == null)
                {
                    return false;
                }

                stage = 2;

                // If GetBTSocket could not connect, the write below throws and the job is logged
                // as failed.
                using (BluetoothSocket btSocket = GetBTSocket(btDevice))
                {
                    stage = 3;
                    // A null byte list throws here and is logged with stage 3.
                    byte[] byteData = bytesToPrint.ToArray();

                    stage = 4;

                    Logwriter.WriteLog("Writing ESCPOS Android Bluetooth bytes: " + byteData.Length);

                    // Data is written in 1024-byte slices with a flush after each. For 2500 bytes:
                    // 1024, 1024, then 452.
                    int chunkSize = 1024;
                    int written = 0;

                    while (written < byteData.Length)
                    {
                        int toSend = Math.Min(chunkSize, byteData.Length - written);
                        btSocket.OutputStream.Write(byteData, written, toSend);
                        btSocket.OutputStream.Flush();
                        written += toSend;
                    }

                    stage = 5;

                    // The streams are closed before the socket itself.
                    if (btSocket.InputStream != null)
                    {
                        btSocket.InputStream.Close();
                    }

                    stage = 6;

                    if (btSocket.OutputStream != null)
                    {
                        btSocket.OutputStream.Close();
                    }
                    btSocket.Close();

                    stage = 7;

                    return true;
                }
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("Error printing ESCPOS Android Bluetooth: " + stage + ":" + ex.Message);
                return false;
            }
            finally
            {
                s_PrintingSemaphore.Release();
            }
        }
        #endregion --- Print on ESC/POS Printer (Bluetooth) ---

        #region --- Print on ESC/POS Printer (USB) ---

        /// <summary>
        /// Finds the USB device by its device name, asks for permission if needed, and bulk-writes
        /// the bytes. Without permission the job fails, and the user must try again after granting
        /// it.
        /// </summary>
        public async Task<bool>
        PrintOnESCPOSPrinterUSB(
            string      usbDeviceID,
            List<byte>  bytesToPrint,
            bool        isOpenCashdrawerCommand)
        {
            if (string.IsNullOrEmpty(usbDeviceID))
            {
                return false;
            }

            await s_PrintingSemaphore.WaitAsync();

            int stage = 0;
            UsbReceiver receiver = null;
            UsbDeviceConnection usbConnection = null;

            try
            {
                // The manager's device list is searched for an exact DeviceName match; the first
                // match wins.
                UsbManager usbManager =
                    (UsbManager)
                    CrossCurrentActivity.Current
                        .Activity.GetSystemService(Context.UsbService);

                UsbDevice usbDevice = null;
                foreach (KeyValuePair<string, UsbDevice> pair in usbManager.DeviceList)
                {
                    if ((pair.Value != null) &&
                        (pair.Value.DeviceName == usbDeviceID))
                    {
                        usbDevice = pair.Value;
                        break;
                    }
                }

                if (usbDevice == null)
                {
                    return false;
                }

                // The receiver is registered for this call and unregistered when it ends.
                receiver = new UsbReceiver(); //receiver for the usb interface

                // The package name prefix keeps this action distinct from broadcast actions of
                // other apps.
                string USB_PERMISSION_ACTION =
                    CrossCurrentActivity.Current
                        .Activity.BaseContext.PackageName + "." + m_ACTION_USB_PERMISSION;

                // Android reports the permission result as a broadcast of this intent. The filter
                // below listens for it together with attach and detach events.
                PendingIntent pendingIntent =
                    PendingIntent.GetBroadcast(
                        CrossCurrentActivity.Current
                            .Activity.BaseContext,
                        0,
                        new Intent(USB_PERMISSION_ACTION),
                        0);

                // register for usb permission
                IntentFilter filter = new IntentFilter(USB_PERMISSION_ACTION);
                filter.AddAction(UsbManager.ActionUsbDeviceAttached);
                filter.AddAction(UsbManager.ActionUsbDeviceDetached);

                CrossCurrentActivity.Current
                    .Activity.BaseContext.RegisterReceiver(receiver, filter);

                // RequestPermission shows a system dialog but does not wait for the answer. The
                // throw ends this job so the caller gets false; a later call proceeds once
                // permission has been granted.
                if (!usbManager.HasPermission(usbDevice))
                {
                    try
                    {
                        usbManager.RequestPermission(usbDevice, pendingIntent);
                        Logwriter.WriteLog("USB Device no pemission");
                        throw new Exception("Please try again");
                    }
                    catch (Exception ex2)
                    {
                        // The exception is rethrown with the same message and reaches the outer
                        // catch, which logs it.
                        throw new Exception(ex2.Message);
                    }
                }

                usbConnection = usbManager.OpenDevice(usbDevice);

                // A device with no interfaces fails the job; the finally block still closes the
                // connection.
                if (usbDevice.InterfaceCount <= 0)
                {
                    return false;
                }

                // Only the first interface is used, and the whole buffer is sent to every one of
                // its OUT endpoints with a 5 s timeout each; a failed transfer fails the print.
                using (UsbInterface usbInterface = usbDevice.GetInterface(0))
                {
                    // Passing true for force lets Android detach a kernel driver bound to the
                    // interface, so the bulk transfers can reach it.
                    usbConnection.ClaimInterface(usbInterface, true);

                    byte[] data = bytesToPrint.ToArray();

                    for (int i = 0; i < usbInterface.EndpointCount; i++)
                    {
                        using (UsbEndpoint endpoint = usbInterface.GetEndpoint(i))
                        {
                            // BulkTransfer returns the byte count, or a negative value on failure;
                            // IN endpoints are skipped.
                            if (endpoint.Direction == UsbAddressing.Out && usbConnection.BulkTransfer(endpoint, data, data.Length, 5000) < 0)
                                return false;
                        }
                    }

                    usbConnection.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                Logwriter.WriteLog("Error printing ESCPOS Android USB: " + stage + ":" + ex.Message);
                return false;
            }
            finally
            {
                // Closing the connection also releases the claimed interface.
                usbConnection?.Close();
                if (receiver != null)
                    CrossCurrentActivity.Current.Activity.BaseContext.UnregisterReceiver(receiver);
                s_PrintingSemaphore.Release();
            }
        }
        #endregion  --- Print on ESC/POS Printer (USB) ---

        #region -- GetBTSocket --
        /// <summary>
        /// First tries the service-record RFCOMM socket. If its connect fails, it calls the
        /// device's createRfcommSocket(int) method through JNI with channel 1. Errors in the
        /// fallback are swallowed, so the returned socket may be unconnected.
        /// </summary>
        private BluetoothSocket GetBTSocket(BluetoothDevice device)
        {
            if (device == null)
            {
                return null;
            }

            BluetoothSocket socket = null;

            try
            {
                // If creation throws, socket stays null and the Connect below throws, which leads
                // into the fallback.
                socket = device.CreateRfcommSocketToServiceRecord(Java.Util.UUID.FromString(s_UUID));
            }
            catch { }

            try
            {
                socket.Connect();
            }
            catch
            {
                // The failed socket is closed and disposed before a new one is created.
                if (socket != null)
                {
                    socket.Close();
                    socket.Dispose();
                }

                try
                {
                    const string methodName = "createRfcommSocket";
                    const string methodSignature = "(I)Landroid/bluetooth/BluetoothSocket;";

                    // The JNI signature takes one int and returns a BluetoothSocket; the argument
                    // passed below is 1.
                    IntPtr methodId = JNIEnv.GetMethodID(device.Class.Handle, methodName, methodSignature);

                    // TransferLocalRef hands the returned local JNI reference over to the managed
                    // wrapper.
                    socket =
                        Java.Lang.Object.GetObject<BluetoothSocket>(
                            JNIEnv
                            .CallObjectMethod(
                                device.Handle,
                                methodId,
                                new JValue(1)),
                            JniHandleOwnership.TransferLocalRef);
                    socket.Connect();
                }
                catch { }
            }
            return socket;
        }
        #endregion -- GetBTSocket --

        #endregion --- ESCPOS Printing ---

        #region --- System Printing ---
        /// <summary>
        /// Builds one or more HTML pages from the print data with the given margins and queues each
        /// one for system printing. A null or empty result stops the loop, so pages after it are
        /// not printed. The task completes once the jobs are queued, not when they print.
        /// </summary>
        public async Task
        PrintOnSystemPrinter(
            PrintData   data,
            int         leftMargin,
            int         topMargin,
            int         rightMargin)
        {
            if (data == null)
            {
                return;
            }

            List<PrintHTMLCreation.PrintHTMLCreationResult> htmlResults =
                await PrintHTMLCreation.CreatePrintHTML(
                    data,
                    leftMargin,
                    topMargin,
                    rightMargin);

            foreach (PrintHTMLCreation.PrintHTMLCreationResult result in htmlResults)
            {
                if ((result == null) || (string.IsNullOrEmpty(result.HTML)))
                {
                    return;
                }

                PrintHTML(result);
            }
        }

        /// <summary>
        /// Posts the print to the main thread, where Android requires WebViews to be created, and
        /// reports true without waiting for the outcome.
        /// </summary>
        private bool PrintHTML(PrintHTMLCreation.PrintHTMLCreationResult html)
        {
            PrintRequest printRequest = new PrintRequest(html);

            Xamarin.Forms.Device.BeginInvokeOnMainThread(printRequest.Print);
            return true;
        }
        #endregion --- System Printing ---

        #region --- UsbReceiver ---
        /// <summary>
        /// Registered only while one USB print runs. It rebuilds the package-scoped action to pick
        /// the permission reply out of the attach and detach events.
        /// </summary>
        private class UsbReceiver : BroadcastReceiver
        {
            public override void OnReceive(
                Context context,
                Intent  intent)
            {
                string USB_PERMISSION_ACTION =
                    CrossCurrentActivity.Current
                        .Activity.BaseContext.PackageName + "." + m_ACTION_USB_PERMISSION;

                string action = intent.Action;
                if (USB_PERMISSION_ACTION.Equals(action))
                {
                    lock (this) //synchronized
                    {
                        UsbDevice usbDevice =
                            (UsbDevice)intent.GetParcelableExtra(UsbManager.ExtraDevice);

                        if (intent.GetBooleanExtra(UsbManager.ExtraPermissionGranted, false))
                        {
                        }
                    }
                }
            }
        }
        #endregion --- UsbReceiver ---

        #region=================== PrintRequest Klasse =======================
        /// <summary>
        /// Holds one rendered HTML page and prints it through a WebView; Print must run on the main
        /// thread.
        /// </summary>
        protected class
        PrintRequest
        {
            private PrintHTMLCreation.PrintHTMLCreationResult
            HTML { get; set; }

            public PrintRequest(PrintHTMLCreation.PrintHTMLCreationResult htmlToPrint)
            {
                HTML = htmlToPrint;
            }

            /// <summary>
            /// The page is printed once the web view has loaded it. A failure is logged, and
            /// nothing is printed.
            /// </summary>
            public void Print()
            {
                try
                {
                    Activity activity = CrossCurrentActivity.Current.Activity;
                    WebView webView = new WebView(activity);
                    PrintManager printManager = (PrintManager)activity.GetSystemService(Android.Content.Context.PrintService);
                    webView.SetWebViewClient(new PrintWebViewClient(() => printManager.Print(HTML.DocumentName, webView.CreatePrintDocumentAdapter(HTML.DocumentName), null)));

                    // Starting the load is what later triggers OnPageFinished and therefore the
                    // print. DocumentName becomes the job name passed to the print manager.
                    webView.LoadDataWithBaseURL(null, HTML.HTML, "text/HTML", "UTF-8", null);
                }
                catch (Exception ex)
                {
                    Logwriter.WriteLog(ex.Message, "Printing_Android.PrintRequest.Print");
                }
            }
        }

        /// <summary>
        /// Runs the print once the web view has finished loading the page; before that, the print
        /// adapter would print a blank page.
        /// </summary>
        private class PrintWebViewClient : WebViewClient
        {
            /// <summary>
            /// Supplied by PrintRequest; it creates the print adapter from the loaded view and
            /// submits the job.
            /// </summary>
            private readonly Action m_PrintAction;

            public PrintWebViewClient(Action printAction)
            {
                m_PrintAction = printAction;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                m_PrintAction();
            }
        }
        #endregion =================== PrintRequest Klasse =======================

        #region ---A-920 Printing---
        /// <summary>
        /// Binds to the external print service with the data; the bytes are sent later, in
        /// OnServiceConnected. Returns false only for null or empty input. Otherwise it returns
        /// true as soon as the bind has been requested, even when binding did not succeed.
        /// </summary>
        public async Task<bool> PrintOnA920Printer(byte[] byteData)
        {
            if ((byteData == null) || (byteData.Length == 0))
            {
                return false;
            }

            Intent intent = new Intent();
            // Explicit component: the print service's package and the service class inside it.
            intent.SetComponent(new ComponentName("de.ccv.payment.printservice", "de.ccv.payment.printservice.DirectPrintService"));

            // Create the ServiceConnection
            CCVServiceConnection serviceConnection =
                new CCVServiceConnection(
                    CrossCurrentActivity.Current.Activity as MainActivity,
                    byteData);

            // Bind to the service
            bool res =
                Android.App.Application.Context.BindService(
                    intent,
                    serviceConnection,
                    Bind.AutoCreate);

            // A bind that did not succeed is undone, so the connection object is not left
            // registered.
            if (!res)
            {
                Android.App.Application.Context.UnbindService(serviceConnection);
            }

            return true;
        }
        #endregion ---A-920 Printing---
    }

    /// <summary>
    /// Holds the bytes until Android reports the service connection, then sends them in a single
    /// message.
    /// </summary>
    public class CCVServiceConnection : Java.Lang.Object, IServiceConnection
    {
        MainActivity activity;

        private byte[] mByteData;

        public CCVServiceConnection(MainActivity activity, byte[] byteData)
        {
            this.activity = activity;
            this.mByteData = byteData;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // We have successfully connected to the print service, so create
            // a new Messenger out of its IBinder
            Messenger messenger = new Messenger(service);

            // Create a message
            const int msgWhat = 1;
            const int msgArg1 = 0;
            const int msgArg2 = 0;

            // Message code 1 with both arguments 0. ReplyTo gives the service a handler to answer
            // to.
            Message msg = Message.Obtain(null, msgWhat, msgArg1, msgArg2);
            msg.ReplyTo = new Messenger(new PrintResponseHandler());

            // Create the message bundle
            Bundle bundle = new Bundle();

            try
            {
                // The data goes under the key "pdfData". Errors while putting or sending are
                // ignored, so a failed hand-off is not reported to anyone.
                bundle.PutByteArray("pdfData", this.mByteData);
            }
            catch (Exception)
            {
            }

            // Set the bundle data to the Message
            try
            {
                msg.Data = bundle;

                // Send the Message to the service
                messenger.Send(msg);
            }
            catch (Exception)
            {
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
        }

        /// <summary>
        /// This inner class handles response messages from the PrintService.
        /// </summary>
        internal class PrintResponseHandler : Handler
        {
        }
    }
}
