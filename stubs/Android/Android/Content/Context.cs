// Stand-in for android.content.Context: the app's context on this machine.
using System;

namespace Android.Content
{
    public partial class Context : Java.Lang.Object
    {
        public const string PrintService = "print";
        public const string UsbService = "usb";
        public const string DisplayService = "display";

        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual Context BaseContext => this;

        public virtual string PackageName => "com.galbevan.droid";

        public virtual Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();

        public virtual Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();

        public virtual Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;

        /// <summary>The system service registered under the name, or null.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return Android.App.Host.GetSystemService(name);
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Android.App.Host.RegisterReceiver(this, receiver, filter);
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            Android.App.Host.UnregisterReceiver(receiver);
        }

        /// <summary>Binds to the service of the intent's component, if this machine has it; the connection hears of it after the caller returns.</summary>
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            return Android.App.Host.BindService(service.Component, conn);
        }

        public virtual void UnbindService(IServiceConnection conn)
        {
        }
    }
}
