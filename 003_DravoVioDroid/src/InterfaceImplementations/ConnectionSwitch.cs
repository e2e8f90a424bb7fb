/*
 * Steers the whole process's traffic to Wi-Fi or cellular. Each request registers a network
 * callback for that transport, and when Android reports a matching network as available, the
 * callback binds the process to it. One static callback is shared by all instances. A new request
 * unregisters the previous one first, so only the latest preference stays registered.
 */
using Android.Content;
using Android.Net;
using DravoVio.CommonInterfaces;
using System.Net;
using Xamarin.Android;
using Xamarin.Android.Net;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.ConnectionSwitch))]
namespace DravoVio.Droid.InterfaceImplementations
{
    public class ConnectionSwitch : IConnectionSwitch
    {
        /// <summary>
        /// The static context is taken from the application context when the type is first used.
        /// </summary>
        public static Context _context = global::Android.App.Application.Context;
        public ConnectivityManager connectivityManager;
        /// <summary>
        /// This is static so that both the instance and static entry points replace the same
        /// registration.
        /// </summary>
        private static ConnectivityManager.NetworkCallback _activeCallback;

        public ConnectionSwitch()
        { }
        public void ForceWifiOverCellular()
        {
            WifiMode();
        }

        public static void WifiMode()
        {
            ConnectivityManager connection_manager = (ConnectivityManager)_context.GetSystemService(Context.ConnectivityService);
            NetworkRequest.Builder request = new NetworkRequest.Builder();
            request.AddTransportType(TransportType.Wifi);
            // The earlier request is dropped, so it can no longer rebind the process when its
            // transport comes up.
            if (_activeCallback != null)
                connection_manager.UnregisterNetworkCallback(_activeCallback);
            _activeCallback = new CustomNetworkAvailableCallBack();
            connection_manager.RegisterNetworkCallback(request.Build(), _activeCallback);
        }

        public void ForceCellularOverWifi()
        {
            CellularMode();
        }

        public static void CellularMode()
        {
            ConnectivityManager connection_manager = (ConnectivityManager)_context.GetSystemService(Context.ConnectivityService);
            NetworkRequest.Builder request = new NetworkRequest.Builder();
            request.AddTransportType(TransportType.Cellular);
            // Only the cellular request also demands internet capability; the Wi-Fi request
            // matches any Wi-Fi network.
            request.AddCapability(NetCapability.Internet);
            if (_activeCallback != null)
                connection_manager.UnregisterNetworkCallback(_activeCallback);
            _activeCallback = new CustomNetworkAvailableCallBack();
            connection_manager.RegisterNetworkCallback(request.Build(), _activeCallback);
        }
    }

    /// <summary>
    /// Custom network available callback.
    /// </summary>
    public class CustomNetworkAvailableCallBack : ConnectivityManager.NetworkCallback
    {
        public static Context _context = global::Android.App.Application.Context;
        private ConnectivityManager connection_manager = (ConnectivityManager)_context.GetSystemService(Context.ConnectivityService);

        /// <summary>
        /// Binds the process to the network that became available.
        /// </summary>
        /// <param name="network">Network.</param>
        public override void OnAvailable(Network network)
        {
            // This runs each time a matching network appears and routes all of the process's
            // sockets through it.
            connection_manager.BindProcessToNetwork(network);
        }

    }
}
