// Java side of com.solletro.wormapi (emulated signing device): the Android entry points (store on
// the default backend or on a mount point, the keep-alive service) and the LAN store, which needs
// a network TSE this machine lacks.
using System;
using System.Threading;
using Java.Interop;

namespace Stubs.Tse.Wormapi
{
    [JavaClass("com/solletro/wormapi/WormStoreAndroidCompat")]
    public class WormStoreAndroidCompat
    {
        private static readonly object s_Lock = new object();
        private static Timer s_KeepAlive;

        /// <summary>Whether the keep-alive service runs.</summary>
        public static bool KeepAliveRunning
        {
            get
            {
                lock (s_Lock)
                {
                    return s_KeepAlive != null;
                }
            }
        }

        /// <summary>Times the keep-alive service touched the open devices.</summary>
        public static long KeepAliveTicks { get; private set; }

        public WormStoreAndroidCompat()
        {
        }

        /// <summary>The store of the default backend (the app's own storage).</summary>
        public static WormStore createWormStore(Android.Content.Context context)
        {
            return new WormStore(WormException.Run(() => TseDevice.Open(TseDevice.DefaultFolder, true)));
        }

        /// <summary>The store on the card mounted at the folder.</summary>
        public static WormStore createWormStore(Android.Content.Context context, Java.IO.File directory)
        {
            return new WormStore(WormException.Run(() => TseDevice.Open(directory.AbsolutePath)));
        }

        public static WormStoreLan createWormStoreLan(Android.Content.Context context, string url, string apiToken)
        {
            throw new WormException(TseErrors.ConnectionFailed);
        }

        public static void startKeepAliveService(Android.Content.Context context)
        {
            lock (s_Lock)
            {
                s_KeepAlive ??= new Timer(_ => KeepAliveTicks++, null, 0, 30000);
            }
        }

        public static void startKeepAliveService(Android.Content.Context context, int notificationId, Android.App.Notification notification)
        {
            startKeepAliveService(context);
        }

        public static void stopKeepAliveService(Android.Content.Context context)
        {
            lock (s_Lock)
            {
                s_KeepAlive?.Dispose();
                s_KeepAlive = null;
            }
        }

        public static void activateKeepAlive(Android.Content.Context context)
        {
            startKeepAliveService(context);
        }

        public static void deactivateKeepAlive()
        {
            stopKeepAliveService(null);
        }
    }

    [JavaClass("com/solletro/wormapi/WormStoreLan")]
    public class WormStoreLan : WormStore
    {
        private WormStoreLan() : base((TseDevice)null)
        {
        }
    }

    [JavaClass("com/solletro/wormapi/WormKeepAliveService")]
    public class WormKeepAliveService
    {
        public WormKeepAliveService()
        {
        }

        /// <summary>The service is started, not bound.</summary>
        public Android.OS.IBinder onBind(Android.Content.Intent intent)
        {
            return null;
        }
    }
}
