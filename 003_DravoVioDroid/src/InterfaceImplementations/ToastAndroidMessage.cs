using Android.App;
using Android.Widget;
using DravoVio.CommonInterfaces;

namespace DravoVio.Droid.InterfaceImplementations
{
    public class ToastAndroidMessage : IToastMessage
    {
        
        public void DisplayMessage(string message)
        {
            Toast.MakeText(Application.Context, message, ToastLength.Short).Show();

        }
    }
}
