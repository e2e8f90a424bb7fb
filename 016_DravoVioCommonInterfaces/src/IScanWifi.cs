/*
 * Scans for Wi-Fi networks, joins and leaves them, gives the joined SSID, and checks or switches
 * the device's Wi-Fi on or off. Listeners subscribe to Changed, and two members take registered
 * handlers off.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DravoVio.Common.WiFi;

namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// The device's Wi-Fi: scanning, joining and leaving networks.
    /// </summary>
    public interface IScanWifi
    {
        bool CanAutoReconnect { get; set; }
        event EventHandler Changed;
        Task<ObservableCollection<WiFiModel>> ScanWifiNetworks();
        bool ScanWifiNetworksWithNoDelay();
        void UnRegisterEvent();
        void UnregisterBroadCastReceiverEvent();
        /// <summary>
        /// canDelay defaults to true, so a caller that leaves it out allows a delay.
        /// </summary>
        Task<bool> ConnectWifi(string SelectedSsid, string password, bool canDelay = true);
        Task<bool> GetWifiConnectionStatus();
        void DisConnect(string accessPoint);
        string GetConnectedSSID();
        bool IsWiFiEnabled();
        bool EnableWiFi();
        bool DisableWiFi();
    }
}
