// The launcher's part of the stand-in host: it answers StartActivityForResult like the system picker
// or another app would, keeps the system services, and prints what the app shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Android.App
{
    public static partial class Host
    {
        /// <summary>The folder that the picker hands back for OPEN_DOCUMENT_TREE and CREATE_DOCUMENT; null = the user cancels.</summary>
        public static string PickerFolder { get; set; }

        /// <summary>The file that the picker hands back for GET_CONTENT; null = the user cancels.</summary>
        public static string PickerFile { get; set; }

        /// <summary>Answers an intent started for a result; null = use the picker above. Set by tests or the launcher.</summary>
        public static Func<Intent, int, (Result Result, Intent Data)?> ActivityResultProvider { get; set; }

        /// <summary>Intents that the app started, newest last.</summary>
        public static List<Intent> StartedIntents { get; } = new List<Intent>();

        /// <summary>Everything the app showed to the user (alerts, toasts, opened addresses), newest last.</summary>
        public static List<string> Shown { get; } = new List<string>();

        /// <summary>Answers a yes/no question that the app asks; by default the user says yes.</summary>
        public static Func<string, bool> ConfirmAnswer { get; set; } = message => true;

        public static bool Confirm(string message) => ConfirmAnswer(message);

        /// <summary>The screen the app runs on (a tablet-sized window); set it to play another device.</summary>
        public static Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { WidthPixels = 1280, Density = 1f };

        /// <summary>The installed package: the app's assembly.</summary>
        internal static Assembly PackageAssembly => AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == "GalbeVan.Droid") ?? Assembly.GetEntryAssembly();

        private static readonly Dictionary<string, Java.Lang.Object> s_Services = new Dictionary<string, Java.Lang.Object>()
        {
            { Context.PrintService, new Android.Print.PrintManager() },
            { Context.UsbService, new Android.Hardware.Usb.UsbManager() },
            { Context.DisplayService, new Android.Hardware.Display.DisplayManager() }
        };

        /// <summary>Prints a line of what the app shows and keeps it for tests.</summary>
        public static void Show(string text)
        {
            lock (Shown)
                Shown.Add(text);
            Console.WriteLine(text);
        }

        internal static Java.Lang.Object GetSystemService(string name) => s_Services.TryGetValue(name, out var s) ? s : null;

        /// <summary>Answers after the caller has returned, as Android does.</summary>
        internal static void StartActivityForResult(Activity activity, Intent intent, int requestCode)
        {
            StartedIntents.Add(intent);
            Task.Run(async () =>
            {
                await Task.Delay(50);
                var answer = ActivityResultProvider?.Invoke(intent, requestCode) ?? AppFor(intent)?.Invoke(intent) ?? Pick(intent);
                activity.DispatchActivityResult(requestCode, answer.Result, answer.Data);
            });
        }

        /// <summary>The system picker: a folder, a newly created document in it, or an existing file.</summary>
        public static (Result Result, Intent Data) Pick(Intent intent)
        {
            if (intent.Action == Intent.ActionChooser && intent.Extras[Intent.ExtraIntent] is Intent inner)
                intent = inner;
            switch (intent.Action)
            {
                case Intent.ActionOpenDocumentTree:
                    if (PickerFolder == null)
                        return (Result.Canceled, null);
                    return (Result.Ok, new Intent { Data = Android.Net.Uri.FromFile(new Java.IO.File(PickerFolder)) });
                case Intent.ActionCreateDocument:
                    if (PickerFolder == null)
                        return (Result.Canceled, null);
                    var path = Path.Combine(PickerFolder, intent.GetStringExtra(Intent.ExtraTitle) ?? "document");
                    File.WriteAllBytes(path, new byte[0]);
                    return (Result.Ok, new Intent { Data = Android.Net.Uri.FromFile(new Java.IO.File(path)) });
                case Intent.ActionGetContent:
                    if (PickerFile == null)
                        return (Result.Canceled, null);
                    return (Result.Ok, new Intent { Data = Android.Net.Uri.FromFile(new Java.IO.File(PickerFile)) });
                default:
                    return (Result.Canceled, null);
            }
        }

        /// <summary>Where the system print service writes each job's document.</summary>
        public static string PrintFolder { get; set; } = Path.Combine(Path.GetTempPath(), "galbevan-print");

        /// <summary>The services of other apps that the app can bind to, by "package/class".</summary>
        private static readonly Dictionary<string, Android.OS.IBinder> s_BoundServices = new Dictionary<string, Android.OS.IBinder>();

        public static void RegisterBoundService(string component, Android.OS.IBinder binder) => s_BoundServices[component] = binder;

        internal static bool BindService(ComponentName component, IServiceConnection conn)
        {
            if (component == null || s_BoundServices.TryGetValue(component.FlattenToString(), out var binder) == false)
                return false;
            Task.Run(() => conn.OnServiceConnected(component, binder));
            return true;
        }

        /// <summary>Broadcast receivers that the app registered, with their actions.</summary>
        public static List<(BroadcastReceiver Receiver, List<string> Actions)> Receivers { get; } = new List<(BroadcastReceiver, List<string>)>();

        internal static void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (Receivers)
                Receivers.Add((receiver, filter.Actions));
        }

        internal static void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (Receivers)
                Receivers.RemoveAll(r => r.Receiver == receiver);
        }
    }
}
