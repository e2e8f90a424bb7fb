/*
 * Backs the Wi-Fi settings page: it lists nearby networks with lock and signal icons and lets the
 * user switch Wi-Fi on or off. On Android a platform scan service delivers results through its
 * Changed event and Wi-Fi state through MessagingCenter; on other platforms the list is fetched
 * from IService. A 30-second TimerWrapper repeats the scan while the page is shown, and
 * OnPageDisappear detaches the handlers and stops it. Changing IsWiFiEnabled runs
 * WiFiStateChanged, which starts a scan or disables Wi-Fi. Demo mode shows one fixed network and
 * creates no timer, list or message box service.
 */
using DravoVio.Common;
using DravoVio.Common.WiFi;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;
using DravoVio.BaseViewModelCode;
using Telvovel.DataLinePhone.Utilities;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Telvovel.DataLinePhone.ViewModels
{
    internal class WifiSettingsViewModel : BaseViewModel
    {
        private IScanWifi _wifiScanService;
        private IService service;
        /// <summary>
        /// Left null in demo mode, like _wifiNetWorks and _messageBoxService.
        /// </summary>
        private TimerWrapper _refreshTimer;
        private IMessageBoxService _messageBoxService;

        private bool _isWiFiEnabled;
        public bool IsWiFiEnabled
        {
            get => _isWiFiEnabled;
            set
            {
                // The equality check stops a repeated value from rescanning or disabling Wi-Fi
                // again; a real change runs WiFiStateChanged outside demo mode.
                if (_isWiFiEnabled == value)
                    return;
                _isWiFiEnabled = value;
                RaisePropertyChanged(nameof(IsWiFiEnabled));
                if (!ApplicationOptions.IsDemoMode)
                {
                    WiFiStateChanged();
                }
            }
        }
        private ObservableCollection<WiFiModel> _wifiNetWorks;
        public ObservableCollection<WiFiModel> WiFiNetWorks
        {
            get => _wifiNetWorks;
            set
            {
                // Assigning a new list recomputes its icons outside demo mode. Adding to the
                // existing list does not, so code that fills _wifiNetWorks calls
                // ShowWiFiImgBasedOnSignalStrength itself.
                _wifiNetWorks = value;
                RaisePropertyChanged(nameof(WiFiNetWorks));
                if (!ApplicationOptions.IsDemoMode)
                {
                    ShowWiFiImgBasedOnSignalStrength();
                }
            }
        }
        private bool _isWiFiListVisible;
        public bool IsWiFiListVisible
        {
            get => _isWiFiListVisible;
            set
            {
                _isWiFiListVisible = value;
                RaisePropertyChanged(nameof(IsWiFiListVisible));
            }
        }
        private bool _isIndicatorVisible;
        public bool IsIndicatorVisible
        {
            get => _isIndicatorVisible;
            set
            {
                _isIndicatorVisible = value;
                RaisePropertyChanged(nameof(IsIndicatorVisible));
            }
        }
        private bool _isLoading;
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        public WifiSettingsViewModel()
        {
            _wifiScanService = DependencyService.Get<IScanWifi>();
            service = DependencyService.Get<IService>();
            if (!ApplicationOptions.IsDemoMode)
            {
                _refreshTimer = new TimerWrapper(30 * 1000, RefreshTimer_Tick);
                _wifiNetWorks = new ObservableCollection<WiFiModel>();
                _messageBoxService = DependencyService.Get<IMessageBoxService>();
            }
        }

        internal async override void OnPageAppear()
        {
            if (ApplicationOptions.IsDemoMode)
            {
                // In demo mode the setter skips WiFiStateChanged, so turning Wi-Fi on here starts
                // no scan.
                IsWiFiEnabled = true;
                IsWiFiListVisible = true;
                WiFiNetWorks = new ObservableCollection<WiFiModel>
                {
                    new WiFiModel { Ssid = "DEMO123456Z", WiFiImage = "icon_signal_3.png" }
                };
                IsLoading = false;
                return;
            }

            if (Device.RuntimePlatform == "Android")
            {
                MessagingCenter.Subscribe<object, string>(this, "WifiStateChanged", ScanService_WiFiStateChanged);
                MessagingCenter.Subscribe<object>(this, "LocationPermissionGranted", WiFiStateChanged);

                if (_wifiScanService != null)
                {
                    // Removing before adding keeps a single handler attached across repeated
                    // appearances.
                    _wifiScanService.Changed -= ScanService_WiFiScanResultsEvent;
                    _wifiScanService.Changed += ScanService_WiFiScanResultsEvent;

                    IsWiFiEnabled = _wifiScanService.IsWiFiEnabled();
                    if (IsWiFiEnabled)
                    {
                        IsLoading = true;
                        IsIndicatorVisible = true;
                        _wifiScanService?.ScanWifiNetworksWithNoDelay();

                        // if phone is not wifi connected to container hotspot and app is not in process of connecting
                        // And there's a valid password present
                        if (!ControllerManager.Instance.IsSettingsPageOpened &&
                            !ApplicationOptions.IsConnectedToController &&
                            !ControllerManager.Instance.IsConnectedToAccessPoint &&
                            !ControllerManager.Instance.IsInProcessOfConnecting &&
                            !String.IsNullOrWhiteSpace(ApplicationOptions.Password))
                        {
                            if (_messageBoxService != null)
                            {
                                await _messageBoxService.Show(DravoVio.Common.Resources.MessageResource.MessageBoxTitle, "Unable to Connect Wi-Fi Access point. Opening Device Settings", IconType.Info);
                            }

                            // Goto wifi settings
                            ControllerManager.Instance.IsSettingsPageOpened = true;
                            ControllerManager.Instance.OpenWiFiSettings?.Invoke();
                        }
                    }
                }
            }
            else
            {
                try
                {
                    // Non-Android path: the list is refilled in place from IService and icons are
                    // applied by hand. The refresh timer runs only while connected to the
                    // controller. Any exception is swallowed, leaving whatever was added so far.
                    _wifiNetWorks.Clear();
                    foreach (var item in await service.GetWifiScanList())
                    {
                        _wifiNetWorks.Add(new WiFiModel { SignalStrength = item.SingalStrength, Ssid = item.Ssid, Capabilities = item.Flag });
                    }
                    ShowWiFiImgBasedOnSignalStrength();
                    if (WiFiNetWorks.Count > 0)
                    {
                        IsWiFiListVisible = true;
                    }
                    if (ApplicationOptions.IsConnectedToController)
                    {
                        _refreshTimer?.Start();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        internal override void OnPageDisappear()
        {
            MessagingCenter.Unsubscribe<object, string>(this, "WifiStateChanged");
            MessagingCenter.Unsubscribe<object>(this, "LocationPermissionGranted");
            if (_wifiScanService != null)
            {
                _wifiScanService.Changed -= ScanService_WiFiScanResultsEvent;
            }
            _refreshTimer?.Stop();
        }

        /// <summary>
        /// Runs on each timer tick. On Android it rescans if Wi-Fi is on, otherwise it marks the
        /// controller as disconnected; on other platforms it refetches the list while connected.
        /// </summary>
        private async void RefreshTimer_Tick()
        {
            if (Device.RuntimePlatform == "Android")
            {
                if (IsWiFiEnabled)
                {
                    IsLoading = true;
                    IsIndicatorVisible = true;
                    _wifiScanService?.ScanWifiNetworksWithNoDelay();
                }
                else
                {
                    ApplicationOptions.IsConnectedToController = false;
                }
            }
            else
            {
                if (ApplicationOptions.IsConnectedToController)
                {
                    // The list is cleared at once but refilled on the main thread only after the
                    // fetch completes, so the page shows an empty list in between.
                    _wifiNetWorks?.Clear();

                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        foreach (var item in await service.GetWifiScanList())
                        {
                            _wifiNetWorks.Add(new WiFiModel { SignalStrength = item.SingalStrength, Ssid = item.Ssid, Capabilities = item.Flag });
                        }
                        ShowWiFiImgBasedOnSignalStrength();
                    });
                }
            }
        }

        private void ScanService_WiFiScanResultsEvent(object obj, EventArgs e)
        {
            // The sender is expected to be the scanned ObservableCollection<WiFiModel>. Replacing
            // the list through the WiFiNetWorks setter applies its icons and notifies the page.
            _refreshTimer?.Stop();
            _wifiNetWorks?.Clear();
            ObservableCollection<WiFiModel> items = obj as ObservableCollection<WiFiModel>;
            WiFiNetWorks = new ObservableCollection<WiFiModel>(items);
            _refreshTimer?.Start();
            // Ends the busy state started by whichever scan request led to these results.
            IsIndicatorVisible = false;
            IsLoading = false;
        }

        private void ScanService_WiFiStateChanged(object sender, string state)
        {
            // && binds tighter than ||, so the value flips only when the reported state differs
            // from the current one, e.g. "Enabled" while off. The flip goes through the setter and
            // so runs WiFiStateChanged.
            if (state == "Enabled" && !IsWiFiEnabled || state == "Disabled" && IsWiFiEnabled)
            {
                IsWiFiEnabled = !IsWiFiEnabled;
            }
        }

        /// <summary>
        /// Also the handler for LocationPermissionGranted. Its argument is ignored; it acts on the
        /// current IsWiFiEnabled value.
        /// </summary>
        public void WiFiStateChanged(object obj = null)
        {
            if (IsWiFiEnabled)
            {
                _wifiScanService?.ScanWifiNetworksWithNoDelay();
                _refreshTimer?.Stop();
                _refreshTimer?.Start();
                IsIndicatorVisible = true;
                IsLoading = true;
                IsWiFiListVisible = true;
            }
            else
            {
                // Turning the switch off disables Wi-Fi on the device through the scan service and
                // empties the shown list.
                _wifiScanService?.DisableWiFi();
                _refreshTimer?.Stop();
                IsWiFiListVisible = false;
                _wifiNetWorks?.Clear();
                // An empty list takes its place, so the page and the code that fills _wifiNetWorks
                // directly still have a list to use.
                WiFiNetWorks = new ObservableCollection<WiFiModel>();
                IsIndicatorVisible = false;
                IsLoading = false;
            }
        }

        private void ShowWiFiImgBasedOnSignalStrength()
        {
            // Sets the lock icon and signal icon of each network in the current list.
            foreach (var item in WiFiNetWorks)
            {
                if (Device.RuntimePlatform == "iOS")
                {
                    // On iOS any capability other than "[ESS]", including none, shows a lock; on
                    // Android only "secure" does.
                    if (item?.Capabilities != "[ESS]")
                    {
                        item.WiFiLock = "icon_lock.png";
                    }
                    else
                    {
                        item.WiFiLock = "";
                    }
                }
                else
                {
                    if (item?.Capabilities == "secure")
                    {
                        item.WiFiLock = "icon_lock.png";
                    }
                    else
                    {
                        item.WiFiLock = "";
                    }
                }

                // Example: -75 fails the -65 and -70 tests and passes -80, giving
                // icon_signal_3.png; -85 gives icon_signal_2.png; -95 gives icon_signal_1.png.
                // Anything below -100 keeps this default.
                item.WiFiImage = "icon_signal_1.png";
                if (item.SignalStrength >= (-65))
                {
                    item.WiFiImage = "icon_signal.png";
                }
                else if (item.SignalStrength >= (-70))
                {
                    item.WiFiImage = "icon_signal.png";
                }
                else if (item.SignalStrength >= (-80))
                {
                    item.WiFiImage = "icon_signal_3.png";
                }
                else if (item.SignalStrength >= (-90))
                {
                    item.WiFiImage = "icon_signal_2.png";
                }
                else if (item.SignalStrength >= (-100))
                {
                    item.WiFiImage = "icon_signal_1.png";
                }
            }
        }
    }
}
