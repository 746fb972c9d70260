// The launcher's part of the stand-in host: the runtime permissions of the app, as the user granted or
// denied them (none is granted at first).
using System.Collections.Generic;

namespace Android.App
{
    public static partial class Host
    {
        private static readonly Dictionary<string, bool> s_PermissionAnswers = new Dictionary<string, bool>();

        public static bool IsPermissionGranted(string permission)
        {
            lock (s_PermissionAnswers)
                return s_PermissionAnswers.TryGetValue(permission, out bool granted) && granted;
        }

        public static bool WasPermissionDenied(string permission)
        {
            lock (s_PermissionAnswers)
                return s_PermissionAnswers.TryGetValue(permission, out bool granted) && !granted;
        }

        /// <summary>Asks the user (PermissionAnswer) and keeps the answer.</summary>
        private static bool AskPermission(string permission)
        {
            bool granted = PermissionAnswer(permission);
            lock (s_PermissionAnswers)
                s_PermissionAnswers[permission] = granted;
            Show("permission " + permission + (granted ? ": granted" : ": denied"));
            return granted;
        }

        /// <summary>Takes back all answers, as a fresh install.</summary>
        public static void ResetPermissions()
        {
            lock (s_PermissionAnswers)
                s_PermissionAnswers.Clear();
        }
    }
}
