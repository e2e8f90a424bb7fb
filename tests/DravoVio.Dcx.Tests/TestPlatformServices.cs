using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace DravoVio.Dcx.Tests
{
    /// <summary>
    /// Test stand-in for the platform services that Forms.Init installs on the device. The parser
    /// only needs DependencyService, which asks them for the assemblies to scan.
    /// </summary>
    internal class TestPlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;
        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// Runs the action at once on the calling thread. IsInvokeRequired is false, and there is
        /// no main loop to post to.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();
        /// <summary>
        /// Nothing here animates. Code that asks for a ticker throws NotSupportedException.
        /// </summary>
        public Ticker CreateTicker() => throw new NotSupportedException();
        /// <summary>
        /// DependencyService scans only this test assembly, so services come from the explicit
        /// Register calls.
        /// </summary>
        public Assembly[] GetAssemblies() => new[] { typeof(TestPlatformServices).Assembly };
        public string GetHash(string input) => input;
        public string GetMD5Hash(string input) => input;
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) { }
        /// <summary>
        /// Timers never tick here. TickingPlatformServices replaces this where a test needs them.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) { }
        public void QuitApplication() { }
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => default;
    }
}
