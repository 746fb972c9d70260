// Stand-in for android.os.Build: the API level of the device, settable by the host.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        Tiramisu = 33,
    }

    public static partial class Build
    {
        public static partial class VERSION
        {
            /// <summary>The API level; the host may set another one.</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
        }
    }
}
