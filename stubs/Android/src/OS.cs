// Stand-in for Android.OS, Android.Provider, Android.Locations, Android.Manifest and Android.Resource
// as 003 uses them: the device is Android 9 (API 28); its external storage is a folder under the
// device root (DeviceHost.DeviceRoot); location services are on.
using System;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public class PersistableBundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        M = 23,
        P = 28,
        Q = 29,
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;

            public static string Release => "9";
        }
    }

    public static class Environment
    {
        public static string DirectoryDownloads => "Download";

        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(DeviceHost.DeviceRoot.ExternalStorage);
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
        public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";
    }
}

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        /// <summary>
        /// Every provider name is reported enabled, where Android gives the provider's current
        /// setting.
        /// </summary>
        public bool IsProviderEnabled(string provider) => true;
    }
}

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string ChangeWifiState = "android.permission.CHANGE_WIFI_STATE";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    public static class Resource
    {
        public static class Color
        {
            public const int White = 17170443;
        }

        public static class Id
        {
            public const int Content = 16908290;
        }
    }
}
