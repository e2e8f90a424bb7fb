// Stand-in for Xamarin.Essentials.Connectivity on this host: the device's Wi-Fi is the state that the
// Android stand-in keeps in the device root (wifi.txt, a leading '*' marks the network joined);
// internet reach is the host's setting DRAVOVIO_INTERNET ("0": none, else the device reaches the internet).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xamarin.Essentials
{
    public enum NetworkAccess { Unknown = 0, None = 1, Local = 2, ConstrainedInternet = 3, Internet = 4 }

    public enum ConnectionProfile { Unknown = 0, Bluetooth = 1, Cellular = 2, Ethernet = 3, WiFi = 4 }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess
        {
            get
            {
                if (Environment.GetEnvironmentVariable("DRAVOVIO_INTERNET") != "0")
                    return NetworkAccess.Internet;
                return WiFiJoined() ? NetworkAccess.Local : NetworkAccess.None;
            }
        }

        public static IEnumerable<ConnectionProfile> ConnectionProfiles =>
            WiFiJoined() ? new[] { ConnectionProfile.WiFi } : new ConnectionProfile[0];

        static bool WiFiJoined()
        {
            string root = Environment.GetEnvironmentVariable("DRAVOVIO_DEVICE_ROOT");
            string file = string.IsNullOrEmpty(root) ? null : Path.Combine(root, "wifi.txt");
            try
            {
                return file != null && File.Exists(file) && File.ReadAllLines(file).Any(l => l.StartsWith("*"));
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
