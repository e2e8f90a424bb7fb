/*
 * Starts the application and keeps its controller connection status current. The constructor
 * resolves platform services, loads configuration and subscribes to connectivity changes. It then
 * starts Initialize, which picks the licence page or the main page from stored version flags and,
 * on iOS, tries to reconnect. Connectivity events and OnResume both lead to
 * HandleConnectivityChanged. That method matches the connected Wi-Fi SSID against
 * ApplicationOptions.UserName, calls ControllerManager.ConnectToController, and reports the
 * outcome through "Connection" messages and MainPage.UpdateConnectionStatus. OnSleep removes the
 * connectivity subscription and OnResume adds it back, while static callbacks registered through
 * SetOnSleepCallback and SetOnResumeCallback run first in each.
 */
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.View;
using System.Threading.Tasks;
using Xamarin.Forms;
using System;
using Xamarin.Essentials;
using DravoVio.OnlineServices;

namespace DravoVio
{
    public partial class App : Application
    {
        #region Data Members
        public static Size ScreenSize;
        private IService service;

        /// <summary>
        /// Raised with a null sender, after the static resume or sleep callback has run.
        /// </summary>
        public EventHandler OnResumeHandler;
        public EventHandler OnSleepHandler;
        public static App app;
        
        /// <summary>
        /// Each holds a single callback, and setting it again replaces the previous one.
        /// </summary>
        static Action _onSleepAction;
        static Action _onResumeAction;
        IScanWifi _scanService;
        ILocationService _locationService;
        IAppVersion appVersion;
        IMessageBoxService messageBoxService;
        public const string AndroidAppUrl = "https://play.google.com/store/apps/details?id=com.telvovelsellenix.containerLINK";
        public const string iOSAppUrl = "https://apps.apple.com/us/app/containerlink/id1387492814";
        public static bool IsUpgradePopupShownFirst = false;
        #endregion
        #region Constructor
        public App()
        {
            // An exception at any step is logged by message only and the constructor still
            // returns, so the steps after the failing one do not run.
            try
            {
                //Acquire syncfusion license key and Initialize
                Syncfusion.Licensing.SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");
                InitializeComponent();
                ApplicationOptions.IsReadOnly = true;
                ApplicationOptions.IsDemoMode = false;
                service = DependencyService.Get<IService>();
                messageBoxService = DependencyService.Get<IMessageBoxService>();
                appVersion = DependencyService.Get<IAppVersion>();
                _locationService = DependencyService.Get<ILocationService>();
                _scanService = DependencyService.Get<IScanWifi>();
                DataPlugin.ConfigData.Instance.InitializeConfiguration();
                // Removed in OnSleep and added again in OnResume, so events arriving while the app
                // sleeps are not handled.
                Plugin.Connectivity.CrossConnectivity.Current.ConnectivityChanged += CrossConnectivity_Changed;
                // Initialize is async void, so the constructor returns before its awaited steps
                // finish.
                Initialize();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, ex.Message);

            }
        }

        private void CrossConnectivity_Changed(object sender, Plugin.Connectivity.Abstractions.ConnectivityChangedEventArgs e)
        {
            
            HandleConnectivityChanged(e.IsConnected);
        }
        /// <summary>
        /// Callers do not await this method. A lost connection is acted on only if the app was
        /// marked connected. On reconnect, the SSID and stored credentials decide whether to reuse
        /// the connection, connect, or report disconnected.
        /// </summary>
        private async void HandleConnectivityChanged(bool isConnected)
        {
            if(!isConnected)
            {
                // Repeated disconnect events therefore send the "Lost the communication" message
                // and log entry only once, until something sets IsConnectedToController true
                // again.
                if(!ApplicationOptions.IsConnectedToController)
                {
                    return;
                }
                ApplicationOptions.IsConnectedToController = false;
                MessagingCenter.Send<App, string>(this, "Connection", "Lost the communication with Controller");
                // Sent on behalf of ControllerManager with an empty payload to subscribers of
                // "ContainerState".
                MessagingCenter.Send<ControllerManager, string>(ControllerManager.Instance, "ContainerState", string.Empty);
                LogHelper.WriteLog(LogType.Error, "Connection lost with controller");
                DravoVio.MainPage.UpdateConnectionStatus(false);
            }
            else
            {
                // Prevents a second connect attempt from starting while one is already running.
                if (ControllerManager.Instance.IsInProcessOfConnecting)
                    return;
                if (string.IsNullOrWhiteSpace(ApplicationOptions.UserName))
                {
                    DravoVio.MainPage.UpdateConnectionStatus(false);
                    return;
                }
                // On iOS 13 and later the Wi-Fi SSID is only readable with location permission, so
                // the permission flow is awaited before GetConnectedSSID.
                if (Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
                {
                    await HandleLocationPermission();
                }
                var ssid=_scanService.GetConnectedSSID();
                if(string.IsNullOrWhiteSpace(ssid) || string.IsNullOrWhiteSpace(ApplicationOptions.UserName))
                {
                    ApplicationOptions.IsConnectedToController = false;
                    DravoVio.MainPage.UpdateConnectionStatus(false);
                    return;
                }
                Tuple<bool, string, IconType> result = null;
                // Strips quotes and upper-cases, for example "\"ctrl01\"" becomes "CTRL01".
                // UserName is compared below in upper case as well.
                ssid = ssid.Replace("\"", string.Empty).Trim().ToUpper();
                // Android reports "<unknown ssid>" when the name cannot be read. After
                // upper-casing, this becomes empty here, and the check at the password step still
                // allows a connect attempt.
                if(ssid=="<UNKNOWN SSID>")
                {
                    ssid = string.Empty;
                }
                // Already connected to the network named by UserName: the connected state is
                // re-announced without reconnecting.
                if (ApplicationOptions.IsConnectedToController && ssid == ApplicationOptions.UserName.ToUpper())
                {
                    MessagingCenter.Send<App, string>(this, "Connection", "TRUE");
                    DravoVio.MainPage.UpdateConnectionStatus(true);
                    return;
                }
                // Connects only when a password is stored and the SSID is either empty or equals
                // UserName. For example, SSID "OTHERNET" with UserName "ctrl01" skips the connect,
                // leaving result null.
                if(!string.IsNullOrWhiteSpace(ApplicationOptions.Password))
                {
                    if(string.IsNullOrWhiteSpace(ssid) || ssid==ApplicationOptions.UserName.ToUpper())
                        result = await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password);
                }
                // A null result covers both a skipped connect and a null return from
                // ConnectToController. Either way the app is marked disconnected.
                if(result==null || result?.Item1==false)
                {
                    ApplicationOptions.IsConnectedToController = false;
                    DravoVio.MainPage.UpdateConnectionStatus(false);
                    return;
                }
                MessagingCenter.Send<App, string>(this, "Connection", "TRUE");
                DravoVio.MainPage.UpdateConnectionStatus(true);
            }
        }
        private async void Initialize()
        {
            ISettingsFile settingsFile = DependencyService.Get<ISettingsFile>();
            // Awaited first, so the settings exist before the licence and version checks below.
            await settingsFile.CreateSettings();
            var currentVersionCode = DependencyService.Get<IAppVersion>().GetBuild();
            _scanService = DependencyService.Get<IScanWifi>();
            // Compares the stored version with the current build. For example, LAST_VERSION "1.2"
            // with an empty VersionCode gives version "1.2". A current build of "1.3" then
            // differs, so LICENCE_AGREEMENT_ACCEPT becomes "false", LAST_VERSION becomes "1.3",
            // and the EULA page is shown.
            if (ApplicationOptions.IsLicenseAgreementUpdated)
            {
                string version = "";
                if ((Current.Properties.ContainsKey("LAST_VERSION") && ApplicationOptions.VersionCode == ""))
                {
                    version = Current.Properties["LAST_VERSION"].ToString();
                }
                else
                {
                    version = ApplicationOptions.VersionCode;
                }
                if (currentVersionCode?.ToUpperInvariant() != version)
                {
                    Current.Properties["LICENCE_AGREEMENT_ACCEPT"] = "false";
                    Current.Properties["LAST_VERSION"] = currentVersionCode?.ToUpperInvariant();
                }
                else
                {
                    Current.Properties["LICENCE_AGREEMENT_ACCEPT"] = "true";
                }
            }


            // A missing key or any value other than "true" shows EULA(true) instead of MainPage.
            if (Current.Properties.ContainsKey("LICENCE_AGREEMENT_ACCEPT"))
            {
                if (Application.Current.Properties["LICENCE_AGREEMENT_ACCEPT"].ToString() == "true")
                {
                    MainPage = new MainPage();
                }
                else
                {
                    MainPage = new EULA(true);
                }

            }
            else
            {
                MainPage = new EULA(true);
            }
            // On Android a connection flag already set at startup is announced straight away,
            // without checking the SSID.
            if (Device.RuntimePlatform == Device.Android && ApplicationOptions.IsConnectedToController)
            {
                DravoVio.MainPage.UpdateConnectionStatus(true);
                MessagingCenter.Send<App, string>(this, "Connection", "TRUE");
            }
            // On iOS, a reconnect is tried only when the Wi-Fi name equals UserName, ignoring
            // case, and a password is stored. Unlike HandleConnectivityChanged, an empty SSID here
            // ends as disconnected.
            if(!ApplicationOptions.IsConnectedToController && Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
            {
                await HandleLocationPermission();
                var connectedWifi = _scanService.GetConnectedSSID();
                if(string.IsNullOrWhiteSpace(connectedWifi))
                {
                    ApplicationOptions.IsConnectedToController = false;
                    DravoVio.MainPage.UpdateConnectionStatus(false);
                    return;
                }
                connectedWifi = connectedWifi.Replace("\"", string.Empty).Trim().ToUpper();
                if (connectedWifi == ApplicationOptions.UserName.ToUpper()&& string.IsNullOrWhiteSpace(ApplicationOptions.Password)==false)
                {
                    var result = await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password);
                    if(result==null || result?.Item1==false)
                    {
                        DravoVio.MainPage.UpdateConnectionStatus(false);
                        return;
                    }
                    DravoVio.MainPage.UpdateConnectionStatus(true);
                    MessagingCenter.Send<App, string>(this, "Connection", "TRUE");
                }
                    
            }
        }
        #endregion
        #region Location Permission Handling
        /// <summary>
        /// Handle location permission for particular version of the OS
        /// </summary>
        /// <returns></returns>
        private async Task HandleLocationPermission()
        {
            // Only the major OS version is parsed: "13.4.1" gives 13 and runs the permission flow,
            // while "12.5" does nothing. Any exception, including a non-numeric major part, is
            // caught and ignored.
            try
            {
                var version = appVersion.GetOsVersion();
                if (!string.IsNullOrEmpty(version))
                {
                    var versionCode = Convert.ToInt32(version.Split('.')[0]);
                    if (versionCode >= 13)
                    {
                        var permissionStatus = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.LocationWhenInUse);
                        // Unknown status triggers a request, and a toast appears if any requested
                        // permission comes back Denied.
                        if (permissionStatus == Plugin.Permissions.Abstractions.PermissionStatus.Unknown)
                        {
                            if ((await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.LocationWhenInUse)).ContainsValue(Plugin.Permissions.Abstractions.PermissionStatus.Denied))
                                DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                        }
                        else if (permissionStatus == Plugin.Permissions.Abstractions.PermissionStatus.Denied)
                        {
                            // The Denied and Disabled branches differ only in dialog text and in
                            // the flag passed to LocationServiceEnable: false here, true for
                            // Disabled.
                            var dialogResult = await messageBoxService.Show("Turn on Location services", "Wifi/Location permission required to communicate with the controller", Common.IconType.MaterialIcon, MessageBoxButtons.YesNo);
                            if (dialogResult == 0)
                            {
                                _locationService.LocationServiceEnable(false);
                            }
                            else
                                DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                        }
                        else if (permissionStatus == Plugin.Permissions.Abstractions.PermissionStatus.Disabled)
                        {
                            var dialogResult = await messageBoxService.Show("Turn on Location services need to be on for this app to use of Wi-Fi",
                                "Enable Location Services in Settings > Privacy > Location Services to use this feature", Common.IconType.MaterialIcon, MessageBoxButtons.YesNo);
                            if (dialogResult == 0)
                            {
                                _locationService.LocationServiceEnable(true);
                            }
                            else
                                DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }
        #endregion
        #region Instance
        /// <summary>
        /// Returns the static app field when it is set. Otherwise it constructs and returns a new
        /// App on each call without storing it.
        /// </summary>
        public static App Instance
        {
            get
            {
                if (app == null)
                    return new App();

                return app;
            }
        }
        #endregion
        #region Application OverridesMethods
        protected override void OnStart()
        {
        }

        /// <summary>
        /// The static callback runs first, then OnSleepHandler, then the flag and unsubscribe
        /// steps, whose exceptions are swallowed.
        /// </summary>
        protected override void OnSleep()
        {
            _onSleepAction?.Invoke();
            OnSleepHandler?.Invoke(null, new EventArgs());
            try
            {
                if (DependencyService.Get<IService>() != null)
                {
                    // CancelDownloadOnSleep is set only when an IService implementation resolves.
                    ApplicationOptions.CancelDownloadOnSleep = true;
                }
                Plugin.Connectivity.CrossConnectivity.Current.ConnectivityChanged -= CrossConnectivity_Changed;

            }
            catch(Exception)
            {
                
            }
        }
        /// <summary>
        /// Stops reacting to connectivity changes, marks the app disconnected and disconnects from
        /// the currently connected SSID.
        /// </summary>
        public void InitializeDemoMode()
        {
            Plugin.Connectivity.CrossConnectivity.Current.ConnectivityChanged -= CrossConnectivity_Changed;
            ApplicationOptions.IsConnectedToController = false;
            _scanService.DisConnect(_scanService.GetConnectedSSID());
        }
        /// <summary>
        /// On iOS, while a connect is running or CanAutoReconnect is false, only the static resume
        /// callback runs. OnResumeHandler and resubscription are skipped in that case.
        /// </summary>
        protected override void OnResume()
        {            
            if(Device.RuntimePlatform==Device.iOS)
            {
                if(ControllerManager.Instance.IsInProcessOfConnecting || !_scanService.CanAutoReconnect)
                {                    
                    _onResumeAction?.Invoke();
                    return;
                }
            }
            if (!ApplicationOptions.IsDemoMode)
            {               
                HandleConnectionStatus();
            }
            _onResumeAction?.Invoke();
            OnResumeHandler?.Invoke(null, new EventArgs());
            if (!ApplicationOptions.IsDemoMode)
            {
                // Removing before adding keeps a single subscription even if resume runs without a
                // preceding sleep.
                Plugin.Connectivity.CrossConnectivity.Current.ConnectivityChanged -= CrossConnectivity_Changed;
                Plugin.Connectivity.CrossConnectivity.Current.ConnectivityChanged += CrossConnectivity_Changed;
            }

        }
        #endregion
        #region OrientationChange Handler
        internal static void SetOnSleepCallback(Action action)
        {
            _onSleepAction = action;
        }
        internal static void SetOnResumeCallback(Action action)
        {
            _onResumeAction = action;
        }
        #endregion
        #region Connection Handler
        /// <summary>
        /// Skipped while a connect is running or when no _scanService is available.
        /// </summary>
        async private void HandleConnectionStatus()
        {
            if (ControllerManager.Instance.IsInProcessOfConnecting)
                return;

            // When GetWifiConnectionStatus returns false, IsWiFiEnabled is used instead. Wi-Fi
            // merely being on therefore enters the connected branch, where the SSID checks decide
            // the result.
            if (_scanService != null)
            {
                var isConnected = await _scanService.GetWifiConnectionStatus();
                if (isConnected == false)
                {
                    isConnected = _scanService.IsWiFiEnabled();
                }
                HandleConnectivityChanged(isConnected);
            }
        }
        #endregion
    }
}
