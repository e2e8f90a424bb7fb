/*
 * Shows a splash screen while startup work runs, then opens MainActivity. On resume it registers a
 * certificate callback and runs the startup work off the UI thread. If WiFi is on and a user name
 * and password are stored, it starts a WiFi scan and races a 4-second delayed continuation against
 * the scan's Changed event. Whichever path proceeds first unsubscribes from the event, removes the
 * callback and starts MainActivity. When the scan wins and a network whose SSID matches the user
 * name is visible, it first connects to the controller. Both paths share the scan service, the
 * token source and the delay task through fields.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Util;
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.OnlineServices;
using Xamarin.Forms;

namespace DravoVio.Droid
{
    [Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : AppCompatActivity
    {
        static readonly string TAG = "X:" + typeof(SplashActivity).Name;

        IScanWifi _scanService;

        CancellationTokenSource tokenSource;
        Task endTask;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Forms.Init(this, savedInstanceState);
        }

        public override void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnCreate(savedInstanceState, persistentState);
            Forms.Init(this, savedInstanceState);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Removing the callback before adding it keeps a single registration when OnResume
            // runs more than once.
            ServicePointManager.ServerCertificateValidationCallback -= ServerCertificateValidationCallback;
            ServicePointManager.ServerCertificateValidationCallback += ServerCertificateValidationCallback;
            // SimulateStartup is async void, so this task completes at its first pending await,
            // not when startup ends.
            Task startupWork = new Task(() => { SimulateStartup(); });
            startupWork.Start();
        }

        private async void SimulateStartup()
        {
            int delayMS = 2000;

            _scanService = DependencyService.Get<IScanWifi>();

            // The settings are awaited before the condition below reads ApplicationOptions.
            await DependencyService.Get<ISettingsFile>().CreateSettings();

            // The scan path needs WiFi on and both UserName and Password non-blank; otherwise
            // MainActivity starts at once.
            if (_scanService != null && _scanService.IsWiFiEnabled() == true && !string.IsNullOrWhiteSpace(ApplicationOptions.UserName) && !string.IsNullOrWhiteSpace(ApplicationOptions.Password))
            {
                _scanService.Changed += ScanService_WiFiScanResultsEvent;

                delayMS = 4000;
                tokenSource = new CancellationTokenSource();
                var token = tokenSource.Token;

                try
                {
                    // The continuation is skipped if the scan handler cancels the token first.
                    // ThrowIfCancellationRequested also covers a cancel that lands after
                    // scheduling but before it runs. Either way, awaiting endTask throws
                    // TaskCanceledException, which the catch swallows.
                    endTask = Task.Delay(delayMS).ContinueWith((t1) =>
                    {
                        token.ThrowIfCancellationRequested();
                        if (_scanService == null)
                        {
                            _scanService = DependencyService.Get<IScanWifi>();
                        }

                        _scanService.Changed -= ScanService_WiFiScanResultsEvent;
                        ServicePointManager.ServerCertificateValidationCallback -= ServerCertificateValidationCallback;
                        StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));

                    }, token);
                    // The scan starts only after endTask is assigned, because the handler reads
                    // endTask's state as soon as results arrive.
                    _scanService.ScanWifiNetworksWithNoDelay();
                    await endTask;
                }
                catch (TaskCanceledException)
                {
                }

            }
            else
            {
                ServicePointManager.ServerCertificateValidationCallback -= ServerCertificateValidationCallback;
                StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
            }
        }

        private async void ScanService_WiFiScanResultsEvent(object sender, System.EventArgs e)
        {
            // If the delay path has already finished or been cancelled, the handler exits so
            // MainActivity is not started twice. Otherwise cancelling the token stops the delay
            // path.
            if (endTask.IsCanceled || endTask.IsCompleted || endTask.IsCompletedSuccessfully || endTask.IsFaulted)
            {
                return;
            }
            else
            {
                tokenSource.Cancel();
            }

            if (_scanService == null)
            {
                _scanService = DependencyService.Get<IScanWifi>();
            }
            _scanService.Changed -= ScanService_WiFiScanResultsEvent;

            // Any sender that is not this collection type leaves wifiResultsList null, which skips
            // the connection attempt.
            var wifiResultsList = sender as System.Collections.ObjectModel.ObservableCollection<Common.WiFi.WiFiModel>;

            if (wifiResultsList != null && wifiResultsList.Count > 0)
            {
                // The SSID is compared with UserName case-insensitively, e.g. "Ctrl" matches
                // "CTRL". The search runs over a new collection built from the results.
                if ((new System.Collections.ObjectModel.ObservableCollection<Common.WiFi.WiFiModel>(wifiResultsList)).FirstOrDefault(x => x.Ssid.ToUpperInvariant() == ApplicationOptions.UserName.ToUpperInvariant()) != null)
                {
                    // A non-empty TokenInput is used in place of Password.
                    if (!string.IsNullOrEmpty(ApplicationOptions.TokenInput))
                    {
                        await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.TokenInput);
                    }
                    else
                    {
                        await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password);
                    }

                    ServicePointManager.ServerCertificateValidationCallback -= ServerCertificateValidationCallback;
                }
            }

            // This point is reached whether or not a connection was attempted, so MainActivity
            // always follows a handled scan.
            ServicePointManager.ServerCertificateValidationCallback -= ServerCertificateValidationCallback;
            StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
        }

        private bool ServerCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // The controller's own certificate is signed by no authority; other hosts need a valid one.
            return sslPolicyErrors == SslPolicyErrors.None || (sender as HttpWebRequest)?.RequestUri.Host == ApplicationOptions.IPToCommunicate;
        }
    }
}
