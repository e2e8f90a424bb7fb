/*
 * Shows Android toast notifications for the shared IToastMessage interface; the assembly attribute
 * registers it so Xamarin.Forms DependencyService can resolve it.
 */
using Android.App;
using Android.Widget;
using DravoVio.CommonInterfaces;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.ToastAndroidMessage))]
namespace DravoVio.Droid.InterfaceImplementations
{
    public class ToastAndroidMessage : IToastMessage
    {
        
        public void DisplayMessage(string message)
        {
            // Uses the application-wide context, so no current activity is needed.
            Toast.MakeText(Application.Context, message, ToastLength.Short).Show();

        }
    }
}
