/*
 * Reports the app's version name and build code from the Android package manager, and the device's
 * Android release string. Shared code resolves it through the Xamarin.Forms dependency service.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;

using DravoVio.Droid.InterfaceImplementations;
using DravoVio.CommonInterfaces;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.AppVersion))]
namespace DravoVio.Droid.InterfaceImplementations
{
    public class AppVersion : IAppVersion
    {
        public string GetVersion()
        {
            var context = Android.App.Application.Context;
            // Flag 0 asks for no extra package details; only the version name is read.
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionName;
        }

        public string GetBuild()
        {
            var context = Android.App.Application.Context;
            // The integer version code is returned as decimal text.
            return context.PackageManager.GetPackageInfo(context.PackageName, 0).VersionCode.ToString();
        }

        public string GetOsVersion()
        {
            return Build.VERSION.Release;
        }
    }
}
