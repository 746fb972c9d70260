using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using GalbeVan.Classes;
using GalbeVan.DataStore;
using GalbeVan.Droid;
using Plugin.CurrentActivity;

namespace GalbeVan.Tests
{
    /// <summary>The app's databases in the local folder, and the host's picker seen from MainActivity.</summary>
    public static class BackupTestHelpers
    {
        public static string Local(string name) => Path.Combine(TestHost.LocalFolder, name);

        /// <summary>The app's databases, opened by the app's start, with MainActivity in front.</summary>
        public static LocalDataStore OpenStore()
        {
            _ = TestHost.LocalFolder;
            if (CurrentDataStore.DataStore == null || !(CrossCurrentActivity.Current.Activity is MainActivity))
                Host.Start<MainApplication, MainActivity>();
            _ = LocalSettingsDataStore.Instance;
            return CurrentDataStore.DataStore;
        }

        public static void Reopen()
        {
            CurrentDataStore.DataStore.CloseDatabases();
            CurrentDataStore.DataStore = null;
            OpenStore();
        }

        public static string[] ArticleNames(SQLite.SQLiteConnection db) => db.Table<ArticleData>().Select(a => a.Name).ToArray();

        public static void DeleteStagedFiles()
        {
            foreach (var file in Directory.GetFiles(TestHost.LocalFolder, "*_RESTORE"))
                File.Delete(file);
        }

        /// <summary>
        /// Plays the host's picker for the next StartActivityForResult and MainActivity's receipt of
        /// its answer: gives the request code and the picked URI (null on cancel).
        /// </summary>
        public static Task<(int Code, Android.Net.Uri Uri)> ExpectPicker()
        {
            var picked = new TaskCompletionSource<(int, Android.Net.Uri)>();
            Host.ActivityResultProvider = (intent, code) =>
            {
                Host.ActivityResultProvider = null;
                var answer = Host.Pick(intent);
                picked.TrySetResult((code, answer.Result == Result.Ok ? answer.Data.Data : null));
                return answer;
            };
            return picked.Task;
        }
    }
}
