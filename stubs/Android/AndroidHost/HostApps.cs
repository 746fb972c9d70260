// The launcher's part of the stand-in host: other apps installed beside the app, each answering the
// intents whose data has its URI scheme.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public static partial class Host
    {
        private static readonly Dictionary<string, Func<Intent, (Result Result, Intent Data)>> s_Apps = new Dictionary<string, Func<Intent, (Result Result, Intent Data)>>();

        /// <summary>Installs an app that answers intents for the URI scheme.</summary>
        public static void InstallApp(string scheme, Func<Intent, (Result Result, Intent Data)> app)
        {
            lock (s_Apps)
                s_Apps[scheme] = app;
        }

        private static Func<Intent, (Result Result, Intent Data)?> AppFor(Intent intent)
        {
            string scheme = intent.Data?.Scheme;
            lock (s_Apps)
            {
                if (scheme == null || !s_Apps.TryGetValue(scheme, out var app))
                    return null;
                return i => app(i);
            }
        }
    }
}
