/*
 * Lists nearby Wi-Fi networks and connects the device over the one the user picks. Turning the
 * switch on calls WifiSwitchEnabled, which scans through the platform IScanWifi service, fills
 * WifiNetworks and gives each network an icon from its security and signal strength. A 10-second
 * timer then rescans, and the new lists arrive through the service's Changed event, which replaces
 * the list on the main thread. Choosing a network with an SSID enables the connect command, which
 * stops the timer, joins the network and asks the communication engine to reach the device,
 * reporting the result in a message box and on the main page. Turning the switch off stops the
 * timer, hides the list and disables connecting.
 */
using DravoVio.BaseViewModelCode;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.Common.WiFi;
using DravoVio.CommonInterfaces;
using DravoVio.CommEngine;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// View model for Connection Page.
    /// </summary>
    public class ConnectionPageViewModel : ConnectionPageViewModelBase
    {
        #region Fields

        /// <summary>
        /// Fields.
        /// </summary>
        private ICommand scanCommand;
        private ICommand connectCommand;
        private ICommand saveCommand;
        private WiFiModel _selectedNetwork;
        private bool _connectButtonEnable;
        /// <summary>
        /// SSID of the current selection; it starts empty, so the connect command does nothing
        /// until a network that has an SSID is chosen.
        /// </summary>
        private string SelectedSsid = string.Empty;
        /// <summary>
        /// Fetched from the dependency service on each scan; the connect command and the timer tick
        /// reuse the instance from the latest scan.
        /// </summary>
        private IScanWifi wifiInstance;
        /// <summary>
        /// Replaced by every scan, and stopped by the connect command and by switching Wi-Fi off.
        /// </summary>
        private TimerWrapper _refreshTimer;
        private IMessageBoxService _messageBoxService;

        private bool isLoading;
        private bool wifiSwitchOnOff;
        private bool _isAPListVisible;
        private ObservableCollection<WiFiModel> wifiNetworks = new ObservableCollection<WiFiModel>();
        private bool isSendButtonEnable = true;
        #endregion

        #region ConnectionPageViewModel Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ConnectionPageViewModel(IMessageBoxService messageBoxService)
        : base(messageBoxService)
        {
            // Binds the connect button to OnConnectCommand.
            this.connectCommand = new DelegateCommand(this.OnConnectCommand, null);
            _messageBoxService = messageBoxService;
        }
        #endregion
        #region Public Properties

        public ICommand ScanCommand
        {
            get
            {
                return this.scanCommand;
            }
        }

        public ICommand ConnectCommand
        {
            get
            {
                return this.connectCommand;
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand;
            }
        }

        public ObservableCollection<WiFiModel> WifiNetworks
        {
            get { return wifiNetworks; }
            set
            {
                wifiNetworks = value;
                this.NotifyPropertyChanged(nameof(WifiNetworks));
            }
        }

        public WiFiModel SelectedNetwork
        {
            get => _selectedNetwork;
            set
            {
                _selectedNetwork = value;
                // A null selection gives a null SSID; choosing a network with an SSID enables
                // connecting, while clearing the selection leaves the button as it was.
                SelectedSsid = _selectedNetwork?.Ssid;
                if (!string.IsNullOrEmpty(SelectedSsid))
                {
                    ConnectButtonEnable = true;
                }
                this.NotifyPropertyChanged(nameof(SelectedNetwork));
            }
        }
        public bool IsLoading
        {
            get { return isLoading; }
            set
            {
                isLoading = value;
                NotifyPropertyChanged(nameof(IsLoading));
            }
        }

        public bool WifiSwitchOnOff
        {
            get { return wifiSwitchOnOff; }
            set
            {
                wifiSwitchOnOff = value;
                NotifyPropertyChanged(nameof(WifiSwitchOnOff));
                // On: shows the list and scans, and the scan also starts the refresh timer. Off:
                // stops refreshing and disables connect, but the last list stays in WifiNetworks.
                if (wifiSwitchOnOff)
                {
                    IsAPListVisible = true;
                    WifiSwitchEnabled();
                }
                else
                {
                    _refreshTimer?.Stop();
                    ConnectButtonEnable = false;
                    IsAPListVisible = false;
                }
            }
        }
        public bool IsAPListVisible
        {
            get => _isAPListVisible;
            set
            {
                _isAPListVisible = value;
                this.NotifyPropertyChanged(nameof(IsAPListVisible));
            }
        }

        public bool IsSendButtonEanble
        {
            get => isSendButtonEnable;
            set
            {
                isSendButtonEnable = value;
                this.NotifyPropertyChanged(nameof(IsSendButtonEanble));
            }
        }

        public bool ConnectButtonEnable
        {
            get { return _connectButtonEnable; }
            set
            {
                _connectButtonEnable = value;
                this.NotifyPropertyChanged(nameof(ConnectButtonEnable));
            }
        }

        #endregion

        #region Public Methods
        public async void OnScanCommand(object obj)
        {
            try
            {
                WifiNetworks = await ScanWifiAsync();
                ShowWifiImgBasedOnSignalStrength();
            }
            catch (Exception ex)
            {

            }
        }

        public async void WifiSwitchEnabled()
        {
            try
            {
                // Icons are set only after the new list is in place, since they are written onto
                // its items.
                WifiNetworks = await ScanWifiAsync();
                ShowWifiImgBasedOnSignalStrength();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Steps through the thresholds from the strongest down, e.g. a secure network at -68 fails
        /// -65, passes -70 and gets secure_4bar.png. Capabilities other than "secure" or "open", or
        /// a signal below -100, leave WiFiImage as it was.
        /// </summary>
        private void ShowWifiImgBasedOnSignalStrength()
        {
            foreach (var network in WifiNetworks)
            {
                if (network.Capabilities == "secure")
                {
                    if (network.SignalStrength >= -65)
                    {
                        network.WiFiImage = "secure_5bar.png";
                    }
                    else if (network.SignalStrength >= -70)
                    {
                        network.WiFiImage = "secure_4bar.png";
                    }
                    else if (network.SignalStrength >= -80)
                    {
                        network.WiFiImage = "secure_3bar.png";
                    }
                    else if (network.SignalStrength >= -90)
                    {
                        network.WiFiImage = "secure_2bar.png";
                    }
                    else if (network.SignalStrength >= -100)
                    {
                        network.WiFiImage = "secure_1bar.png";
                    }
                }
                else if (network.Capabilities == "open")
                {
                    if (network.SignalStrength >= -65)
                    {
                        network.WiFiImage = "open_5bar.png";
                    }
                    else if (network.SignalStrength >= -70)
                    {
                        network.WiFiImage = "open_4bar.png";
                    }
                    else if (network.SignalStrength >= -80)
                    {
                        network.WiFiImage = "open_3bar.png";
                    }
                    else if (network.SignalStrength >= -90)
                    {
                        network.WiFiImage = "open_2bar.png";
                    }
                    else if (network.SignalStrength >= -100)
                    {
                        network.WiFiImage = "open_1bar.png";
                    }
                }
            }
        }

        public async void OnConnectCommand(object obj)
        {
            try
            {
                // The button stays disabled for the whole attempt and is enabled again at the end,
                // whatever the outcome.
                ConnectButtonEnable = false;
                if (_refreshTimer != null)
                {
                    // Stops periodic rescans so a refresh does not replace the list while
                    // connecting.
                    _refreshTimer.Stop();
                }
                bool connectionStatus = false;
                if (!string.IsNullOrEmpty(SelectedSsid))
                {
                    try
                    {
                        // Joins with an empty password. If this throws, the error is logged,
                        // connectionStatus stays false, and no message is shown.
                        connectionStatus = await wifiInstance.ConnectWifi(SelectedSsid, string.Empty, true);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(LogType.Error, ex.Message);
                    }
                    if (connectionStatus)
                    {
                        // The Wi-Fi connection type is recorded before TryConnection runs.
                        ApplicationOptions.SelectedConnType = ConnectionType.Wifi;
                        CommonData.CommType = CommunicationType.Wifi;
                        await CommEngine.ConnectionManager.GetConnection.TryConnection();
                        // After the attempt, DeviceConnected decides which message is shown and
                        // what status the main page gets.
                        if (CommEngine.ConnectionManager.GetConnection.DeviceConnected)
                        {
                            await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.CP_Connected, IconType.Info, MessageBoxButtons.Ok);
                            MainPage.UpdateConnectionStatus(true);
                        }
                        else
                        {
                            await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.CP_NotConnected, IconType.Info, MessageBoxButtons.Ok);
                            MainPage.UpdateConnectionStatus(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, ex.Message);
            }
            // Placed after the catch, so it also runs after a failure or when no SSID was
            // selected.
            ConnectButtonEnable = true;
        }

        public async Task<ObservableCollection<WiFiModel>> ScanWifiAsync()
        {
            try
            {
                // The scan itself does not clear this flag; the Changed handler or a timer tick
                // sets it back to false.
                IsLoading = true;
                wifiInstance = DependencyService.Get<IScanWifi>();
                // Later scan results come back through this event, with the new list as its
                // sender.
                wifiInstance.Changed += WifiInstance_Changed;
                WifiNetworks = await wifiInstance.ScanWifiNetworks();
                // Each scan stops the previous timer and creates a new 10-second one, so only
                // the most recent timer runs and is reachable through _refreshTimer.
                _refreshTimer?.Stop();
                // A 10000 ms interval gives one rescan every 10 seconds.
                _refreshTimer = new TimerWrapper(10000, new Action(_refreshTimer_Tick));
                _refreshTimer.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.Error, ex.Message);
            }
            // On failure this returns the list as it was before the scan.
            return WifiNetworks;
        }

        private void WifiInstance_Changed(object sender, EventArgs e)
        {
            // The sender carries the new network list; a null sender is ignored, and the list is
            // swapped on the main thread because the UI binds to it.
            if (sender != null)
            {
                IsLoading = true;
                Device.BeginInvokeOnMainThread(() =>
                {
                    WifiNetworks = sender as ObservableCollection<WiFiModel>;
                    ShowWifiImgBasedOnSignalStrength();
                });
                IsLoading = false;
            }
        }

        /// <summary>
        /// Starts a new scan and discards its return value; the results reach the list through the
        /// Changed event.
        /// </summary>
        private async void _refreshTimer_Tick()
        {
            try
            {
                IsLoading = true;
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
        #endregion
    }
}
