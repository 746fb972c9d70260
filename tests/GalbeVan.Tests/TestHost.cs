using System;
using System.IO;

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

        /// <summary>A new empty folder under the temp folder.</summary>
        public static string NewFolder()
        {
            var path = Path.Combine(LocalFolder, "..", "tmp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return Path.GetFullPath(path);
        }
    }
}
