// The launcher's part of the stand-in host: it creates the application and the activity like Android,
// calls their lifecycle, feeds hardware keys and Back, and answers permission requests.
using System;
using System.Threading.Tasks;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public static partial class Host
    {
        /// <summary>The activity on screen, once started.</summary>
        public static Activity CurrentActivity { get; private set; }

        /// <summary>Answers a permission request; by default the user grants it.</summary>
        public static Func<string, bool> PermissionAnswer { get; set; } = permission => true;

        /// <summary>Creates the application through its JNI constructor, then the activity, and runs
        /// OnCreate, OnStart and OnResume, as Android does when the app is launched.</summary>
        public static TActivity Start<TApplication, TActivity>()
            where TApplication : Application
            where TActivity : Activity, new()
        {
            if (!(Application.Context is TApplication))
            {
                var application = (TApplication)Activator.CreateInstance(typeof(TApplication), IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                Application.Context = application;
                application.OnCreate();
            }
            var activity = new TActivity();
            CurrentActivity = activity;
            activity.Dispatch("OnCreate", new Bundle());
            activity.Dispatch("OnStart");
            activity.Dispatch("OnResume");
            return activity;
        }

        /// <summary>Closes the activity: OnPause, OnStop, OnDestroy.</summary>
        public static void Stop(Activity activity)
        {
            activity.Dispatch("OnPause");
            activity.Dispatch("OnStop");
            activity.Dispatch("OnDestroy");
            if (CurrentActivity == activity)
                CurrentActivity = null;
        }

        /// <summary>Ends the application (OnTerminate).</summary>
        public static void Terminate()
        {
            (Application.Context as Application)?.OnTerminate();
        }

        /// <summary>Presses and releases a hardware key on the activity on screen.</summary>
        public static void PressKey(Keycode code, bool shift = false)
        {
            CurrentActivity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Down, code, shift));
            CurrentActivity.DispatchKeyEvent(new KeyEvent(KeyEventActions.Up, code, shift));
        }

        /// <summary>Types the text as key presses; '\n' presses Enter.</summary>
        public static void Type(string text)
        {
            foreach (char c in text)
            {
                if (c == '\n')
                    PressKey(Keycode.Enter);
                else if (char.IsLetter(c))
                    PressKey(Keycode.A + (char.ToLowerInvariant(c) - 'a'), char.IsUpper(c));
                else if (char.IsDigit(c))
                    PressKey(Keycode.Num0 + (c - '0'));
                else if (c == ' ')
                    PressKey(Keycode.Space);
                else if (c == '.')
                    PressKey(Keycode.Period);
                else if (c == ',')
                    PressKey(Keycode.Comma);
                else if (c == '-')
                    PressKey(Keycode.Minus);
                else if (c == '/')
                    PressKey(Keycode.Slash);
            }
        }

        /// <summary>Presses the hardware Back key.</summary>
        public static void PressBack()
        {
            PressKey(Keycode.Back);
        }

        /// <summary>Asks the user (PermissionAnswer) and answers through OnRequestPermissionsResult after the caller has returned.</summary>
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            Task.Run(async () =>
            {
                await Task.Delay(50);
                var results = Array.ConvertAll(permissions, p => AskPermission(p) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied);
                activity.OnRequestPermissionsResult(requestCode, permissions, results);
            });
        }
    }
}
