/*
 * Drives the login screen. It fills the container ID and token fields and enables token entry and
 * the login button as they fill. On login it connects through ControllerManager.Instance, shows
 * the result, then goes to StatusPage or may open Wi-Fi settings. Services come from
 * DependencyService except in demo mode, where fixed values fill the fields and login returns at
 * once. On iOS, OnResume refreshes the fields, subscribes ContainerStateChanged to
 * "ContainerState" messages and checks location permission, and OnSleep unsubscribes. Appearing
 * and two commands manage an upgrade popup that links to the app's store page.
 */
namespace Telvovel.DataLinePhone.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using DravoVio.CommonInterfaces;
    using DravoVio.Common.Resources;
    using DravoVio.Common;
    using DravoVio.OnlineServices;
    using System.Windows.Input;
    using Xamarin.Forms;
    using DravoVio.BaseViewModelCode;
    using Telvovel.DataLinePhone.Views;
    using Plugin.Permissions;
    using Plugin.Permissions.Abstractions;
    using Xamarin.Essentials;
    using PermissionStatus = Plugin.Permissions.Abstractions.PermissionStatus;

    /// <summary>
    /// Login Page View Model Class
    /// </summary>
    internal class LoginPageViewModel : BaseViewModel
    {
        #region Private Fields
        /// <summary>
        /// Handle controller communication related properties
        /// </summary>
        private IScanWifi _wifiScanService;
        /// <summary>
        /// Like the other services, this is resolved from DependencyService in the constructor only
        /// outside demo mode and stays null in demo mode; OnLoginClicked returns on demo mode
        /// before it would use it.
        /// </summary>
        private IMessageBoxService _messageService;
        private IService _restService;
        public string SelectedSsid { get; set; }
        /// <summary>
        /// Store page address picked per platform in the constructor and opened by
        /// InstallNowAction; on platforms other than Android and iOS it stays empty.
        /// </summary>
        private string appUrl = string.Empty;
        /// <summary>
        /// Starts true, so the upgrade popup is visible until NotNowAction or Appearing sets
        /// PopUpStatusVisible to false.
        /// </summary>
        private bool _popUpStatusVisible = true;
        /// <summary>
        /// These three are also resolved only outside demo mode and stay null in demo mode.
        /// </summary>
        ILocationService _locationService;
        IAppVersion appVersion;
        IConnectionSwitch connectionSwitch;

        /// <summary>
        /// Flag to check whether page is disappeared or not
        /// </summary>
        private bool isPageDisAppeared;

        /// <summary>
        /// Flag to hold the state of does Settings page is opened.
        /// </summary>
        private bool isSettingsPageOpened;

        /// <summary>
        /// Should show container is not connected message or not
        /// True if login button is clicked.
        /// False if not connected Event triggered.
        /// </summary>
        private bool showNotConnectedMessage;

        /// <summary>
        /// Backing field for container ID
        /// </summary>
        private string _containerID;

        /// <summary>
        /// Backing field for container ID enabled property
        /// </summary>
        private bool _isContainerIdEnabled;

        /// <summary>
        /// Backing field for token enabled property
        /// </summary>
        private bool _isTokenEnabled;

        /// <summary>
        /// Backing field for login button enabled property
        /// </summary>
        private bool _isLoginButtonEnabled;

        /// <summary>
        /// Backing field for token property
        /// </summary>
        private string _token;

        /// <summary>
        /// Backing field for is password property
        /// </summary>
        private bool _isPassword;

        /// <summary>
        /// Backing field for password image source
        /// </summary>
        private string _passwordImageSource;

        /// <summary>
        /// Backing field for login page busy indicator
        /// </summary>
        private bool _showBusyIndicator;

        /// <summary>
        /// Backing field for enabled property of login page (when busy indicator is running)
        /// </summary>
        private bool _isPageEnabled;

        #endregion

        #region Constructor
        /// <summary>
        /// ContainerID is set before Token because their setters chain: ContainerID enables or
        /// disables token entry, and Token enables or disables the login button. The final flags
        /// therefore follow whatever values end up in the fields.
        /// </summary>
        public LoginPageViewModel(string ssid)
        {
            // appUrl is chosen per platform; any other platform leaves it empty.
            if (Device.RuntimePlatform == "Android")
            {
                appUrl = "https://play.google.com/store/apps/details?id=YOUR_ANDROID_APP_ID";
            }
            if (Device.RuntimePlatform == "iOS")
            {
                appUrl = "https://apps.apple.com/us/app/containerlink/idYOUR_IOS_APP_ID";
            }
            this.LoginCommand = new DelegateCommand(this.OnLoginClicked);
            this.PasswordImageTapped = new DelegateCommand(this.OnPasswordImageTapped);

            // Starts with the token masked; the icon set at the end of the constructor matches
            // this state.
            this.IsPassword = true;
            this.IsContainerIdEnabled = false;
            this.IsPageEnabled = true;
            this.SelectedSsid = ssid;
            // Demo mode skips every service lookup and fills the fields with fixed demo values
            // instead.
            if (!ApplicationOptions.IsDemoMode)
            {
                this._wifiScanService = DependencyService.Get<IScanWifi>();
                this._messageService = DependencyService.Get<IMessageBoxService>();
                this._restService = DependencyService.Get<IService>();
                this._locationService = DependencyService.Get<ILocationService>();
                this.appVersion = DependencyService.Get<IAppVersion>();
                this.connectionSwitch = DependencyService.Get<IConnectionSwitch>();
                // On iOS a blank ssid argument falls back first to the currently connected SSID
                // and then to ApplicationOptions.UserName. For example, an empty ssid with no
                // connected network yields the saved user name. Other platforms use ssid as given,
                // even when empty.
                if (Device.RuntimePlatform == "iOS")
                {
                    if (string.IsNullOrEmpty(ssid))
                    {
                        string ssid1 = _wifiScanService.GetConnectedSSID();
                        if(!string.IsNullOrEmpty(ssid1))
                        {
                            this.ContainerID = ssid1;
                        }
                        else
                        {
                            this.ContainerID = ApplicationOptions.UserName;
                        }
                    }
                    else
                    {
                        this.ContainerID = ssid;
                    }
                }
                else
                {
                    this.ContainerID = ssid;
                }
                // A non-blank ID restores the saved TokenInput, and the Token setter then enables
                // login only if that value is non-blank; a blank ID leaves token entry and login
                // disabled.
                if (!string.IsNullOrWhiteSpace(this.ContainerID))
                {
                    this.Token = DravoVio.Common.ApplicationOptions.TokenInput;
                }
                else
                {
                    this.IsTokenEnabled = false;
                    this.IsLoginButtonEnabled = false;
                }
            }
            else
            {
                this.ContainerID = "DEMO123456Z";
                this.Token = "TAUFTAAF";
            }
            this.PasswordImageSource = @"icon_invisible.png";
            // The lifecycle callbacks are registered only on iOS; OnResume is where the
            // "ContainerState" subscription and the location permission check happen.
            if (Device.RuntimePlatform == "iOS")
            {
                App.SetOnSleepCallback(OnSleep);
                App.SetOnResumeCallback(OnResume);
            }
            // Until a login starts, ContainerStateChanged may report a failed connection.
            showNotConnectedMessage = true;
            NotNowCommand = new Command(NotNowAction);
            InstallNowCommand = new Command(InstallNowAction);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the Container ID
        /// </summary>
        public string ContainerID
        {
            get
            {
                return this._containerID;
            }

            set
            {
                this._containerID = value;
                this.RaisePropertyChanged("ContainerID");
                // Each assignment re-derives IsTokenEnabled, so clearing the ID to blank disables
                // token entry.
                this.IsTokenEnabled = !string.IsNullOrWhiteSpace(this._containerID);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether container ID enabled or not
        /// </summary>
        public bool IsContainerIdEnabled
        {
            get
            {
                return this._isContainerIdEnabled;
            }

            set
            {
                this._isContainerIdEnabled = value;
                this.RaisePropertyChanged("IsContainerIdEnabled");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Token is enabled or not
        /// </summary>
        public bool IsTokenEnabled
        {
            get
            {
                return this._isTokenEnabled;
            }

            set
            {
                this._isTokenEnabled = value;
                this.RaisePropertyChanged("IsTokenEnabled");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether login button is enabled or not
        /// </summary>
        public bool IsLoginButtonEnabled
        {
            get
            {
                return this._isLoginButtonEnabled;
            }

            set
            {
                this._isLoginButtonEnabled = value;
                this.RaisePropertyChanged("IsLoginButtonEnabled");
            }
        }

        /// <summary>
        /// Gets or sets login page token
        /// </summary>
        public string Token
        {
            get
            {
                return this._token;
            }

            set
            {
                this._token = value;
                this.RaisePropertyChanged("Token");
                // Each assignment re-derives IsLoginButtonEnabled from whether the token is
                // non-blank.
                this.IsLoginButtonEnabled = !string.IsNullOrWhiteSpace(this._token);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether password content in plain text is visible or not
        /// </summary>
        public bool IsPassword
        {
            get
            {
                return this._isPassword;
            }

            set
            {
                this._isPassword = value;
                this.RaisePropertyChanged("IsPassword");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the password image source
        /// </summary>
        public string PasswordImageSource
        {
            get
            {
                return this._passwordImageSource;
            }

            set
            {
                this._passwordImageSource = value;
                this.RaisePropertyChanged("PasswordImageSource");
            }
        }

        /// <summary>
        /// Bound to the upgrade popup: NotNowCommand hides it, and InstallNowCommand opens appUrl
        /// when online.
        /// </summary>
        public ICommand NotNowCommand { get; }
        public ICommand InstallNowCommand { get; }
        public bool PopUpStatusVisible
        {
            get
            {
                return this._popUpStatusVisible;
            }

            set
            {
                this._popUpStatusVisible = value;
                this.RaisePropertyChanged("PopUpStatusVisible");
            }
        }

        /// <summary>
        /// Gets a value indicating login command
        /// </summary>
        public ICommand LoginCommand { get; }

        /// <summary>
        /// Gets or sets a value indicating whether busy indicator is running or not
        /// </summary>
        public bool ShowBusyIndicator
        {
            get
            {
                return this._showBusyIndicator;
            }

            set
            {
                this._showBusyIndicator = value;
                this.RaisePropertyChanged("ShowBusyIndicator");
            }
        }

        /// <summary>
        /// Gets a value indicating password image tapped command
        /// </summary>
        public ICommand PasswordImageTapped { get; }

        /// <summary>
        /// Gets a value indicating whether the page is enabled (off while a login runs)
        /// </summary>
        public bool IsPageEnabled
        {
            get
            {
                return this._isPageEnabled;
            }

            set
            {
                this._isPageEnabled = value;
                this.RaisePropertyChanged("IsPageEnabled");
            }
        }
        #endregion

        #region App Lifecycle

        /// <summary>
        /// Handles sleep lifecycle event
        /// </summary>
        public void OnSleep()
        {
            // While this flag is true, ContainerStateChanged shows no error, and OnLoginClicked
            // returns after its connect call without a message or navigation.
            this.isPageDisAppeared = true;
            if (Device.RuntimePlatform == "iOS")
            {
                MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
            }
        }

        /// <summary>
        /// Handles resume lifecycle event
        /// </summary>
        public async void OnResume()
        {
            // In demo mode only the fixed demo values are restored. On iOS the fields are
            // refreshed, the state subscription is renewed and location permission is checked.
            // Other platforms do nothing beyond clearing the flag.
            this.isPageDisAppeared = false;
            if (ApplicationOptions.IsDemoMode)
            {
                this.ContainerID = "DEMO123456Z";
                this.Token = "TAUFTAAF";
                return;
            }
            if (Device.RuntimePlatform == "iOS")
            {
                // Only an empty ID is refilled from the connected SSID, so an ID typed by the user
                // survives a resume.
                if (string.IsNullOrEmpty(this.ContainerID))
                {
                    this.ContainerID = this._wifiScanService.GetConnectedSSID();
                }

                // A non-blank ID reloads the saved TokenInput, replacing any token typed before
                // the app slept.
                if (!string.IsNullOrWhiteSpace(this.ContainerID))
                {
                    this.Token = DravoVio.Common.ApplicationOptions.TokenInput;
                    this.IsTokenEnabled = true;
                }

                if (!string.IsNullOrWhiteSpace(this.Token))
                {
                    this.IsLoginButtonEnabled = true;
                }
               else{
                   this.IsLoginButtonEnabled = false;
                   }

                // Unsubscribing first keeps a single registration for this instance no matter how
                // many times the app resumes.
                MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
                MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", this.ContainerStateChanged);

                // If a connection is still running, the spinner comes back; the next
                // "ContainerState" message hides it in ContainerStateChanged.
                if (ControllerManager.Instance.IsInProcessOfConnecting)
                {
                    ShowBusyIndicator = true;
                }
                await HandleLocationPermission();
            }
        }

        #endregion

        #region Container State Changed Event Handler

        /// <summary>
        /// Container state changed event handler
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="containerId">Container ID</param>
        private async void ContainerStateChanged(object sender, string containerId)
        {
            // The spinner is hidden on every state message, whatever its content.
            this.ShowBusyIndicator = false;
            // An error is shown only when no login attempt is running (login shows its own
            // result), the page has not gone to sleep and the message's containerId is blank.
            if (this.showNotConnectedMessage && !this.isPageDisAppeared
                && string.IsNullOrWhiteSpace(containerId))
            {
                await this._messageService.Show(
                    MessageResource.MessageBoxTitle,
                    "Unable to Login to controller",
                    IconType.ERROR);
            }
        }

        #endregion

        #region Command Handlers

        /// <summary>
        /// Handles password image tap option
        /// </summary>
        /// <param name="obj">Password image object</param>
        private void OnPasswordImageTapped(object obj)
        {
            // Flips masking and swaps the icon to match: masked shows icon_invisible.png, plain
            // text shows icon_eye.png.
            this.IsPassword = !this.IsPassword;
            this.PasswordImageSource = this.IsPassword ? @"icon_invisible.png" : @"icon_eye.png";
        }

        /// <summary>
        /// Handles login button click event
        /// </summary>
        /// <param name="context">Option selected text</param>
        private async void OnLoginClicked(object context)
        {
            // Demo mode never connects, and a connect already in progress blocks a second one.
            if (ApplicationOptions.IsDemoMode)
            {
                return;
            }

            if (ControllerManager.Instance.IsInProcessOfConnecting)
            {
                return;
            }

            // Missing input shows a warning and stops before any flag or connection state changes.
            if (string.IsNullOrWhiteSpace(this.ContainerID))
            {
                await this._messageService.Show(
                    MessageResource.MessageBoxTitle,
                    "Please enter valid Container ID",
                    IconType.WARNING);
                return;
            }

            if (string.IsNullOrEmpty(this.Token))
            {
                await this._messageService.Show(
                    MessageResource.MessageBoxTitle,
                    "Please enter valid Token",
                    IconType.WARNING);
                return;
            }

            // Suppresses ContainerStateChanged errors for this attempt, since the result is shown
            // below; the page stays locked while the connect runs.
            this.showNotConnectedMessage = false;
            this.ShowBusyIndicator = true;
            this.IsPageEnabled = false;
            // Asks the platform to prefer Wi-Fi over cellular before the connect call.
            connectionSwitch.ForceWifiOverCellular();
            // Item1 decides success, while Item2 and Item3 are the message text and icon shown
            // below.
            Tuple<bool, string, IconType> connected = await ControllerManager.Instance.ConnectToController(this.ContainerID, this.Token);
            this.ShowBusyIndicator = false;
            this.IsPageEnabled = true;
            // If the app slept during the connect, no message or navigation follows.
            if (this.isPageDisAppeared)
            {
                return;
            }
            await this._messageService.Show(MessageResource.MessageBoxTitle, connected.Item2, connected.Item3);

            // Success navigates through the MasterPage held by the app's MasterDetailPage.
            if(connected.Item1)
            {
                ((App.Current.MainPage as MasterDetailPage).Master as MasterPage).NavigateTo(typeof(StatusPage));
            }
            else if(!isSettingsPageOpened && !ControllerManager.Instance.IsConnectedToAccessPoint)
            {
                // A failure while IsConnectedToAccessPoint is false opens Wi-Fi settings, but only
                // once per instance, because nothing in this class clears isSettingsPageOpened.
                this.isSettingsPageOpened = true;
                ControllerManager.Instance.IsSettingsPageOpened = true;
                ControllerManager.Instance.OpenWiFiSettings?.Invoke();

            }

            // Re-allows ContainerStateChanged errors once this attempt has finished.
            showNotConnectedMessage = true;
        }

        /// <summary>
        /// Checks LocationWhenInUse only when the OS major version is 13 or higher, then prompts or
        /// warns according to the status. Any exception, such as one from a non-numeric version
        /// string, is caught and ignored, so callers never see a failure.
        /// </summary>
        public async Task HandleLocationPermission()
        {
            try
            {
                string osVersion = appVersion.GetOsVersion();
                if (!string.IsNullOrEmpty(osVersion))
                {
                    // Only the part before the first dot counts: "13.4.1" gives 13 and the checks
                    // go on, while "12.5" gives 12 and skips all of them.
                    int version = Convert.ToInt32(osVersion.Split('.')[0]);
                    if (version >= 13)
                    {
                        PermissionStatus permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.LocationWhenInUse);

                        // For Unknown status the system request runs, and a Denied value anywhere
                        // in its answer ends in a toast.
                        if (permissionStatus == PermissionStatus.Unknown)
                        {
                            Dictionary<Permission, PermissionStatus> permissionStatusResponse =
                                await CrossPermissions.Current.RequestPermissionsAsync(Permission.LocationWhenInUse);
                            var locationpermission = permissionStatusResponse.ContainsValue(PermissionStatus.Denied);
                            if (locationpermission)
                            {
                                DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                            }
                        }
                        else if (permissionStatus == PermissionStatus.Denied)
                        {
                            // For Denied status the user gets a yes/no box; a result of 0 calls
                            // LocationServiceEnable(false), and any other result shows the toast.
                            var is_yes1 = await _messageService.Show("Turn on Location services", "Wifi/Location permission required to communicate with the controller",
                                IconType.WARNING, MessageBoxButtons.YESNO);

                            if (is_yes1 == 0)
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
                            // Disabled status works the same way but passes true to
                            // LocationServiceEnable.
                            var is_yes2 = await _messageService.Show("Turn on Location services need to be on for this app to use of Wi-Fi",
                                "Enable Location Services in Settings > Privacy > Location Services to use this feature",
                                IconType.WARNING, MessageBoxButtons.YESNO);

                            if (is_yes2 == 0)
                            {
                                _locationService.LocationServiceEnable(true);
                            }
                            else
                            {
                                DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                            }
                        }
                    }
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Opens appUrl when online. When offline it clears App.IsUpgradePopupShownFirst and shows
        /// a toast, so the next online Appearing treats the popup as not yet shown and leaves it
        /// visible.
        /// </summary>
        private async void InstallNowAction(object obj)
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                await Launcher.TryOpenAsync(appUrl);
            }
            else
            {
                App.IsUpgradePopupShownFirst = false;
                DependencyService.Get<IToastMessage>().DisplayMessage("Please connect to internet");
            }
        }

        private void NotNowAction(object obj)
        {
            PopUpStatusVisible = false;
        }
        /// <summary>
        /// Decides popup visibility with the static App.IsUpgradePopupShownFirst flag. The first
        /// appearance with internet marks the popup shown and leaves it as is. Later online
        /// appearances hide it, and any appearance without internet hides it.
        /// </summary>
        public void Appearing()
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                if (!App.IsUpgradePopupShownFirst)
                {
                    App.IsUpgradePopupShownFirst = true;
                }
                else
                {
                    PopUpStatusVisible = false;
                }
            }
            else
            {
                PopUpStatusVisible = false;
            }
        }
        #endregion
    }
}
