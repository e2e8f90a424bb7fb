using DravoVio.CommonInterfaces;
using Xamarin.Forms;

namespace DravoVio.OnlineServices.Helpers
{
    /// <summary>
    /// Derives the controller's Wi-Fi key and login password from the passcode and the container
    /// name (the access point's SSID), through the platform's ICryptoHelper.
    /// </summary>
    public static class CryptoHelper
    {
        /// <summary>
        /// HMAC-SHA256 of the passcode keyed with the user name, as lower-case hex.
        /// </summary>
        public static string GetDerviedPassword(string password, string userName)
        {
            return DependencyService.Get<ICryptoHelper>().SHA256StringHash(password, userName);
        }
    }
}
