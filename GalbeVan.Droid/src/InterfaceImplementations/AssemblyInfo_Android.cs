/*
 * Builds a version string for the running Android package by reading its PackageInfo, and
 * registers it as the IAssemblyInfo dependency for shared code.
 */
using Android.App;
using Android.Content;
using GalbeVan.Interfaces;
using GalbeVan.ViewModels;
using System;
[assembly: Xamarin.Forms.Dependency(typeof(GalbeVan.Droid.InterfaceImplementations.AssemblyInfo_Android))]

namespace GalbeVan.Droid.InterfaceImplementations
{
    public class AssemblyInfo_Android : IAssemblyInfo
    {
        public string GetAssemblyVersionString()
        {
            Context context = Android.App.Application.Context;
            Android.Content.PM.PackageInfo pInfo = context.PackageManager.GetPackageInfo(context.PackageName, 0);

            // The name and code are joined with a dot, so version name "1.4" and code 12 give
            // "1.4.12".
            return String.Concat(pInfo.VersionName, ".", pInfo.VersionCode);
        }
    }
}
