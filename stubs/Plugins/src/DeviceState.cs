// Part of the Plugin stand-ins: reads the device state that the Android stand-in keeps in the
// device root (DRAVOVIO_DEVICE_ROOT): wifi.txt (a leading '*' marks the network joined) and
// permissions.txt (the permissions granted, one a line).
using System;
using System.IO;
using System.Linq;

namespace Plugin
{
    internal static class DeviceState
    {
        internal static string PathOf(string name)
        {
            string root = Environment.GetEnvironmentVariable("DRAVOVIO_DEVICE_ROOT");
            return string.IsNullOrEmpty(root) ? null : Path.Combine(root, name);
        }

        internal static string[] Lines(string name)
        {
            string file = PathOf(name);
            try
            {
                return file != null && File.Exists(file) ? File.ReadAllLines(file) : new string[0];
            }
            catch (IOException)
            {
                return new string[0];
            }
        }

        internal static bool WiFiJoined => Lines("wifi.txt").Any(l => l.StartsWith("*"));

        internal static bool Internet => Environment.GetEnvironmentVariable("DRAVOVIO_INTERNET") != "0";
    }
}
