// Stand-in for Xamarin.Forms' Android platform entry (Forms.Init, Forms.SetFlags): gives the real
// Xamarin.Forms package its platform services on this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void SetFlags(params string[] flags)
        {
        }

        public static void Init(Android.Content.Context activity, Android.OS.Bundle bundle)
        {
            Init();
        }

        /// <summary>Sets the platform services once, so that DependencyService and Device work.</summary>
        internal static void Init()
        {
            if (IsInitialized)
                return;
            Device.PlatformServices = new HostPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, HostSystemResourcesProvider>();
            Device.SetIdiom(TargetIdiom.Tablet);
            IsInitialized = true;
        }

        /// <summary>The platform's own styles and resources: none here.</summary>
        private class HostSystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        private class HostPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// This runs at once on the calling thread, while Xamarin.Forms on Android posts it to
            /// the main looper to run later.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();

            public Ticker CreateTicker() => null;

            /// <summary>The loaded assemblies plus those they reference, so that [assembly: Dependency] registrations are found.</summary>
            public Assembly[] GetAssemblies()
            {
                var all = AppDomain.CurrentDomain.GetAssemblies().ToList();
                foreach (var a in all.ToArray())
                {
                    foreach (var name in a.GetReferencedAssemblies())
                    {
                        if (all.Any(x => x.GetName().Name == name.Name))
                            continue;
                        try { all.Add(Assembly.Load(name)); } catch (Exception) { }
                    }
                }
                return all.ToArray();
            }

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

            /// <summary>
            /// Every named size is 14 here, while Android's depends on the size and the element
            /// type.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using var client = new HttpClient();
                return await client.GetStreamAsync(uri, cancellationToken);
            }

            public IIsolatedStorageFile GetUserStoreForApplication() => null;

            public void OpenUriAction(Uri uri) => Android.App.Host.Show("open: " + uri);

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Task.Run(async () =>
                {
                    do await Task.Delay(interval); while (callback());
                });
            }

            public void QuitApplication()
            {
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => default;
        }
    }
}
