// Stand-in for Plugin.Connectivity: the device is connected while it has joined a Wi-Fi network or
// reaches the internet (DRAVOVIO_INTERNET, see the Xamarin.Essentials stand-in); ConnectivityChanged
// is raised when the joined network changes, on the thread that subscribed (the app's main thread), as
// Android's connectivity broadcast is.
using System;
using System.Linq;
using System.Threading;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }

    /// <summary>
    /// Plugin.Connectivity's IConnectivity also has IsConnected, ConnectionTypes, Bandwidths and
    /// the IsReachable checks, but this stub declares only the event.
    /// </summary>
    public interface IConnectivity
    {
        event ConnectivityChangedEventHandler ConnectivityChanged;
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        static readonly ConnectivityImplementation current = new ConnectivityImplementation();

        public static IConnectivity Current => current;
    }

    internal class ConnectivityImplementation : IConnectivity
    {
        ConnectivityChangedEventHandler changed;
        Timer timer;
        string joined;
        SynchronizationContext context;

        public event ConnectivityChangedEventHandler ConnectivityChanged
        {
            add
            {
                lock (this)
                {
                    changed += value;
                    if (timer == null)
                    {
                        context = SynchronizationContext.Current;
                        joined = Joined();
                        timer = new Timer(_ => Poll(), null, 1000, 1000);
                    }
                }
            }
            remove
            {
                lock (this)
                    changed -= value;
            }
        }

        static string Joined() => DeviceState.Lines("wifi.txt").FirstOrDefault(l => l.StartsWith("*"))?.Split(';')[0];

        void Poll()
        {
            ConnectivityChangedEventHandler handler;
            lock (this)
            {
                string now = Joined();
                if (now == joined)
                    return;
                joined = now;
                handler = changed;
            }
            // Unlike the plugin, which raises the event on any connectivity change, this stub
            // raises nothing when DeviceState.Internet changes on its own.
            var args = new ConnectivityChangedEventArgs { IsConnected = joined != null || DeviceState.Internet };
            if (context != null)
                context.Post(_ => handler?.Invoke(this, args), null);
            else
                handler?.Invoke(this, args);
        }
    }
}
