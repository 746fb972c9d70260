// The launcher: plays Android's part in starting the app. Like Android it creates MainApplication and
// MainActivity and runs their lifecycle; it answers the picker with the folder or file given to it,
// types the keys given to it, presses Back, answers permission requests, has the SumUp app installed,
// and prints what the app shows.
// The app's local folder is ~/.local/share/galbevan/Documents.
using System;
using System.IO;
using Android.App;
using GalbeVan.Droid;

namespace Launcher
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string keys = null;
            bool back = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--folder": Host.PickerFolder = args[++i]; break;
                    case "--file": Host.PickerFile = args[++i]; break;
                    case "--keys": keys = args[++i].Replace("\\n", "\n"); break;
                    case "--back": back = true; break;
                    case "--deny": Host.PermissionAnswer = permission => false; break;
                    default:
                        Console.Error.WriteLine("usage: Launcher [--folder DIR] [--file FILE] [--keys TEXT] [--back] [--deny]");
                        return 2;
                }
            }
            // Like Android's private app storage, the app's local folder always exists: the "Documents"
            // folder under the launcher's data folder, which .NET reports as the personal folder.
            var home = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "galbevan");
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            SumUpMerchantApp.Install();
            var activity = Host.Start<MainApplication, MainActivity>();
            Host.Show("started: " + activity.GetType().Name + ", orientation " + activity.RequestedOrientation + ", density " + GalbeVan.App.ScreenDensity);
            GalbeVan.Waiterkey.WaiterkeyInputHandler.Instance.WaiterkeyReceived += (s, code) => Host.Show("waiter key: " + code);
            if (keys != null)
                Host.Type(keys);
            if (back)
            {
                Host.PressBack();
                Host.Show(activity.IsFinishing ? "back: activity finished" : "back: blocked");
            }
            Host.Stop(activity);
            Host.Terminate();
            Host.Show("stopped");
            return 0;
        }
    }
}
