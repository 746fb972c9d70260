// Stand-in for android.provider.Settings: the Android id is this machine's stable id (/etc/machine-id).
using System.IO;

namespace Android.Provider
{
    public class Settings : Java.Lang.Object
    {
        public class Secure : Java.Lang.Object
        {
            public const string AndroidId = "android_id";

            /// <summary>The setting's value; for AndroidId the machine id, null if this machine has none.</summary>
            public static string GetString(Android.Content.ContentResolver resolver, string name)
            {
                if (name != AndroidId)
                    return null;
                foreach (var path in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                {
                    if (File.Exists(path))
                        return File.ReadAllText(path).Trim();
                }
                return null;
            }
        }
    }
}
