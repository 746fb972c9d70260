using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;

namespace GalbeVan.Tests
{
    /// <summary>Starts the stand-in host once: a fresh HOME with a Documents folder (the app's local folder) and Forms.Init.</summary>
    public static class TestHost
    {
        static TestHost()
        {
            var home = Path.Combine(Path.GetTempPath(), "galbevan-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(home, "Documents"));
            Environment.SetEnvironmentVariable("HOME", home);
            Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);
        }

        /// <summary>The app's local folder.</summary>
        public static string LocalFolder => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>The text of the next alert that the app shows from now on (null after 10 s).</summary>
        public static async Task<string> NextAlert()
        {
            int seen;
            lock (Host.Shown)
                seen = Host.Shown.Count;
            string alert = null;
            await WaitFor(() =>
            {
                lock (Host.Shown)
                {
                    for (; seen < Host.Shown.Count && alert == null; seen++)
                        if (Host.Shown[seen].StartsWith("alert: "))
                            alert = Host.Shown[seen].Substring("alert: ".Length);
                }
                return alert != null;
            });
            return alert;
        }

        /// <summary>Waits up to 10 s for the condition.</summary>
        public static async Task WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 400 && !condition(); i++)
                await Task.Delay(25);
        }

        /// <summary>A new empty folder under the temp folder.</summary>
        public static string NewFolder()
        {
            var path = Path.Combine(LocalFolder, "..", "tmp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return Path.GetFullPath(path);
        }
    }
}
