// Stand-in for android.content.pm.PackageManager: the installed package is the app's assembly on this machine.
namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        /// <summary>Name and code of the package version, taken from the app assembly's version (major.minor, build).</summary>
        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var version = Android.App.Host.PackageAssembly.GetName().Version;
            return new PackageInfo
            {
                PackageName = packageName,
                VersionName = version.Major + "." + version.Minor,
                VersionCode = System.Math.Max(version.Build, 0)
            };
        }
    }
}
