/*
 * Registers a Xamarin.Forms dependency for IAndroidGlobals that holds the Android application
 * context and the current activity; MainActivity fills both at startup.
 */
using DravoVio.CommonInterfaces;
using Plugin.CurrentActivity;
using Android.App;
using Android.Content;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.ApplicationGlobals))]
namespace DravoVio.Droid
{
    public class ApplicationGlobals : IAndroidGlobals
    {
        public Context ApplicationContext { get; set; }
        public Activity ActivityContext { get; set; }
    }
}
