/*
 * Backs a settings page that picks the date, temperature and pressure display formats and lets the
 * user scan for and join a controller's Wi-Fi network. Paired boolean fields mirror enum values
 * held in ApplicationOptions: LoadData fills them from those options, each toggle sets its partner
 * through a Change method, and SaveData writes the options back and persists them through the
 * shared settings file service. Scanning uses the platform scanner on Android and a REST scan list
 * on iOS; it fills WifiNetworks, sets each entry's icons and starts a 30-second refresh timer
 * whose ticks rescan. A chosen network and passcode feed the connect command, which hands both to
 * ControllerManager and reports the outcome. Demo mode makes scanning, saving and connecting
 * return early and loads one fixed network instead.
 */
using DravoVio.BaseViewModelCode;
using DravoVio.Common;
using DravoVio.Common.Interrogator;
using DravoVio.Common.Resources;
using DravoVio.Common.WiFi;
using DravoVio.CommonInterfaces;
using DravoVio.DataPlugin;
using DravoVio.OnlineServices;
using DravoVio.UserControls;
using DravoVio.Utilities;
using DravoVio.View;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// NotifyPropertyChanged and ShowBusyIndicator are not declared in this class, so they come
    /// from the base class chain.
    /// </summary>
    public class ProgramOptionsViewModel : ProgramOptionsViewModelBase
    {
        #region Fields

        private IMessageBoxService _messageBoxService;
        /// <summary>
        /// Static, so it is shared by every instance; the constructor fetches it only while it is
        /// still null.
        /// </summary>
        private static IAppVersion _appVersion;
        private ILocationService _locationService;
        private IConnectionSwitch connectionSwitch;
        private ICommand saveCommand;
        /// <summary>
        /// Static and shared by all instances, so CreateSettings runs in the constructor only for
        /// the first instance; ReadSettings can call CreateSettings again later.
        /// </summary>
        private static ISettingsFile settingsinstance;
        private ICommand connectCommand;
        private IScanWifi wifiInstance;
        /// <summary>
        /// Stays null until the first successful scan creates it with a 30 * 1000 ms period, which
        /// is why every use checks for null first.
        /// </summary>
        private TimerWrapper _refreshTimer;
        private static IService restServiceInstance;
        /// <summary>
        /// Set by the first failed connect that opens the Wi-Fi settings, so later failures on the
        /// same instance do not open them again.
        /// </summary>
        private bool isSettingsPageOpened;
        /// <summary>
        /// The six flags form three complementary pairs, and the Change methods below write both
        /// members of a pair together.
        /// </summary>
        private bool _isMMDDYYYYFormat;
        private bool _isDDMMYYYYFormat;
        private bool _isCentigrade;
        private bool _isFarenheit;
        private bool _isPsi;
        private bool _isBar;

        #endregion

        #region Constructor        

        /// <summary>
        /// Loads the settings and initializes the wifi network scan.
        /// </summary>  
        public ProgramOptionsViewModel(IMessageBoxService messageBoxService) : base(messageBoxService)
        {
            if (_appVersion == null)
            {
                _appVersion = DependencyService.Get<IAppVersion>();
            }
            _locationService = DependencyService.Get<ILocationService>();
            connectionSwitch = DependencyService.Get<IConnectionSwitch>();
            _messageBoxService = messageBoxService;
            this.saveCommand = new DelegateCommand(this.OnSaveCommand);
            this.connectCommand = new DelegateCommand(this.OnConnectCommand);
            // The returned string is ignored; the call is made only for the per-platform button
            // flags it sets.
            GetAppVersion();
            if (settingsinstance == null)
            {
                settingsinstance = DependencyService.Get<ISettingsFile>();
                settingsinstance.CreateSettings();
            }
            if (wifiInstance == null)
            {
                wifiInstance = DependencyService.Get<IScanWifi>();
            }
            if (restServiceInstance == null)
            {
                restServiceInstance = DependencyService.Get<IService>();
            }
            // The iOS ContainerId setter also copies a non-empty value into SelectedSsid and fills
            // Passcode from the stored password, so this seeds the whole connect form with the
            // current network.
            if (messageBoxService != null && Device.RuntimePlatform == Device.iOS)
            {
                ContainerId = wifiInstance.GetConnectedSSID();
            }
            // WifiSwitchEnabled is async void and is not awaited, so the constructor returns
            // before the scan list is filled.
            if (Device.RuntimePlatform == Device.iOS)
            {
                WifiSwitchEnabled();
            }
            // Assigns the backing field rather than the property, so the setter's side effects
            // (scanning, disabling Wi-Fi, clearing the passcode) do not run during construction.
            wifiSwitchOnOff = ApplicationOptions.IsWifiEnabled;
            // LoadData runs last because, in demo mode, it calls InitializeDemoMode, which uses
            // the Wi-Fi fields set above.
            LoadData();
        }

        #endregion

        #region Commands

        public ICommand SaveCommand
        {
            get
            {
                return this.saveCommand;
            }
        }

        public ICommand ConnectCommand
        {
            get
            {
                return this.connectCommand;
            }
        }

        #endregion

        #region Public Properties        

        public bool IsMMDDYYYYFormat
        {
            get { return _isMMDDYYYYFormat; }
            set
            {
                // Only a real change goes on. Example: setting true while false calls
                // ChangeDateFormat(true, true), which sets _isDDMMYYYYFormat to false, raises
                // IsDDMMYYYYFormat and saves; this line then raises IsMMDDYYYYFormat.
                if (_isMMDDYYYYFormat != value)
                {
                    ChangeDateFormat(true, value);
                    this.NotifyPropertyChanged("IsMMDDYYYYFormat");
                }
            }
        }

        public bool IsDDMMYYYYFormat
        {
            get { return _isDDMMYYYYFormat; }
            set
            {
                if (_isDDMMYYYYFormat != value)
                {
                    ChangeDateFormat(false, value);
                    this.NotifyPropertyChanged("IsDDMMYYYYFormat");
                }
            }

        }

        public bool IsCentigrade
        {
            get { return _isCentigrade; }
            set
            {
                if (_isCentigrade != value)
                {
                    // Setting IsCentigrade to false sets _isFarenheit to true, so after a change
                    // the pair never reads false on both sides.
                    ChangeTemparature(true, value);
                    this.NotifyPropertyChanged("IsCentigrade");
                }
            }
        }

        public bool IsFarenheit
        {
            get { return _isFarenheit; }
            set
            {
                if (_isFarenheit != value)
                {
                    ChangeTemparature(false, value);
                    this.NotifyPropertyChanged("IsFarenheit");
                }
            }
        }

        public bool IsPsi
        {
            get { return _isPsi; }
            set
            {
                if (_isPsi != value)
                {
                    // Same pairing rule as temperature: turning one pressure unit off turns the
                    // other on before saving.
                    ChangePressure(true, value);
                    this.NotifyPropertyChanged("IsPsi");
                }
            }
        }

        public bool IsBar
        {
            get { return _isBar; }
            set
            {
                if (_isBar != value)
                {
                    ChangePressure(false, value);
                    this.NotifyPropertyChanged("IsBar");
                }
            }
        }

        /// <summary>
        /// Only an assignment of true runs InitializeDemoMode.
        /// </summary>
        bool _isDemoMode;
        public bool IsDemoMode
        {
            get { return _isDemoMode; }
            set
            {
                // There is no change check, so every assignment of true reruns InitializeDemoMode;
                // setting false only clears the flag and leaves the demo network list in place.
                _isDemoMode = value;
                if (_isDemoMode)
                {
                    InitializeDemoMode();
                }
                this.NotifyPropertyChanged("IsDemoMode");
            }
        }

        bool _isDemoModeEnabled;
        public bool IsDemoModeEnabled
        {
            get { return _isDemoModeEnabled; }
            set
            {
                // LoadData sets this to true and then back to false when the stored options are
                // already in demo mode, which locks the demo control in that case.
                _isDemoModeEnabled = value;
                this.NotifyPropertyChanged("IsDemoModeEnabled");
            }
        }

        string selectedSsid = string.Empty;
        public string SelectedSsid
        {
            get { return selectedSsid; }
            set
            {
                selectedSsid = value;
                this.NotifyPropertyChanged("SelectedSsid");
            }
        }

        public IScanWifi Instance
        {
            get
            {
                return wifiInstance;
            }
        }

        /// <summary>
        /// Null until a scan has created the timer.
        /// </summary>
        public TimerWrapper TimerInstance
        {
            get
            {
                return _refreshTimer;
            }
        }

        #endregion

        #region Private Properties

        bool isLoading;
        public bool IsLoading
        {
            get
            {
                return isLoading;
            }
            set
            {
                isLoading = value;
                this.NotifyPropertyChanged("IsLoading");
            }
        }

        bool isSendButtonEnable;
        /// <summary>
        /// The notification string matches the property's spelling, so any binding must use
        /// IsSendButtonEanble; GetAppVersion writes the field directly and raises no notification.
        /// </summary>
        public bool IsSendButtonEanble
        {
            get { return isSendButtonEnable; }
            set
            {
                isSendButtonEnable = value;
                this.NotifyPropertyChanged("IsSendButtonEanble");
            }
        }

        string _dlversion = string.Empty;
        public string DLVersion
        {
            get { return _dlversion; }
            set
            {
                _dlversion = value;
                this.NotifyPropertyChanged("DLVersion");
            }
        }

        bool _connectButtonEnable;
        public bool ConnectButtonEnable
        {
            get
            {
                return _connectButtonEnable;
            }
            set
            {
                _connectButtonEnable = value;
                this.NotifyPropertyChanged("ConnectButtonEnable");
            }
        }

        /// <summary>
        /// Snapshot of the temperature unit taken when the instance is created and refreshed each
        /// time SelectedTemperature is set.
        /// </summary>
        TemperatureUnits changedUnit = Common.ApplicationOptions.TemperatureUnit;
        /// <summary>
        /// Reads and writes ApplicationOptions directly, with true meaning degreeF. It neither
        /// touches _isCentigrade/_isFarenheit nor calls SaveData, so nothing is persisted until
        /// settings are written elsewhere, such as by SaveCommand.
        /// </summary>
        public bool SelectedTemperature
        {
            get
            {
                if (Common.ApplicationOptions.TemperatureUnit == TemperatureUnits.degreeC)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                if (value == true)
                {
                    Common.ApplicationOptions.TemperatureUnit = TemperatureUnits.degreeF;
                }
                else
                {
                    Common.ApplicationOptions.TemperatureUnit = TemperatureUnits.degreeC;
                }
                changedUnit = Common.ApplicationOptions.TemperatureUnit;
                this.NotifyPropertyChanged("SelectedTemperature");
            }
        }

        DateFormat changedDate = Common.ApplicationOptions.SelectedDateFormat;
        /// <summary>
        /// Works like SelectedTemperature: true means DDMMYYYY, and the value is held only in
        /// ApplicationOptions and not saved here.
        /// </summary>
        public bool SelectedDate
        {
            get
            {
                if (Common.ApplicationOptions.SelectedDateFormat == DateFormat.MMDDYYYY)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                if (value == true)
                {
                    Common.ApplicationOptions.SelectedDateFormat = DateFormat.DDMMYYYY;
                }
                else
                {
                    Common.ApplicationOptions.SelectedDateFormat = DateFormat.MMDDYYYY;
                }
                changedDate = Common.ApplicationOptions.SelectedDateFormat;
                this.NotifyPropertyChanged("SelectedDate");
            }
        }

        /// <summary>
        /// The setter can replace this instance wholesale; the iOS paths add to whatever collection
        /// is current, which raises its own collection-change events.
        /// </summary>
        ObservableCollection<WiFiModel> wifiNetworks = new ObservableCollection<WiFiModel>();
        public ObservableCollection<WiFiModel> WifiNetworks
        {
            set
            {
                this.wifiNetworks = value;
                this.NotifyPropertyChanged("WifiNetworks");
            }
            get
            {
                return this.wifiNetworks;
            }
        }
        WiFiModel _selectedNetwork;
        public WiFiModel SelectedNetwork
        {
            // Expects a non-null network, since its Ssid is read at once to enable the connect
            // button only when both SSID and passcode are non-empty.
            set
            {
                _selectedNetwork = value;
                SelectedSsid = _selectedNetwork.Ssid;
                if (string.IsNullOrEmpty(SelectedSsid) == false && string.IsNullOrEmpty(Passcode) == false)
                {
                    ConnectButtonEnable = true;
                }
                else
                {
                    ConnectButtonEnable = false;
                }
                // The ContainerId setter may assign Passcode, and the Passcode setter recomputes
                // ConnectButtonEnable from the passcode alone. Example on Android: selecting a
                // network with an empty passcode disables the button above, then a stored token or
                // password fills Passcode and the button is enabled again.
                ContainerId = SelectedSsid;
                this.NotifyPropertyChanged("SelectedNetwork");
            }
            get
            {
                return _selectedNetwork;
            }
        }

        bool wifiSwitchOnOff;
        public bool WifiSwitchOnOff
        {
            set
            {
                wifiSwitchOnOff = value;
                this.NotifyPropertyChanged("WifiSwitchOnOff");
                // Storing the switch state in ApplicationOptions keeps the constructor and later
                // instances in step with it.
                Common.ApplicationOptions.IsWifiEnabled = wifiSwitchOnOff;
                if (wifiSwitchOnOff == true)
                {
                    IsAPListVisible = true;
                    WifiSwitchEnabled();
                    // On Android the ContainerId setter puts SelectedSsid back whenever one is
                    // selected, and it fills the passcode; the Passcode assignment after it is
                    // what clears that passcode.
                    ContainerId = string.Empty;
                    Passcode = string.Empty;
                }
                else
                {
                    // Stopping the timer first keeps later ticks from rescanning once Wi-Fi has
                    // been switched off here.
                    if (_refreshTimer != null)
                    {
                        _refreshTimer.Stop();
                    }
                    wifiInstance.DisableWiFi();
                    ConnectButtonEnable = false;
                    IsAPListVisible = false;
                    ContainerId = string.Empty;
                    Passcode = string.Empty;
                    IsLoading = false;
                }
            }
            get
            {
                return wifiSwitchOnOff;
            }

        }

        bool _isAPListVisible;
        public bool IsAPListVisible
        {
            get { return _isAPListVisible; }
            set
            {
                _isAPListVisible = value;
                this.NotifyPropertyChanged("IsAPListVisible");
            }
        }

        bool isPasswordBoxEnable = false;
        string passCode = string.Empty;
        public string Passcode
        {
            get
            {
                return passCode;
            }
            set
            {
                // In demo mode the incoming value is ignored and the fixed demo passcode is stored
                // instead.
                if (ApplicationOptions.IsDemoMode)
                {
                    //Updating Demo wifi password.
                    passCode = "TAUFTAAF";
                }
                else
                {
                    passCode = value;
                }

                this.NotifyPropertyChanged("Passcode");
                // Unlike SelectedNetwork, this checks only the passcode, so a non-empty passcode
                // enables connecting even with no SSID selected.
                if (string.IsNullOrEmpty(passCode) == false)
                {
                    ConnectButtonEnable = true;
                }
                else
                {
                    ConnectButtonEnable = false;
                }
            }
        }

        string containerId = string.Empty;
        public string ContainerId
        {
            get { return containerId; }
            set
            {
                containerId = value;
                this.NotifyPropertyChanged("ContainerId");
                // On iOS a non-empty id becomes the selected SSID, and the passcode is filled from
                // the stored password.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    if (string.IsNullOrEmpty(containerId) == false)
                    {
                        if (string.IsNullOrEmpty(ContainerId) == false)
                        {
                            SelectedSsid = ContainerId;
                            Passcode = ApplicationOptions.Password;
                        }
                    }
                }
                // On Android the selected SSID wins: the id is replaced with it, and the password
                // box is enabled only while an SSID is selected.
                if (Device.RuntimePlatform == Device.Android)
                {
                    if (string.IsNullOrEmpty(SelectedSsid) == false)
                    {
                        containerId = SelectedSsid;
                        // A stored token is preferred; the stored password is used only when the
                        // token is null or empty.
                        if (string.IsNullOrEmpty(ApplicationOptions.TokenInput) == false)
                        {
                            Passcode = ApplicationOptions.TokenInput;
                        }
                        else
                        {
                            Passcode = ApplicationOptions.Password;
                        }
                        EnablePasswordBox = true;
                    }

                    else
                    {
                        EnablePasswordBox = false;
                    }
                }
            }
        }

        public bool EnablePasswordBox
        {
            get { return this.isPasswordBoxEnable; }
            set
            {
                isPasswordBoxEnable = value;
                this.NotifyPropertyChanged("EnablePasswordBox");
            }
        }

        bool hidePassword = true;
        public bool HidePassword
        {
            get
            { return hidePassword; }
            set
            {
                hidePassword = value;
                this.NotifyPropertyChanged("HidePassword");
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// isMMDDYYYY picks which member of the pair receives value; the partner gets the inverse
        /// and its notification here, while the calling setter raises its own.
        /// </summary>
        private void ChangeDateFormat(bool isMMDDYYYY, bool value)
        {
            if (isMMDDYYYY == true)
            {
                _isMMDDYYYYFormat = value;
                _isDDMMYYYYFormat = !value;
                this.NotifyPropertyChanged("IsDDMMYYYYFormat");
            }
            else
            {
                _isDDMMYYYYFormat = value;
                _isMMDDYYYYFormat = !value;
                this.NotifyPropertyChanged("IsMMDDYYYYFormat");
            }
            // SaveData is async void, so the settings write can finish after the setter has
            // returned.
            SaveData();
        }

        /// <summary>
        /// Same pattern as ChangeDateFormat, for degrees C and F.
        /// </summary>
        private void ChangeTemparature(bool unitsC, bool value)
        {
            if (unitsC == true)
            {
                _isCentigrade = value;
                _isFarenheit = !value;
                this.NotifyPropertyChanged("IsFarenheit");
            }
            else
            {
                _isFarenheit = value;
                _isCentigrade = !value;
                this.NotifyPropertyChanged("IsCentigrade");
            }
            SaveData();
        }

        /// <summary>
        /// Same pattern as ChangeDateFormat, for Psi and Bar.
        /// </summary>
        private void ChangePressure(bool unitsPsi, bool value)
        {
            if (unitsPsi == true)
            {
                _isPsi = value;
                _isBar = !value;
                this.NotifyPropertyChanged("IsBar");
            }
            else
            {
                _isBar = value;
                _isPsi = !value;
                this.NotifyPropertyChanged("IsPsi");
            }
            SaveData();
        }

        /// <summary>
        /// Returns at once in demo mode, so demo choices are never persisted. Otherwise it writes
        /// only when an option disagrees with its flags. Example: options hold degreeC, and the
        /// user sets IsFarenheit, which makes IsCentigrade false; the first check fires, all three
        /// options are rewritten and the file is saved.
        /// </summary>
        private async void SaveData()
        {
            if (ApplicationOptions.IsDemoMode == true)
            {
                return;
            }
            // If every option already matches its flags, nothing is written and no file access
            // happens.
            bool dataChanged = false;
            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.degreeC && IsCentigrade == false)
                dataChanged = true;
            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.degreeF && IsFarenheit == false)
                dataChanged = true;
            if (ApplicationOptions.SelectedDateFormat == DateFormat.MMDDYYYY && IsMMDDYYYYFormat == false)
                dataChanged = true;
            if (ApplicationOptions.SelectedDateFormat == DateFormat.DDMMYYYY && IsDDMMYYYYFormat == false)
                dataChanged = true;
            if (ApplicationOptions.PressureUnit == PressureUnits.Psi && IsPsi == false)
                dataChanged = true;
            if (ApplicationOptions.PressureUnit == PressureUnits.Bar && IsBar == false)
                dataChanged = true;

            if (dataChanged == true)
            {
                // Only the first member of each pair is read; the Change methods keep the second
                // member its inverse.
                ApplicationOptions.SelectedDateFormat = IsMMDDYYYYFormat ? DateFormat.MMDDYYYY : DateFormat.DDMMYYYY;
                ApplicationOptions.TemperatureUnit = IsCentigrade ? TemperatureUnits.degreeC : TemperatureUnits.degreeF;
                ApplicationOptions.PressureUnit = IsPsi ? PressureUnits.Psi : PressureUnits.Bar;
                await settingsinstance.WriteSettings();
            }
        }

        /// <summary>
        /// Writes the backing fields directly, so loading raises no notifications and triggers no
        /// SaveData.
        /// </summary>
        private void LoadData()
        {
            _isMMDDYYYYFormat = Common.ApplicationOptions.SelectedDateFormat == DateFormat.MMDDYYYY;
            _isDDMMYYYYFormat = Common.ApplicationOptions.SelectedDateFormat == DateFormat.DDMMYYYY;
            _isCentigrade = Common.ApplicationOptions.TemperatureUnit == TemperatureUnits.degreeC;
            _isFarenheit = Common.ApplicationOptions.TemperatureUnit == TemperatureUnits.degreeF;
            _isBar = Common.ApplicationOptions.PressureUnit == PressureUnits.Bar;
            _isPsi = Common.ApplicationOptions.PressureUnit == PressureUnits.Psi;

            // Enabled first, then turned off again only when the stored options are in demo mode.
            IsDemoModeEnabled = true;

            if (ApplicationOptions.IsDemoMode == true)
            {
                IsDemoMode = true;
                IsDemoModeEnabled = false;
            }
        }

        /// <summary>
        /// Sets each network's lock and signal icons in place; the items raise their own changes,
        /// and the list is not replaced.
        /// </summary>
        private void ShowWifiImgBasedOnSignalStrength()
        {
            foreach (var item in WifiNetworks)
            {
                item.WiFiLock = "";
                if (Device.RuntimePlatform == Device.iOS)
                {
                    // iOS marks every network locked unless its Capabilities is exactly "[ESS]",
                    // while Android marks it locked only when Capabilities is exactly "secure".
                    if (item?.Capabilities != "[ESS]")
                    {
                        item.WiFiLock = "icon_lock.png";
                    }
                }
                else
                {
                    if (item?.Capabilities == "secure")
                    {
                        item.WiFiLock = "icon_lock.png";
                    }
                }
                // Checks run from strongest to weakest, so the first match wins. Example: -75
                // fails -70 and passes -80, giving icon_signal_3.png; -95 gives icon_signal_1.png;
                // anything at -70 or above gives icon_signal.png.
                if (item.SignalStrength >= -65)
                {
                    item.WiFiImage = "icon_signal.png";
                }
                else if (item.SignalStrength >= -70)
                {
                    item.WiFiImage = "icon_signal.png";
                }
                else if (item.SignalStrength >= -80)
                {
                    item.WiFiImage = "icon_signal_3.png";
                }
                else if (item.SignalStrength >= -90)
                {
                    item.WiFiImage = "icon_signal_2.png";
                }
                else if (item.SignalStrength >= -100)
                {
                    item.WiFiImage = "icon_signal_1.png";
                }
                else
                {
                    item.WiFiImage = "icon_signal_1.png";
                }
            }
        }

        /// <summary>
        /// Sets the button flags per platform and returns a fixed "true"; no version service is
        /// consulted. On iOS the send flag is off and connect is enabled, while on Android only the
        /// send flag is set.
        /// </summary>
        public string GetAppVersion()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                isSendButtonEnable = false;
                ConnectButtonEnable = true;
            }
            else
            {
                isSendButtonEnable = true;
            }

            return "true";
        }

        /// <summary>
        /// Async void: callers go on before the scan finishes, and any exception is only logged.
        /// </summary>
        public async void WifiSwitchEnabled()
        {
            try
            {
                // The list is cleared first so stale entries disappear during the scan. The result
                // then replaces the collection instance when it is not null.
                WifiNetworks.Clear();                
                var networks = await ScanWifiAsync();
                // ScanWifiAsync returns null only in demo mode; otherwise it returns WifiNetworks
                // itself, so the assignment may store the same instance again.
                if (networks != null)
                {
                    WifiNetworks = networks;
                }
                ShowWifiImgBasedOnSignalStrength();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, ex.Message);
            }
        }

        /// <summary>
        /// Returns true even when CreateSettings threw and the exception was only logged.
        /// </summary>
        public bool ReadSettings()
        {
            try
            {
                if (settingsinstance != null)
                {
                    settingsinstance.CreateSettings();                    
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// In demo mode nothing is written. A write that returns false shows no message, and
        /// exceptions go to MessageLogger rather than to the user.
        /// </summary>
        public async void OnSaveCommand(object obj)
        {
            if (ApplicationOptions.IsDemoMode == true)
            {
                return;
            }

            try
            {
                // The confirmation is shown only when WriteSettings reports success.
                if (await settingsinstance.WriteSettings())
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.PO_Save, IconType.Info, MessageBoxButtons.Ok);

                }
            }
            catch (Exception Ex)
            {
                Utilities.MessageLogger.LogMessage(Ex.ToString());
            }

        }

        /// <summary>
        /// Does nothing off iOS. On the main thread it fills ContainerId from the connected SSID
        /// only while ContainerId is empty, then reloads settings.
        /// </summary>
        public void OnRefreshClicked()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (wifiInstance != null && string.IsNullOrEmpty(ContainerId))
                    {
                        ContainerId = wifiInstance.GetConnectedSSID();
                    }
                    ReadSettings();
                });
            }
        }

        /// <summary>
        /// Connects to the selected SSID with Passcode through ControllerManager. It stops the
        /// refresh timer and forces Wi-Fi over cellular first, then shows either the returned error
        /// or a success message and navigates on success. The timer is not restarted here.
        /// </summary>
        public async void OnConnectCommand(object obj)
        {
            if (ApplicationOptions.IsDemoMode == true)
            {
                return;
            }

            ShowBusyIndicator = true;
            ConnectButtonEnable = false;
            // Stopping the timer keeps a rescan, or an Android tick clearing the connected flag,
            // from running during the connect attempt.
            if (this._refreshTimer != null)
            {
                this._refreshTimer.Stop();
            }

            // set Wifi/Cellular only usage flag if user connect to controller
            connectionSwitch.ForceWifiOverCellular();


            // Item1 is the success flag, and on failure Item2 and Item3 give the message text and
            // icon to show.
            var result = await ControllerManager.Instance.ConnectToController(SelectedSsid, Passcode);
            if (result != null)
            {
                if (result.Item1 == false)
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, result.Item2, result.Item3, MessageBoxButtons.Ok);
                    // Wi-Fi settings open only once per instance, and only when there is no
                    // connection to either the controller or an access point.
                    if (!isSettingsPageOpened && !ApplicationOptions.IsConnectedToController && !ControllerManager.Instance.IsConnectedToAccessPoint)
                    {
                        isSettingsPageOpened = true;
                        ControllerManager.Instance.IsSettingsPageOpened = true;
                        ControllerManager.Instance.OpenWiFiSettings?.Invoke();
                    }
                    MainPage.UpdateConnectionStatus(false);
                }
                else
                {

                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        WifiSwitchEnabled();
                    }
                    IsLoading = false;
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.CP_Connected, IconType.Info, MessageBoxButtons.Ok);
                    MainPage.UpdateConnectionStatus(true);
                    // BusyPage is shown first, and one second later the one-shot timer swaps in
                    // the LaunchPad navigation page; returning false stops that timer after its
                    // first run.
                    MainPage.MainPageview.Detail = new BusyPage();
                    Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                    {
                        var _launchPad = new LaunchPad();
                        MainPage.MainPageview.Detail = new NavigationPage(_launchPad);
                        MainPage.PreviouslySelectedPageType = _launchPad.GetType();
                        return false;
                    });
                }
            }

            // Runs after success, after failure and when the result is null alike, so the busy
            // indicator and connect button are always restored.
            ShowBusyIndicator = false;
            ConnectButtonEnable = true;
        }

        /// <summary>
        /// StopTimer and StartTimer do nothing until a scan has created the timer.
        /// </summary>
        public void StopTimer()
        {
            if (this._refreshTimer != null)
            {
                this._refreshTimer.Stop();
            }
        }

        public void StartTimer()
        {
            if (this._refreshTimer != null)
            {
                this._refreshTimer.Start();
            }
        }

        /// <summary>
        /// Returns null only when demo mode is on at entry; every other path, including a logged
        /// exception, returns the current WifiNetworks.
        /// </summary>
        public async Task<ObservableCollection<WiFiModel>> ScanWifiAsync()
        {
            try
            {

                if (ApplicationOptions.IsDemoMode == true)
                {
                    return null;
                }
                IsLoading = true;

                if (wifiInstance == null)
                {
                    wifiInstance = DependencyService.Get<IScanWifi>();
                }
                if (Device.RuntimePlatform == Device.Android)
                {

                    // Removing before adding keeps exactly one subscription however many times a
                    // scan runs.
                    wifiInstance.Changed -= WifiInstance_Changed;
                    wifiInstance.Changed += WifiInstance_Changed;
                    if (!wifiInstance.IsWiFiEnabled())
                    {
                        wifiInstance.EnableWiFi();
                    }

                    if (ApplicationOptions.IsDemoMode == false)
                    {
                        var networks = await wifiInstance.ScanWifiNetworks();

                        // Demo mode is checked again after the await because it can be switched on
                        // while the scan runs, and then the result is dropped.
                        if (ApplicationOptions.IsDemoMode == false)
                        {
                            WifiNetworks = networks;
                            if (_refreshTimer == null)
                            {
                                _refreshTimer = new TimerWrapper(30 * 1000, _refreshTimer_Tick);
                            }
                            // Not once the page has gone while the scan ran: its ticks would go on
                            // clearing the connected flag.
                            if (ApplicationOptions.IsSettingPageActive)
                                _refreshTimer.Start();
                        }
                    }
                }
                // On iOS the list comes from the REST scan list, with SingalStrength copied to
                // SignalStrength and Flag to Capabilities.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    try
                    {
                        if (ApplicationOptions.IsDemoMode == false)
                        {
                            wifiNetworks.Clear();
                            // The collection is cleared through the field and filled through the
                            // property, and both refer to the same instance.
                            var networks = await restServiceInstance.GetWifiScanList();
                            foreach (WifiAccessInformation item in networks)
                            {
                                WifiNetworks.Add(new WiFiModel()
                                {
                                    SignalStrength = item.SingalStrength,
                                    Ssid = item.Ssid,
                                    Capabilities = item.Flag
                                });
                            }
                            ShowWifiImgBasedOnSignalStrength();
                            if (WifiNetworks.Count > 0)
                            {
                                IsAPListVisible = true;
                            }
                            IsLoading = false;
                            if (this._refreshTimer == null)
                            {
                                this._refreshTimer = new TimerWrapper(30 * 1000, this._refreshTimer_Tick);
                            }
                            this._refreshTimer?.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(LogType.Error, ex.Message);
                        IsLoading = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, ex.Message);
            }
            return WifiNetworks;
        }

        /// <summary>
        /// The sender is expected to be the new ObservableCollection&lt;WiFiModel&gt;; any other
        /// non-null sender makes the `as` cast give null for WifiNetworks.
        /// </summary>
        public void WifiInstance_Changed(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (ApplicationOptions.IsDemoMode == true)
                {
                    return;
                }
                // Demo mode is checked both here and inside the queued work, since it can change
                // before the main thread runs it.
                IsLoading = true;
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (ApplicationOptions.IsDemoMode == true)
                    {
                        return;
                    }
                    WifiNetworks.Clear();
                    // The old collection is emptied before the swap, so anything still holding it
                    // sees an empty list.
                    WifiNetworks = sender as ObservableCollection<WiFiModel>;
                    ShowWifiImgBasedOnSignalStrength();
                });
                // This runs as soon as the work is queued, not after the main thread has swapped
                // the list.
                IsLoading = false;
            }
        }

        private async void _refreshTimer_Tick()
        {

            // A tick in demo mode stops the timer for good, since it is only restarted by a later
            // scan or StartTimer.
            if (ApplicationOptions.IsDemoMode == true)
            {
                this._refreshTimer.Stop();
                return;
            }
            if (Device.RuntimePlatform == Device.Android)
            {
                if (this.wifiSwitchOnOff == true)
                {
                    try
                    {
                        IsLoading = true;
                        // The scan result is not used here; on Android new results arrive through
                        // the Changed event handled by WifiInstance_Changed.
                        await wifiInstance.ScanWifiNetworks();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(LogType.Error, ex.Message);
                    }
                    finally
                    {
                        IsLoading = false;
                    }
                }
                else
                {
                    if (wifiInstance.IsWiFiEnabled())
                    {
                        wifiInstance.DisableWiFi();
                    }
                }
                // Every Android tick clears the connected flag, whichever branch ran.
                ApplicationOptions.IsConnectedToController = false;
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                // iOS rescans only while connected to the controller, because its list comes from
                // the REST scan list rather than the device scanner.
                if (ApplicationOptions.IsConnectedToController)
                {

                    wifiNetworks?.Clear();
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        try
                        {
                            var networks = await restServiceInstance.GetWifiScanList();
                            foreach (WifiAccessInformation item in networks)
                            {
                                wifiNetworks.Add(new WiFiModel()
                                {
                                    SignalStrength = item.SingalStrength,
                                    Ssid = item.Ssid,
                                    Capabilities = item.Flag
                                });
                            }

                            ShowWifiImgBasedOnSignalStrength();
                            if (this.WifiNetworks.Count > 0)
                            {
                                IsAPListVisible = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(LogType.Error, ex.Message);
                        }
                    });
                    IsLoading = false;
                }
            }
        }

        /// <summary>
        /// Stops refreshing and replaces the list with a single demo network, then selects it and
        /// sets the demo passcode.
        /// </summary>
        public void InitializeDemoMode()
        {
            if (_refreshTimer != null)
            {
                _refreshTimer.Stop();
            }
            IsLoading = false;
            // Through WifiSwitchEnabled this clears the current list before the demo list is
            // built. When ApplicationOptions.IsDemoMode is already set, the scan returns null, so
            // the demo list assigned next is not overwritten.
            WifiSwitchOnOff = true;
            IsAPListVisible = true;
            WifiNetworks = new ObservableCollection<WiFiModel> {
                                new WiFiModel { Ssid="DEMO123456Z" ,
                                WiFiImage="icon_signal_3.png" }
            };
            // Selecting the network runs the ContainerId logic, which may assign a stored
            // passcode; the explicit demo passcode below comes last so it is the value that stays.
            SelectedNetwork = WifiNetworks[0];
            //Demo wifi password 
            Passcode = "TAUFTAAF";
        }

        /// <summary>
        /// Only the major OS version matters. Example: "13.4.1" splits to "13", which is at least
        /// 13, so the location permission flow runs. An empty version or one below 13 does nothing,
        /// and a non-numeric part throws and is logged below.
        /// </summary>
        public async Task HandleLocationPermission()
        {
            try
            {
                var iOSVersion = _appVersion.GetOsVersion();
                if (!string.IsNullOrEmpty(iOSVersion) && Convert.ToInt32(iOSVersion.Split('.')[0]) >= 13)
                {
                    PermissionStatus status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.LocationWhenInUse);
                    if (status == PermissionStatus.Unknown)
                    {
                        var perStatus = await CrossPermissions.Current.RequestPermissionsAsync(Permission.LocationWhenInUse);
                        if (perStatus.ContainsValue(PermissionStatus.Denied))
                        {
                            DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                        }
                    }
                    else if (status == PermissionStatus.Denied)
                    {
                        var response = await _messageBoxService.Show("Turn on Location services", "Wifi/Location permission required to communicate with the controller", IconType.Warning, MessageBoxButtons.Ok_Cancel);
                        // A response of 0 calls LocationServiceEnable(false) for the denied case,
                        // while the disabled case below passes true; any other response only shows
                        // the toast.
                        if (response == 0)
                        {
                            _locationService.LocationServiceEnable(false);
                        }
                        else
                        {
                            DependencyService.Get<IToastMessage>().DisplayMessage("Wifi/Location permission required to communicate with the controller");
                        }
                    }
                    else if (status == PermissionStatus.Disabled)
                    {
                        var response = await _messageBoxService.Show("Turn on Location services need to be on for this app to use of Wi-Fi", "Enable Location Services in Settings > Privacy > Location Services to use this feature", IconType.Warning, MessageBoxButtons.Ok_Cancel);
                        if (response == 0)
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
            catch (Exception exc)
            {
                // Logs the message together with the stack trace, so a failure here never reaches
                // the caller.
                LogHelper.WriteLog(LogType.Error, string.Format("{0} {1} {2}", "ProgramOptionsViewModel - LocationPermission - exception occured due to", exc.Message, exc.StackTrace));
            }
        }

        #endregion

    }
}
