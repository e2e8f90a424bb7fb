// Part of the Android stand-in (not an Android API): the Wi-Fi networks around the device are the
// host's setting, the file wifi.txt in the device root, one network a line:
//     SSID;signal level in dBm;capabilities;key
// e.g. "MSCU1234567;-45;[WPA2-PSK-CCMP][ESS];" (an empty key takes any passphrase). A leading '*'
// marks the network the device has joined; the stand-in moves it when the app joins or leaves a
// network. Lines starting with '#' are comments. Edit the file to bring networks in or out of range.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DeviceHost
{
    public static class WiFi
    {
        static readonly object sync = new object();

        public static string FilePath => System.IO.Path.Combine(DeviceRoot.Path, "wifi.txt");

        /// <summary>The radio (the device starts with it on).</summary>
        public static bool Enabled { get; internal set; } = true;

        internal static event Action<string> JoinedChanged;

        public class Network
        {
            public string Ssid { get; internal set; }

            public int Level { get; internal set; }

            public string Capabilities { get; internal set; }

            public string Key { get; internal set; }

            public bool Joined { get; internal set; }
        }

        static string[] Lines()
        {
            lock (sync)
                return File.Exists(FilePath) ? File.ReadAllLines(FilePath) : new string[0];
        }

        public static List<Network> InRange() =>
            Lines().Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(Parse).ToList();

        static Network Parse(string line)
        {
            bool joined = line.StartsWith("*");
            string[] f = line.TrimStart('*').Split(';');
            int.TryParse(f.Length > 1 ? f[1] : "", out int level);
            return new Network
            {
                Ssid = f[0].Trim(),
                Level = level == 0 ? -50 : level,
                Capabilities = f.Length > 2 ? f[2].Trim() : "[ESS]",
                Key = f.Length > 3 ? f[3] : "",
                Joined = joined,
            };
        }

        /// <summary>The SSID of the network joined, or null.</summary>
        public static string Joined => Enabled ? InRange().FirstOrDefault(n => n.Joined)?.Ssid : null;

        /// <summary>Joins a network in range whose key is the passphrase given (any, if it has none).</summary>
        internal static bool Join(string ssid, string passphrase)
        {
            var network = InRange().FirstOrDefault(n => n.Ssid == ssid);
            if (!Enabled || network == null || (network.Key.Length > 0 && network.Key != passphrase))
                return false;
            Mark(ssid);
            return true;
        }

        internal static void Leave() => Mark(null);

        static void Mark(string ssid)
        {
            lock (sync)
            {
                var lines = Lines().Select(l => l.StartsWith("*") ? l.Substring(1) : l)
                    .Select(l => ssid != null && !l.StartsWith("#") && l.Split(';')[0].Trim() == ssid ? "*" + l : l);
                File.WriteAllLines(FilePath, lines);
            }
            JoinedChanged?.Invoke(ssid);
        }
    }
}
