/*
 * Decides the app's first page and keeps the app's controller-connection state in step with Wi-Fi
 * changes. Start-up checks the stored licence-acceptance flag against the current build, then
 * shows either the EULA or the main menu. On iOS, it may request location permission and try to
 * reconnect to the controller whose Wi-Fi SSID matches the saved user name. Connectivity events,
 * app resume and start-up all feed the shared ApplicationOptions.IsConnectedToController flag and
 * broadcast "ContainerState" through MessagingCenter: an empty string means disconnected, and an
 * SSID means connected. Sleep unsubscribes from connectivity events and resume subscribes again.
 */
using DravoVio;
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.OnlineServices;
using Plugin.Connectivity;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Forms.Device;

namespace Telvovel.DataLinePhone.Views
{
    public partial class App : Application
    {
        /// <summary>
        /// Single-slot callbacks shared by every App instance; each Set call replaces the previous
        /// action, and a null slot is skipped on sleep or resume.
        /// </summary>
        private static Action _onSleepAction;
        private static Action _onResumeAction;
        private IScanWifi _scanService;
        private IAppVersion appVersion;
        IMessageBoxService messageBoxService;
        private ILocationService _locationService;
        public static bool IsUpgradePopupShownFirst = false;

        public App()
        {
            Syncfusion.Licensing.SyncfusionLicenseProvider.RegisterLicense("YOUR_SYNCFUSION_LICENSE_KEY");
            InitializeComponent();
            messageBoxService = DependencyService.Get<IMessageBoxService>();
            appVersion = DependencyService.Get<IAppVersion>();
            // A "LocationPermissionGranted" message from any sender starts a Wi-Fi scan through
            // PermissionGranted; the containerId argument is always null here.
            MessagingCenter.Subscribe<object>(this, "LocationPermissionGranted", sender => PermissionGranted(sender, null));
            ControllerManager.Instance.IsSettingsPageOpened = false;
            _scanService = DependencyService.Get<IScanWifi>();
            _locationService = DependencyService.Get<ILocationService>();
            ApplicationOptions.IsDemoMode = false;
            // Initialize is async void, so the constructor returns before it finishes, and
            // MainPage may be assigned only after its first await.
            Initialize();
        }

        async void Initialize()
        {
            _scanService = DependencyService.Get<IScanWifi>();
            if (Device.RuntimePlatform == "iOS")
            {
               await DependencyService.Get<ISettingsFile>().CreateSettings();
            }
            var appBuild = DependencyService.Get<IAppVersion>().GetBuild();
            // When the licence agreement has been updated, acceptance is tied to the build. The
            // stored LAST_VERSION is used only when VersionCode is empty. For example, with
            // LAST_VERSION "B12" and build "b13", "B13" differs, so acceptance resets to "false",
            // LAST_VERSION becomes "B13", and the EULA is shown below.
            if (ApplicationOptions.IsLicenseAgreementUpdated)
            {
                var isContains = Current.Properties.ContainsKey("LAST_VERSION");
                string value = "";
                if (isContains && ApplicationOptions.VersionCode == "")
                {
                    value = Current.Properties["LAST_VERSION"].ToString();
                }
                else
                {
                    value = ApplicationOptions.VersionCode;
                }

                // The build is upper-cased but the compared value is not, so a stored lower-case
                // VersionCode never matches.
                if (appBuild?.ToUpperInvariant() != value)
                {
                    Current.Properties["LICENCE_AGREEMENT_ACCEPT"] = "false";
                    Current.Properties["LAST_VERSION"] = appBuild?.ToUpperInvariant();
                }
                else
                    Current.Properties["LICENCE_AGREEMENT_ACCEPT"] = "true";
            }
            // A missing key means acceptance was never recorded, which leads to the else branch
            // that shows the EULA.
            if (Current.Properties.ContainsKey("LICENCE_AGREEMENT_ACCEPT"))
            {
                if (Current.Properties["LICENCE_AGREEMENT_ACCEPT"].ToString() == "true")
                {
                    MainPage = new MainPage();
                    var masterPage = MainPage as MasterDetailPage;
                    var menu = masterPage.Master as MasterPage;
                    if (ApplicationOptions.IsConnectedToController)
                    {
                        menu.NavigateTo(typeof(StatusPage));
                    }
                    else
                    {
                        if (Device.RuntimePlatform == "Android")
                        {
                            menu.NavigateTo(typeof(WifiSettingsPage));
                        }
                        else if (Device.RuntimePlatform == "iOS")
                        {
                            // iOS first shows a login page as the detail page and replaces it with
                            // the status page only if the automatic connection below succeeds.
                            masterPage.Detail = new NavigationPage(new LoginPage("")) as NavigationPage;

                            await HandleLocationPermission();
                            var ssid = _scanService.GetConnectedSSID();
                            if (string.IsNullOrWhiteSpace(ssid))
                            {
                                ApplicationOptions.IsConnectedToController = false;
                                MessagingCenter.Send(ControllerManager.Instance, "ContainerState", string.Empty);
                                // With no SSID, this branch subscribes here because the early
                                // return skips the subscription at the end of the method.
                                CrossConnectivity.Current.ConnectivityChanged += CrossConnectivity_Changed;
                                return;
                            }

                            // Quotes and spaces are stripped and the result upper-cased, so
                            // "\"Ctrl01\" " becomes "CTRL01" before matching the upper-cased user
                            // name.
                            ssid = ssid.Replace("\"", string.Empty).Trim().ToUpper();
                            if (ssid == ApplicationOptions.UserName.ToUpper()
                                && !string.IsNullOrWhiteSpace(ApplicationOptions.Password))
                            {
                                var result = await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password);
                                if (result.Item1)
                                {
                                    menu.NavigateTo(typeof(StatusPage));
                                }
                            }
                        }
                    }
                }
                else
                {
                    MainPage = new EULA(true);
                }
            }
            else
            {
                MainPage = new EULA(true);

                if (Device.RuntimePlatform == "iOS")
                {
                    await HandleLocationPermission();
                }
            }

            // Reached on every path except the early return above, so at most one subscription is
            // added per Initialize call.
            CrossConnectivity.Current.ConnectivityChanged += CrossConnectivity_Changed;
        }

        private void CrossConnectivity_Changed(object sender, Plugin.Connectivity.Abstractions.ConnectivityChangedEventArgs e)
        {
            LogHelper.WriteLog(LogType.Info, "CrossConnectivity_Changed - IsConnected - " + e.IsConnected.ToString());
            HandleConnectivityChanged(e.IsConnected);
        }

        /// <summary>
        /// Async void, so callers such as HandleConnectionStatus continue without waiting for a
        /// reconnect attempt to finish.
        /// </summary>
        private async void HandleConnectivityChanged(bool isConnected)
        {
            if (!isConnected)
            {
                // A drop in connectivity is broadcast only when the app was connected, so repeated
                // disconnect events do not resend "ContainerState".
                if (!ApplicationOptions.IsConnectedToController)
                {
                    return;
                }

                ApplicationOptions.IsConnectedToController = false;
                MessagingCenter.Send(ControllerManager.Instance, "ContainerState", string.Empty);
            }
            else
            {
                // Skips the check while a connection attempt is already running, so two
                // ConnectToController calls do not overlap.
                if (ControllerManager.Instance.IsInProcessOfConnecting)
                {
                    return;
                }

                // Without a saved user name there is no controller to match, so the app is marked
                // disconnected straight away.
                if (string.IsNullOrWhiteSpace(ApplicationOptions.UserName))
                {
                    ApplicationOptions.IsConnectedToController = false;
                    MessagingCenter.Send(ControllerManager.Instance, "ContainerState", string.Empty);
                    return;
                }

                if (Device.RuntimePlatform == "iOS")
                {
                    await HandleLocationPermission();
                }

                var ssid = _scanService.GetConnectedSSID();
                if (string.IsNullOrWhiteSpace(ssid) && string.IsNullOrWhiteSpace(ApplicationOptions.UserName))
                {
                    ApplicationOptions.IsConnectedToController = false;
                    MessagingCenter.Send(ControllerManager.Instance, "ContainerState", string.Empty);
                    return;
                }

                ssid = (ssid ?? string.Empty).Replace("\"", string.Empty).Trim().ToUpper();
                // These placeholder names are treated as having no SSID, which still allows a
                // connection attempt below.
                if (ssid == "<UNKNOWN SSID>" || ssid == "WI-FI")
                {
                    ssid = string.Empty;
                }

                Tuple<bool, string, IconType> result = null;
                // As in the start-up path, the stored user name is upper-cased before comparing
                // against the upper-cased SSID.
                if (ApplicationOptions.IsConnectedToController && ssid == ApplicationOptions.UserName.ToUpper())
                {
                    // Already connected to the matching network: only the connected state is
                    // rebroadcast, with the SSID, and no new connection is made.
                    MessagingCenter.Send(ControllerManager.Instance, "ContainerState", ssid);
                    return;
                }

                if (!string.IsNullOrWhiteSpace(ApplicationOptions.Password))
                {
                    // A connection is attempted only when a password is saved and the SSID is
                    // blank or equals the user name. Any other SSID leaves result null and falls
                    // through to the disconnected state.
                    if (string.IsNullOrWhiteSpace(ssid) || ssid== ApplicationOptions.UserName.ToUpper())
                    {
                        result = await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password);    
                    }
                }

                if (result == null || !result.Item1)
                {
                    ApplicationOptions.IsConnectedToController = false;
                    MessagingCenter.Send(ControllerManager.Instance, "ContainerState", string.Empty);
                }
            }
        }

        /// <summary>
        /// Runs only when the major OS version is 13 or higher; "13.4.1" splits to 13 and proceeds,
        /// while "12.5" skips every prompt. Any exception, including one from a non-numeric
        /// version, ends the method without further action.
        /// </summary>
        async Task HandleLocationPermission()
        {
            try
            {
                var osVersion = appVersion.GetOsVersion();
                if(!string.IsNullOrEmpty(osVersion) && Convert.ToInt32(osVersion.Split('.')[0])>=13)
                {
                    var permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.LocationWhenInUse);
                    // A status of Unknown means the user has not been asked yet, so the system
                    // request is shown. A Denied answer results in only a toast message.
                    if (permissionStatus == PermissionStatus.Unknown)
                    {
                        var result2 = await CrossPermissions.Current.RequestPermissionsAsync(Permission.LocationWhenInUse);
                        if (result2.ContainsValue(PermissionStatus.Denied))
                        {
                            DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                            return;
                        }
                    }
                    else if (permissionStatus == PermissionStatus.Denied)
                    {
                        var result = await messageBoxService.Show("Turn on Location services", "Wifi/Location permission required to communicate with the controller", IconType.Info, MessageBoxButtons.YesNo);
                        // When Show returns 0, LocationServiceEnable is called with false for the
                        // Denied case; any other result shows the toast.
                        if (result == 0)
                        {
                            _locationService.LocationServiceEnable(false);
                        }
                        else
                        {
                            DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                        }
                    }
                    else if (permissionStatus == PermissionStatus.Disabled)
                    {
                        var result = await messageBoxService.Show("Turn on Location services need to be on for this app to use of Wi-Fi", "Enable Location Services in Settings > Privacy > Location Services to use this feature", IconType.Info, MessageBoxButtons.YesNo);
                        if (result == 0)
                        {
                            // For the Disabled case, the same 0 result calls LocationServiceEnable
                            // with true instead.
                            _locationService.LocationServiceEnable(true);
                        }
                        else
                        {
                            DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                        }
                    }
                }
            }
            catch (Exception)
            {
               
            }
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
            _onSleepAction?.Invoke();
            // Events are not handled while the app sleeps; OnResume subscribes again after it has
            // checked the current state.
            CrossConnectivity.Current.ConnectivityChanged -= CrossConnectivity_Changed;
        }

        protected async override void OnResume()
        {
            if (Device.RuntimePlatform == "iOS")
            {
                // On iOS, the reconnect check is skipped while a connection is in progress or the
                // scan service reports it cannot reconnect automatically. The resume callback
                // still runs, but the connectivity subscription is not restored on this path.
                if (ControllerManager.Instance.IsInProcessOfConnecting || !_scanService.CanAutoReconnect)
                {
                    _onResumeAction?.Invoke();
                    return;
                }
            }

            if (!ApplicationOptions.IsDemoMode)
            {
                await HandleConnectionStatus();
            }
            _onResumeAction?.Invoke();
            if (!ApplicationOptions.IsDemoMode)
            {
                // Removing the handler before adding it keeps exactly one subscription, even if it
                // was never removed, because removing an absent handler has no effect.
                CrossConnectivity.Current.ConnectivityChanged -= CrossConnectivity_Changed;
                CrossConnectivity.Current.ConnectivityChanged += CrossConnectivity_Changed;
            }
        }

        /// <summary>
        /// Works out whether Wi-Fi counts as connected and passes that to the shared connectivity
        /// handler. If the connection status is false, whether Wi-Fi is enabled is used instead.
        /// </summary>
        async Task HandleConnectionStatus()
        {
            if (ControllerManager.Instance.IsInProcessOfConnecting)
            {
                return;
            }

            if (_scanService != null)
            {
                bool status = await _scanService.GetWifiConnectionStatus();
                if (!status)
                {
                    status = _scanService.IsWiFiEnabled();
                }
                // Not awaited, because HandleConnectivityChanged is async void; OnResume continues
                // to the resume callback while a reconnect may still be in progress.
                HandleConnectivityChanged(status);
            }
        }

        internal static void SetOnSleepCallback(Action action)
        {
            _onSleepAction = action;
        }

        internal static void SetOnResumeCallback(Action action)
        {
            _onResumeAction = action;
        }

        public void PermissionGranted(object sender, string containerId)
        {
            _scanService?.ScanWifiNetworks();
        }

        /// <summary>
        /// Demo mode stops reacting to connectivity, marks the controller as disconnected and
        /// disconnects from whatever SSID is currently connected. This matches the IsDemoMode
        /// checks in OnResume that skip connection handling.
        /// </summary>
        public void InitializeDemoMode()
        {
            CrossConnectivity.Current.ConnectivityChanged -= CrossConnectivity_Changed;
            ApplicationOptions.IsConnectedToController = false;
            _scanService.DisConnect(_scanService.GetConnectedSSID());
        }
    }
}
