// Stand-in for Android.Content as 003 uses it: Context, Intent, ClipData, IntentFilter,
// BroadcastReceiver, ContentResolver (file: and FileProvider content: URIs open files of this
// machine) and, in Android.Content.PM and Android.Content.Res, the package manager (version from the
// app's AndroidManifest.xml beside the program), the enums of the activity attributes, permissions
// and the display metrics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Runtime;
using DeviceHost;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string WifiService = "wifi";

        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

        protected Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual string PackageName => PackageManager.Manifest.Attribute("package")?.Value;

        public virtual PackageManager PackageManager { get; } = new PackageManager();

        public virtual Resources Resources { get; } = new Resources();

        public virtual ContentResolver ContentResolver { get; } = new ContentResolver();

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (services)
            {
                if (!services.TryGetValue(name, out var service))
                {
                    service = name switch
                    {
                        WifiService => new Android.Net.Wifi.WifiManager(),
                        ConnectivityService => new Android.Net.ConnectivityManager(),
                        LocationService => new Android.Locations.LocationManager(),
                        _ => null,
                    };
                    services[name] = service;
                }
                return service;
            }
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            Activities.Register(receiver, filter);
            // Always null in this stub, unlike Android, which returns the last sticky broadcast
            // that matches the filter, or null if there is none.
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver) => Activities.Unregister(receiver);

        public virtual void StartActivity(Intent intent) => Activities.Start(intent);

        /// <summary>
        /// Only the white resource id is recognised and any other id gives black, unlike Android,
        /// which returns the colour of the resource or throws when the id is not found.
        /// </summary>
        public Android.Graphics.Color GetColor(int id) =>
            id == Android.Resource.Color.White ? Android.Graphics.Color.White : Android.Graphics.Color.Black;

        public Permission CheckSelfPermission(string permission) =>
            Activities.Granted(permission) ? Permission.Granted : Permission.Denied;
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        ClearTask = 0x8000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>
        /// The context is ignored and only the type is kept as the component, whereas Android also
        /// takes the package name from the context.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        public string Action { get; set; }

        public ClipData ClipData { get; set; }

        public ActivityFlags Flags { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        internal Type ComponentType { get; }

        /// <summary>The intent a chooser offers to open.</summary>
        internal Intent Target { get; private set; }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value as string : null;

        public int GetIntExtra(string name, int defaultValue) =>
            extras.TryGetValue(name, out var value) && value is int number ? number : defaultValue;

        /// <summary>
        /// The title is dropped in this stub, unlike Android, which adds it to the chooser intent
        /// so that the chooser shows it.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser) { Target = target };
    }

    public class ClipData : Java.Lang.Object
    {
        readonly List<Item> items = new List<Item>();

        /// <summary>
        /// The label is ignored, unlike Android, whose ClipData keeps it in its description.
        /// </summary>
        public static ClipData NewRawUri(string label, Android.Net.Uri uri)
        {
            var clip = new ClipData();
            clip.items.Add(new Item(uri));
            return clip;
        }

        public Item GetItemAt(int index) => items[index];

        public class Item : Java.Lang.Object
        {
            public Item(Android.Net.Uri uri)
            {
                Uri = uri;
            }

            public Android.Net.Uri Uri { get; }
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action)
        {
            Action = action;
        }

        internal string Action { get; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class ContentResolver : Java.Lang.Object
    {
        /// <summary>Opens a file: URI, or a content: URI that FileProvider made, as the file it names.</summary>
        public Stream OpenInputStream(Android.Net.Uri uri) => File.OpenRead(uri.FilePath);
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum PackageInfoFlags
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }

        public int VersionCode { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The app's manifest: AndroidManifest.xml beside the program.</summary>
        internal static XElement Manifest
        {
            get
            {
                string file = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
                return File.Exists(file) ? XElement.Load(file) : new XElement("manifest");
            }
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var manifest = Manifest;
            if (manifest.Attribute("package")?.Value != packageName)
                throw new NameNotFoundException(packageName);
            XNamespace android = "http://schemas.android.com/apk/res/android";
            int.TryParse(manifest.Attribute(android + "versionCode")?.Value, out int code);
            return new PackageInfo { VersionName = manifest.Attribute(android + "versionName")?.Value, VersionCode = code };
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics
        {
            WidthPixels = Display.WidthPixels,
            HeightPixels = Display.HeightPixels,
            Density = Display.Density,
        };
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }

        public int HeightPixels { get; set; }

        public float Density { get; set; }
    }
}
