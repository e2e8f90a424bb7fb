// Stand-in for Xamarin.Forms.Forms (Xamarin.Forms.Platform.Android): Forms.Init installs the platform
// services that Xamarin.Forms needs to run on this host: the main thread (DeviceHost.MainLoop) for
// dispatch, timers and animations, the device (idiom and screen from DeviceHost.Display), the system
// styles (ISystemResourcesProvider) and the store of Application.Properties (a file in the app's home),
// and registers the renderers and dependencies that the app's assemblies export.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using DeviceHost;
using Xamarin.Forms.Internals;
using Context = Android.Content.Context;

[assembly: Xamarin.Forms.Dependency(typeof(Xamarin.Forms.Platform.Android.ResourcesProvider))]
[assembly: Xamarin.Forms.Dependency(typeof(Xamarin.Forms.Platform.Android.Deserializer))]

namespace Xamarin.Forms
{
    public static class Forms
    {
        [Obsolete("Context is obsolete as of version 2.5. Please use a local context instead.")]
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init(Context activity, Bundle bundle)
        {
            var head = Assembly.GetCallingAssembly();
#pragma warning disable CS0618
            Context = activity;
#pragma warning restore CS0618
            // As on Android, the device info and idiom follow the screen of the activity that calls Init.
            Device.Info = new Platform.Android.StandInDeviceInfo();
            var metrics = activity.Resources.DisplayMetrics;
            Device.SetIdiom(Math.Min(metrics.WidthPixels, metrics.HeightPixels) / metrics.Density >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);
            if (IsInitialized)
                return;
            Device.PlatformServices = new Platform.Android.PlatformServices(head);
            Device.SetFlags(new string[0]);
            Ticker.SetDefault(null);
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute), typeof(ExportFontAttribute) });
            IsInitialized = true;
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class PlatformServices : IPlatformServices
    {
        readonly Assembly[] package;

        public PlatformServices(Assembly head)
        {
            package = Package(head);
        }

        /// <summary>The app's package: the head assembly and all that it references.</summary>
        static Assembly[] Package(Assembly head)
        {
            var found = new Dictionary<string, Assembly>();
            var queue = new Queue<Assembly>(new[] { head });
            while (queue.Count > 0)
            {
                var assembly = queue.Dequeue();
                if (found.ContainsKey(assembly.GetName().Name))
                    continue;
                found[assembly.GetName().Name] = assembly;
                foreach (var name in assembly.GetReferencedAssemblies().Where(n => !n.Name.StartsWith("System") && !n.Name.StartsWith("Microsoft") && n.Name != "netstandard" && n.Name != "mscorlib"))
                {
                    try
                    {
                        queue.Enqueue(Assembly.Load(name));
                    }
                    catch (IOException)
                    {
                    }
                }
            }
            return found.Values.ToArray();
        }

        public bool IsInvokeRequired => !MainLoop.IsMainThread;

        /// <summary>
        /// RequestedTheme is always Light in this stub, unlike Xamarin.Forms on Android, which
        /// reads the night mode from the device's configuration.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => MainLoop.Post(action);

        public Ticker CreateTicker() => new LoopTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies().Union(package).ToArray();

        public string GetHash(string input) =>
            string.Concat(SHA256.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));

        /// <summary>
        /// GetMD5Hash gives the same SHA-256 hex string as GetHash in this stub, while
        /// Xamarin.Forms on Android computes an MD5 hash here.
        /// </summary>
        public string GetMD5Hash(string input) => GetHash(input);

        /// <summary>Android's sizes in sp.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 14;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        /// <summary>
        /// Every name gives Color.Default in this stub, whereas Xamarin.Forms on Android maps its
        /// named platform colors to Android's colors.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
                return new MemoryStream(await client.GetByteArrayAsync(uri, cancellationToken));
        }

        /// <summary>
        /// This stub throws, unlike Xamarin.Forms on Android, which returns an isolated store for
        /// the app.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() =>
            throw new NotSupportedException("No isolated storage on this host.");

        /// <summary>
        /// The URI is only recorded with the host (Screen.Items and Shown), while Xamarin.Forms on
        /// Android starts an activity to view it.
        /// </summary>
        public void OpenUriAction(Uri uri) => Screen.Show("Opened " + uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            MainLoop.PostDelayed(() =>
            {
                if (callback())
                    StartTimer(interval, callback);
            }, interval);
        }

        public void QuitApplication() => Activities.Quit();

        /// <summary>Views are not drawn here: a view asks for the space its requests give, else a small box.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            double width = view.WidthRequest >= 0 ? view.WidthRequest : Math.Min(100, widthConstraint);
            double height = view.HeightRequest >= 0 ? view.HeightRequest : Math.Min(40, heightConstraint);
            return new SizeRequest(new Size(width, height));
        }

        sealed class LoopTicker : Ticker
        {
            Timer timer;

            protected override void EnableTimer() =>
                timer = new Timer(_ => MainLoop.Post(() => SendSignals()), null, 16, 16);

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }
    }

    public class StandInDeviceInfo : DeviceInfo
    {
        public StandInDeviceInfo()
        {
            CurrentOrientation = Display.WidthPixels > Display.HeightPixels ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize => new Size(Display.WidthPixels, Display.HeightPixels);

        public override Size ScaledScreenSize => new Size(Display.WidthPixels / Display.Density, Display.HeightPixels / Display.Density);

        public override double ScalingFactor => Display.Density;
    }

    /// <summary>The system styles (Device.Styles) in Android's text sizes.</summary>
    public class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            void Add(string key, double size) =>
                resources[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
            Add(Device.Styles.TitleStyleKey, 24);
            Add(Device.Styles.SubtitleStyleKey, 16);
            Add(Device.Styles.BodyStyleKey, 16);
            Add(Device.Styles.CaptionStyleKey, 12);
            Add(Device.Styles.ListItemTextStyleKey, 16);
            Add(Device.Styles.ListItemDetailTextStyleKey, 14);
            return resources;
        }
    }

    /// <summary>Keeps Application.Properties in the app's home (PropertyStore.forms), as on Android.</summary>
    public class Deserializer : IDeserializer
    {
        static string StoreFile => Path.Combine(DeviceRoot.AppHome, "PropertyStore.forms");

        static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            if (!File.Exists(StoreFile))
                return Task.FromResult<IDictionary<string, object>>(null);
            using (var stream = File.OpenRead(StoreFile))
                return Task.FromResult((IDictionary<string, object>)serializer.ReadObject(stream));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            using (var stream = File.Create(StoreFile))
                serializer.WriteObject(stream, new Dictionary<string, object>(properties));
            return Task.CompletedTask;
        }
    }
}
