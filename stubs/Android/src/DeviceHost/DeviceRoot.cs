// Part of the Android stand-in (not an Android API): the device's storage is one folder on this
// machine, DRAVOVIO_DEVICE_ROOT (default: .dravovio/device in the user's home). Under it:
// sdcard/ is the external storage (Android.OS.Environment.ExternalStorageDirectory), data/ the app's
// home (its Personal folder is data/Documents), and the device's settings: wifi.txt (the Wi-Fi
// networks in range) and permissions.txt (the permissions granted to the app).
using System;
using System.IO;

namespace DeviceHost
{
    public static class DeviceRoot
    {
        static string path;

        public static string Path
        {
            get
            {
                if (path == null)
                    Setup();
                return path;
            }
        }

        public static string ExternalStorage => System.IO.Path.Combine(Path, "sdcard");

        public static string AppHome => System.IO.Path.Combine(Path, "data");

        /// <summary>Makes the folders, and makes the app's home this process's home, so that the
        /// Personal folder (Environment.GetFolderPath) lies in the device as on Android.</summary>
        static void Setup()
        {
            string root = Environment.GetEnvironmentVariable("DRAVOVIO_DEVICE_ROOT");
            if (string.IsNullOrEmpty(root))
                root = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".dravovio", "device");
            root = System.IO.Path.GetFullPath(root);
            Directory.CreateDirectory(System.IO.Path.Combine(root, "sdcard"));
            Directory.CreateDirectory(System.IO.Path.Combine(root, "data", "Documents"));
            Environment.SetEnvironmentVariable("DRAVOVIO_DEVICE_ROOT", root);
            Environment.SetEnvironmentVariable("HOME", System.IO.Path.Combine(root, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Path.Combine(root, "data", ".config"));
            path = root;
        }
    }
}
