// Stand-ins for android.content.pm enums.
using System;

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        SensorLandscape = 6,
        SensorPortrait = 7,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }
}
