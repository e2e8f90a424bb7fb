/*
 * Asks the user to turn on device location services and sends them to the system location settings
 * screen. A message box comes first; depending on its result, the settings screen opens at once or
 * a long snackbar offers an Ok action that opens the same screen. The class is registered with the
 * Xamarin.Forms DependencyService, so shared code reaches it through ILocationService.
 */
using System;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Provider;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using Plugin.CurrentActivity;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.LocationService))]
namespace DravoVio.Droid.InterfaceImplementations
{
    /// <summary>
    /// Class for Location Service
    /// </summary>
    public class LocationService : ILocationService
    {
        /// <summary>
        /// Location service enable
        /// </summary>
        public async void LocationServiceEnable(bool isDeviceLevel)
        {
            try
            {
                // The activity is read once and captured by the snackbar action below, so a later
                // Ok tap starts settings from this same activity.
                var activity = CrossCurrentActivity.Current.Activity;
                var messageBoxService = DependencyService.Get<IMessageBoxService>();
                var messageCommand = await messageBoxService.Show("DataLINE Connect", "Turn on Location services need to be on for this app to use of Wi-Fi", Common.IconType.Question,
                                        Common.MessageBoxButtons.YesNo);
                // A result of 0 opens the settings directly; every other result falls through to
                // the snackbar.
                if (messageCommand == 0)
                {
                    var intent = new Intent(Settings.ActionLocationSourceSettings);
                    // ClearTask only has effect together with NewTask, so both flags are set.
                    intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                    activity.StartActivity(intent);
                }
                else
                {
                    Snackbar.Make(activity.FindViewById(global::Android.Resource.Id.Content), "Wifi/Location permission required to communicate with the controller", Snackbar.LengthLong).SetActionTextColor(activity.GetColor(global::Android.Resource.Color.White))
                           .SetAction("Ok", (view) =>
                           {
                               var intent = new Intent(Settings.ActionLocationSourceSettings);
                               intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                               activity.StartActivity(intent);
                           }).Show();
                }
            }
            catch (Exception e)
            {
                // The method is async void, so failures are only logged here and the caller never
                // sees an exception.
                LogHelper.WriteLog(LogType.Error, string.Format("ProgramOptions - OpenDeviceWiFiSettings - exception occured due to {0} {1}", e.Message, e.StackTrace));
            }
        }
    }
}
