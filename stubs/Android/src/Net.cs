// Stand-in for Android.Net and Android.Net.Wifi as 003 uses them. The Wi-Fi networks in range and the
// one joined are the host's setting (DeviceHost.WiFi, wifi.txt in the device root); joining one is
// checked against its key there. The device has no cellular radio.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Net.Wifi;
using DeviceHost;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);

        /// <summary>The file that a file: URI, or a content: URI made by FileProvider, names.</summary>
        internal string FilePath
        {
            get
            {
                var uri = new System.Uri(text);
                string path = System.Uri.UnescapeDataString(uri.AbsolutePath);
                return uri.Scheme == "content" && path.StartsWith("/root/") ? path.Substring("/root".Length) : path;
            }
        }

        public override string ToString() => text;
    }

    public enum TransportType
    {
        Cellular = 0,
        Wifi = 1,
    }

    public enum NetCapability
    {
        Internet = 12,
    }

    public enum WifiState
    {
        Disabling = 0,
        Disabled = 1,
        Enabling = 2,
        Enabled = 3,
        Unknown = 4,
    }

    public class Network : Java.Lang.Object
    {
        internal Network(string ssid)
        {
            Ssid = ssid;
        }

        internal string Ssid { get; }

        public override string ToString() => Ssid;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected { get; internal set; }
    }

    public abstract class NetworkSpecifier : Java.Lang.Object
    {
    }

    public class NetworkRequest : Java.Lang.Object
    {
        internal List<TransportType> Transports { get; } = new List<TransportType>();

        internal NetworkSpecifier Specifier { get; set; }

        public class Builder : Java.Lang.Object
        {
            readonly NetworkRequest request = new NetworkRequest();

            public Builder AddTransportType(TransportType transportType)
            {
                request.Transports.Add(transportType);
                return this;
            }

            /// <summary>
            /// The capability is dropped here and plays no part when callbacks are matched.
            /// </summary>
            public Builder AddCapability(NetCapability capability) => this;

            public Builder SetNetworkSpecifier(NetworkSpecifier networkSpecifier)
            {
                request.Specifier = networkSpecifier;
                return this;
            }

            public NetworkRequest Build() => request;
        }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        readonly List<(NetworkRequest request, NetworkCallback callback)> callbacks = new List<(NetworkRequest, NetworkCallback)>();

        internal ConnectivityManager()
        {
            // Only joining is reported. When the joined network goes away (ssid null), callbacks
            // hear nothing here, where Android calls onLost.
            DeviceHost.WiFi.JoinedChanged += ssid =>
            {
                lock (callbacks)
                    foreach (var (request, callback) in callbacks.Where(c => c.request.Transports.Contains(TransportType.Wifi)))
                        MainLoop.Post(() => { if (ssid != null) callback.OnAvailable(new Network(ssid)); });
            };
        }

        /// <summary>The network the process is bound to (null: the default).</summary>
        public Network BoundNetwork { get; private set; }

        public NetworkInfo ActiveNetworkInfo =>
            DeviceHost.WiFi.Joined != null ? new NetworkInfo { IsConnected = true } : null;

        public void RegisterNetworkCallback(NetworkRequest request, NetworkCallback networkCallback)
        {
            lock (callbacks)
                callbacks.Add((request, networkCallback));
            string joined = DeviceHost.WiFi.Joined;
            if (joined != null && request.Transports.Contains(TransportType.Wifi))
                MainLoop.Post(() => networkCallback.OnAvailable(new Network(joined)));
        }

        public void UnregisterNetworkCallback(NetworkCallback networkCallback)
        {
            lock (callbacks)
                callbacks.RemoveAll(c => c.callback == networkCallback);
        }

        public void RequestNetwork(NetworkRequest request, NetworkCallback networkCallback)
        {
            if (request.Specifier is WifiNetworkSpecifier wifi)
            {
                bool joined = DeviceHost.WiFi.Join(wifi.Ssid, wifi.Passphrase);
                MainLoop.Post(() =>
                {
                    if (joined)
                        networkCallback.OnAvailable(new Network(wifi.Ssid));
                    else
                        networkCallback.OnUnavailable();
                });
                return;
            }
            RegisterNetworkCallback(request, networkCallback);
        }

        /// <summary>
        /// This only records the network. Traffic is not routed through it as it is on Android.
        /// </summary>
        public bool BindProcessToNetwork(Network network)
        {
            BoundNetwork = network;
            return true;
        }

        public class NetworkCallback : Java.Lang.Object
        {
            public virtual void OnAvailable(Network network)
            {
            }

            public virtual void OnUnavailable()
            {
            }
        }
    }
}

namespace Android.Net.Wifi
{
    public enum AuthAlgorithmType { Open = 0, Shared = 1, Leap = 2 }

    public enum ProtocolType { Wpa = 0, Rsn = 1 }

    public enum KeyManagementType { None = 0, WpaPsk = 1, WpaEap = 2, Ieee8021x = 3 }

    public enum PairwiseCipherType { None = 0, Tkip = 1, Ccmp = 2 }

    public enum GroupCipherType { Wep40 = 0, Wep104 = 1, Tkip = 2, Ccmp = 3 }

    public enum WifiMode { Full = 1, ScanOnly = 2 }

    public class ScanResult : Java.Lang.Object
    {
        public string Ssid { get; internal set; }

        public int Level { get; internal set; }

        public string Capabilities { get; internal set; }
    }

    public class WifiInfo : Java.Lang.Object
    {
        public int NetworkId { get; internal set; }

        /// <summary>In quotes, or &lt;unknown ssid&gt; when no network is joined, as on Android.</summary>
        public string SSID { get; internal set; }
    }

    public class WifiConfiguration : Java.Lang.Object
    {
        public string Ssid { get; set; }

        public string PreSharedKey { get; set; }

        public int NetworkId { get; set; } = -1;

        public Java.Util.BitSet AllowedAuthAlgorithms { get; } = new Java.Util.BitSet();

        public Java.Util.BitSet AllowedProtocols { get; } = new Java.Util.BitSet();

        public Java.Util.BitSet AllowedKeyManagement { get; } = new Java.Util.BitSet();

        public Java.Util.BitSet AllowedPairwiseCiphers { get; } = new Java.Util.BitSet();

        public Java.Util.BitSet AllowedGroupCiphers { get; } = new Java.Util.BitSet();
    }

    public class WifiNetworkSpecifier : Android.Net.NetworkSpecifier
    {
        internal string Ssid { get; private set; }

        internal string Passphrase { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly WifiNetworkSpecifier specifier = new WifiNetworkSpecifier();

            public Builder SetSsid(string ssid)
            {
                specifier.Ssid = ssid;
                return this;
            }

            public Builder SetWpa2Passphrase(string passphrase)
            {
                specifier.Passphrase = passphrase;
                return this;
            }

            public WifiNetworkSpecifier Build() => specifier;
        }
    }

    public class WifiManager : Java.Lang.Object
    {
        public const string ScanResultsAvailableAction = "android.net.wifi.SCAN_RESULTS";
        public const string WifiStateChangedAction = "android.net.wifi.WIFI_STATE_CHANGED";
        public const string ExtraWifiState = "wifi_state";

        readonly List<WifiConfiguration> configured = new List<WifiConfiguration>();
        int nextId;
        int enabledId = -1;

        internal WifiManager()
        {
        }

        public bool IsWifiEnabled => DeviceHost.WiFi.Enabled;

        /// <summary>
        /// Android broadcasts the Enabling or Disabling state before the final one. This stub sends
        /// only the final Enabled or Disabled state.
        /// </summary>
        public bool SetWifiEnabled(bool enabled)
        {
            if (enabled == DeviceHost.WiFi.Enabled)
                return true;
            if (!enabled)
                DeviceHost.WiFi.Leave();
            DeviceHost.WiFi.Enabled = enabled;
            var intent = new Intent(WifiStateChangedAction);
            intent.PutExtra(ExtraWifiState, (int)(enabled ? Android.Net.WifiState.Enabled : Android.Net.WifiState.Disabled));
            Activities.Broadcast(intent);
            return true;
        }

        /// <summary>Scans the networks in range; the results are broadcast a moment later, as on Android.</summary>
        public bool StartScan()
        {
            if (!IsWifiEnabled)
                return false;
            MainLoop.PostDelayed(() => Activities.Broadcast(new Intent(ScanResultsAvailableAction)), TimeSpan.FromMilliseconds(500));
            return true;
        }

        public IList<ScanResult> ScanResults => IsWifiEnabled
            ? DeviceHost.WiFi.InRange().Select(n => new ScanResult { Ssid = n.Ssid, Level = n.Level, Capabilities = n.Capabilities }).ToList()
            : new List<ScanResult>();

        public IList<WifiConfiguration> ConfiguredNetworks
        {
            get
            {
                // The list is new but holds the stored configurations themselves, so changing one
                // changes the stored network. Android hands out copies.
                lock (configured)
                    return configured.ToList();
            }
        }

        public WifiInfo ConnectionInfo
        {
            get
            {
                string joined = DeviceHost.WiFi.Joined;
                var config = ConfiguredNetworks.FirstOrDefault(c => joined != null && c.Ssid == Quoted(joined));
                return new WifiInfo { NetworkId = config?.NetworkId ?? -1, SSID = joined != null ? Quoted(joined) : "<unknown ssid>" };
            }
        }

        static string Quoted(string text) => "\"" + text + "\"";

        static string Unquoted(string text) => text?.Length >= 2 && text.StartsWith("\"") && text.EndsWith("\"") ? text.Substring(1, text.Length - 2) : text;

        public int AddNetwork(WifiConfiguration config)
        {
            lock (configured)
            {
                // The caller's own object gets the id and is stored as it is. Android leaves the
                // passed object unchanged.
                config.NetworkId = nextId++;
                configured.Add(config);
                return config.NetworkId;
            }
        }

        /// <summary>
        /// Nothing is stored here: this only checks that the id is known and returns it.
        /// </summary>
        public int UpdateNetwork(WifiConfiguration config) =>
            ConfiguredNetworks.Any(c => c.NetworkId == config.NetworkId) ? config.NetworkId : -1;

        public bool RemoveNetwork(int netId)
        {
            lock (configured)
                return configured.RemoveAll(c => c.NetworkId == netId) > 0;
        }

        public bool EnableNetwork(int netId, bool attemptConnect)
        {
            // attemptConnect is ignored, and nothing is joined until Reconnect. An unknown id is
            // still recorded.
            enabledId = netId;
            return ConfiguredNetworks.Any(c => c.NetworkId == netId);
        }

        public bool DisableNetwork(int netId)
        {
            if (enabledId == netId)
                enabledId = -1;
            return ConfiguredNetworks.Any(c => c.NetworkId == netId);
        }

        public bool Disconnect()
        {
            DeviceHost.WiFi.Leave();
            return true;
        }

        /// <summary>Joins the network last enabled, if it is in range and its key is the one configured.</summary>
        public bool Reconnect()
        {
            var config = ConfiguredNetworks.FirstOrDefault(c => c.NetworkId == enabledId);
            return config != null && DeviceHost.WiFi.Join(Unquoted(config.Ssid), Unquoted(config.PreSharedKey));
        }

        /// <summary>
        /// The lock has no Acquire or Release here and keeps nothing awake.
        /// </summary>
        public WifiLock CreateWifiLock(WifiMode lockType, string tag) => new WifiLock();

        public class WifiLock : Java.Lang.Object
        {
        }
    }
}
