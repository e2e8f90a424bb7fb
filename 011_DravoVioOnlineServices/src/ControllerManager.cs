/*
 * Connects the app to a controller in three steps and ends that session when a login timer
 * expires. First it joins the Wi-Fi access point named by the user name, then it logs in to the
 * controller's HTTP API with a token derived from the password, then it opens the controller link.
 * A single shared instance holds the injected services and the DeviceTimerWrapper.
 * ConnectToController picks an Android or iOS sequence; the two differ in how they join Wi-Fi and
 * share the later steps. Both block overlapping calls with IsInProcessOfConnecting, record
 * progress in ApplicationOptions and CommonData, and send the connected container name, or an
 * empty string, on the "ContainerState" message.
 */
using Xamarin.Forms;
using System;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.CommEngine;
using DravoVio.Utilities;
using DravoVio.OnlineServices.Helpers;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net;

namespace DravoVio.OnlineServices
{
    public class ControllerManager
    {
        /// <summary>
        /// Invoked after the token-expired prompt is shown, so the caller can open the device's
        /// Wi-Fi settings; when no handler is set it is skipped.
        /// </summary>
        public System.Action OpenWiFiSettings;
        /// <summary>
        /// Controller HTTP API resolved once; when no implementation is registered it stays null
        /// and both login methods return false.
        /// </summary>
        IService _controllerAPI;
        /// <summary>
        /// Login-expiry timer, stopped before each new attempt and replaced on every successful
        /// connect.
        /// </summary>
        DeviceTimerWrapper deviceTimer;
        static ControllerManager _instance;
        IMessageBoxService _messageBoxService;
        IConnectionSwitch connectionSwitch;

        /// <summary>
        /// Private, so Instance is the only way to get one; each service is resolved here once and
        /// reused for the life of the instance.
        /// </summary>
        private ControllerManager()
        {
            _controllerAPI = DependencyService.Get<IService>();
            _messageBoxService = DependencyService.Get<IMessageBoxService>();
            connectionSwitch = DependencyService.Get<IConnectionSwitch>();
        }

        /// <summary>
        /// Created lazily on first access and then returned on every later call.
        /// </summary>
        public static ControllerManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ControllerManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The only guard against a second connect starting while one runs; volatile so a read on
        /// another thread sees the latest value.
        /// </summary>
        volatile bool _isInProcessOfConnecting = false;
        public bool IsInProcessOfConnecting
        {
            get { return _isInProcessOfConnecting; }
            private set { _isInProcessOfConnecting = value; }
        }

        /// <summary>
        /// Set once the access point was joined; a failed API login leaves it true, while a failed
        /// Wi-Fi join, failed controller link or exception clears it.
        /// </summary>
        public bool IsConnectedToAccessPoint { get; private set; }


        public bool IsSettingsPageOpened { get; set; }

        /// <summary>
        /// Returns null on platforms other than Android and iOS, and also while a connect is
        /// already running. Otherwise Item1 is success, Item2 the message to show and Item3 the
        /// icon.
        /// </summary>
        public async Task<Tuple<bool, string, IconType>> ConnectToController(string userName, string password)
        {
            if (Device.RuntimePlatform == Device.Android)
                return await ConnectToControllerDroid(userName, password);
            if (Device.RuntimePlatform == Device.iOS)
                return await ConnectToControllerIos(userName, password);
            return null;
        }


        /// <summary>
        /// Android sequence. It makes up to three rounds of checking the current SSID; when that
        /// SSID differs from the upper-cased user name, it joins the network with the derived
        /// token. It then logs in to the API, makes up to two controller link attempts and starts
        /// the expiry timer.
        /// </summary>
        async Task<Tuple<bool, string, IconType>> ConnectToControllerDroid(string userName, string password)
        {
            if (IsInProcessOfConnecting)
            {
                return null;
            }

            // Stops a timer left by an earlier session so it cannot fire during this connect and
            // wipe the new credentials.
            if (deviceTimer != null)
            {
                deviceTimer.Stop();
                deviceTimer.Dispose();
            }

            IsInProcessOfConnecting = true;
            // Marked disconnected up front; only the success path sets it true again.
            ApplicationOptions.IsConnectedToController = false;

            Tuple<bool, string, IconType> returnValue = null;

            if (Device.RuntimePlatform == Device.Android)
            {
                // Empty or whitespace credentials fail before any network work, and the busy flag
                // is cleared by hand because this return is outside the try.
                if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(password))
                {
                    returnValue = new Tuple<bool, string, IconType>(false, MessageResource.CP_NotConnected, IconType.None);
                    IsInProcessOfConnecting = false;
                    return returnValue;
                }
            }
            bool connectionStatus = false;
            var _wifiScanService = DependencyService.Get<IScanWifi>();

            // Cleared so that a password whose length is not five leaves an empty token, and that
            // empty token is what gets sent as the Wi-Fi key and API password.
            ApplicationOptions.DerviedToken = string.Empty;

            // Only a five-character password is turned into the derived token. A six-character one
            // skips this, so Password and TokenInput keep their earlier values until the success
            // path stores Password.
            if (password.Length == 5)
            {
                ApplicationOptions.DerviedToken = CryptoHelper.GetDerviedPassword(password, userName);
                ApplicationOptions.Password = password;
                ApplicationOptions.TokenInput = password;
            }

            try
            {
                returnValue = null;


                var connectedSSID = string.Empty;

                // Three rounds at most. Each round rereads the status, so a join that succeeds
                // ends the loop in that round.
                for (int i = 0; i < 3; i++)
                {
                    connectionStatus = await _wifiScanService.GetWifiConnectionStatus();
                    if (connectionStatus)
                    {
                        // The SSID is read only when the status check reports a connection, so a
                        // disconnected first round compares against an empty string and always
                        // attempts a join.
                        connectedSSID = _wifiScanService.GetConnectedSSID();
                        if (!string.IsNullOrWhiteSpace(connectedSSID))
                        {
                            // This placeholder SSID is treated as no network, so the comparison
                            // below forces a join.
                            if (connectedSSID == "<UNKNOWN SSID>")
                            {
                                connectedSSID = string.Empty;
                            }

                            // Quotes are removed and the name is upper-cased for comparison with
                            // the upper-cased user name; a quoted ab12 becomes AB12.
                            connectedSSID = connectedSSID.Replace("\"", string.Empty).Trim().ToUpper();
                        }
                    }

                    // When already on the matching network, the status from the check stands and
                    // the loop ends; otherwise a join is attempted with the upper-cased derived
                    // token.
                    if (userName.ToUpperInvariant() != connectedSSID)
                    {
                        connectionStatus = await _wifiScanService.ConnectWifi(userName, ApplicationOptions.DerviedToken.ToUpperInvariant(), false);
                        if (connectionStatus == false)
                        {
                            // Kept as the reported message if no later round succeeds; a success
                            // in a later round overwrites it on the way out.
                            returnValue = new Tuple<bool, string, IconType>(false, "Unable to Connect Access point. Try Again", IconType.Accept);
                        }
                    }

                    if (connectionStatus)
                    {
                        break;
                    }
                }

                if (connectionStatus == false)
                {
                    // Falls back to a generic message when no failed join set one.
                    if (returnValue == null)
                    {
                        returnValue = new Tuple<bool, string, IconType>(false, "Unable to Connect Wi-Fi Access point. Try Again", IconType.Accept);
                    }
                    IsConnectedToAccessPoint = false;
                    LogHelper.WriteLog(LogType.Information, "Step 1 -  " + returnValue.Item2);
                    // An empty payload on ContainerState tells subscribers that no container is
                    // connected.
                    Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", string.Empty);
                    IsInProcessOfConnecting = false;
                    return returnValue;
                }


                // Wi-Fi and INTERNET are recorded as the connection and communication types before
                // the API login and controller link run.
                ApplicationOptions.SelectedConnType = ConnectionType.WiFiNetwork;
                CommonData.CommType = CommunicationType.INTERNET;

                connectionStatus = false;

                // Logs in with the same upper-cased derived token that served as the Wi-Fi key;
                // ConnectToControllerAPI itself tries twice.
                connectionStatus = await ConnectToControllerAPI(userName, ApplicationOptions.DerviedToken.ToUpperInvariant());

                if (connectionStatus == false)
                {
                    // The access point was joined, so this flag is true even though login failed.
                    IsConnectedToAccessPoint = true;
                    returnValue = new Tuple<bool, string, IconType>(false, "Unable to Login into Controller", IconType.Accept);
                    Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", String.Empty);
                    IsInProcessOfConnecting = false;
                    LogHelper.WriteLog(LogType.Information, "Step 3 -  " + returnValue.Item2);

                    return returnValue;
                }

                // Two attempts at the controller link; connectionStatus is cleared first (the login
                // left it true), so only a Success sets it.
                connectionStatus = false;
                int retry = 2;

                for (int j = 0; j < retry; j++)
                {
                    if ((await ConnectionManager.GetConnection.TryConnection()) == StatusCodes.Success)
                    {
                        connectionStatus = true;
                        break;
                    }
                }

                if (connectionStatus == false)
                {
                    IsConnectedToAccessPoint = false;
                    returnValue = new Tuple<bool, string, IconType>(false, "Unable to Establish Connection to the Controller", IconType.Accept);
                    Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", String.Empty);
                    IsInProcessOfConnecting = false;

                    LogHelper.WriteLog(LogType.Information, "Step 2 -  " + returnValue.Item2);
                    return returnValue;
                }
                // The earlier timer was already stopped and disposed at entry. The new one calls
                // DeviceTimerTick after LoginTimeout seconds: a LoginTimeout of 300 gives 300000
                // ms.
                deviceTimer = null;
                deviceTimer = new DeviceTimerWrapper(ApplicationOptions.LoginTimeout * 1000, () => DeviceTimerTick());

                LogHelper.WriteLog(LogType.Information, $"Connected Successfully - Token Expire Remaining time {ApplicationOptions.LoginTimeout * 1000}");
                deviceTimer.Start();
                returnValue = new Tuple<bool, string, IconType>(true, MessageResource.CP_Connected, IconType.Accept);

                // Credentials are stored and written to the settings file only after every step
                // has succeeded.
                ApplicationOptions.ContainerID = userName;
                ApplicationOptions.UserName = userName;
                ApplicationOptions.Password = password;
                IsConnectedToAccessPoint = true;
                ApplicationOptions.IsConnectedToController = true;
                // A non-empty payload carries the user name as the connected container.
                Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", userName);
                await DependencyService.Get<ISettingsFile>().WriteSettings();
            }
            catch (Exception ex)
            {
                // Any exception, including one from the settings write after a good connect, turns
                // the result into a failure with an empty message.
                IsConnectedToAccessPoint = false;
                IsInProcessOfConnecting = false;
                returnValue = new Tuple<bool, string, IconType>(false, "", IconType.None);
                LogHelper.WriteLog(LogType.Error, "ControllerManager-ConnectToController-" + ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                // Clears the busy flag on every exit from the try, including the early returns
                // inside it.
                IsInProcessOfConnecting = false;
            }
            return returnValue;
        }


        /// <summary>
        /// iOS sequence. It rejects any password that is not exactly five characters. It joins the
        /// network, up to twice, only when the reported SSID is not exactly the user name, then
        /// polls the connection up to three times. After that it runs the same login, link and
        /// timer steps as the Android path.
        /// </summary>
        async Task<Tuple<bool, string, IconType>> ConnectToControllerIos(string userName, string password)
        {
            if (IsInProcessOfConnecting)
            {
                return null;
            }

            if (deviceTimer != null)
            {
                deviceTimer.Stop();
                deviceTimer.Dispose();
            }

            IsInProcessOfConnecting = true;
            ApplicationOptions.IsConnectedToController = false;

            Tuple<bool, string, IconType> returnValue;
            // Unlike the Android path, the five-character rule is enforced here, so the derived
            // token below is always computed.
            if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(password) || password.Length != 5)
            {
                returnValue = new Tuple<bool, string, IconType>(false, MessageResource.CP_NotConnected, IconType.None);
                IsInProcessOfConnecting = false;
                return returnValue;
            }

            bool connectionStatus = false;
            var _wifiScanService = DependencyService.Get<IScanWifi>();

            if (password.Length == 5)
            {
                ApplicationOptions.DerviedToken = CryptoHelper.GetDerviedPassword(password, userName);
            }

            // Stored before connecting, whereas the Android path stores them early only for a
            // five-character password.
            ApplicationOptions.Password = password;
            ApplicationOptions.TokenInput = password;

            string connectedSSID;

            try
            {
                connectedSSID = string.Empty;

                var tmpSSID = _wifiScanService.GetConnectedSSID();
                // An exact, case-sensitive match on the raw SSID decides whether a join is needed;
                // the later poll compares upper-cased, quote-free values.
                if (tmpSSID == userName)
                {
                    connectedSSID = tmpSSID;
                }

                returnValue = null;
                if (string.IsNullOrEmpty(connectedSSID))
                {
                    // Two join attempts at most, stopping at the first success; the poll below
                    // decides the outcome either way.
                    for (int i = 0; i <= 1; i++)
                    {
                        connectionStatus = await _wifiScanService.ConnectWifi(userName, ApplicationOptions.DerviedToken.ToUpperInvariant(), false);
                        if (connectionStatus)
                        {
                            break;
                        }
                    }
                }

                // Each round rereads both status and SSID, and a connected status with a different
                // SSID counts as not connected.
                for (int i = 0; i < 3; i++)
                {
                    connectionStatus = await _wifiScanService.GetWifiConnectionStatus();
                    connectedSSID = _wifiScanService.GetConnectedSSID();
                    if (!string.IsNullOrWhiteSpace(connectedSSID))
                    {
                        if (connectedSSID == "<UNKNOWN SSID>")
                        {
                            connectedSSID = string.Empty;
                        }

                        connectedSSID = connectedSSID.Replace("\"", string.Empty).Trim().ToUpper();
                    }
                    if (userName.ToUpperInvariant() != connectedSSID)
                    {
                        connectionStatus = false;
                    }
                    if (connectionStatus)
                    {
                        break;
                    }

                    // When the Wi-Fi service reports it cannot reconnect on its own, only one poll
                    // round is made.
                    if (!_wifiScanService.CanAutoReconnect)
                    {
                        break;
                    }
                }

                // A failed poll produces this message, and the block below then logs it, clears
                // the access point flag and returns.
                if (connectionStatus == false)
                {
                    returnValue = new Tuple<bool, string, IconType>(false, "Unable to Connect Wi-Fi Access point. Try Again", IconType.Accept);
                }

                if (connectionStatus == false)
                {
                    if (returnValue != null)
                    {
                        IsConnectedToAccessPoint = false;
                        LogHelper.WriteLog(LogType.Information, "Step 1 -  " + returnValue.Item2);
                        Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", string.Empty);
                        IsInProcessOfConnecting = false;
                        return returnValue;
                    }
                }


                ApplicationOptions.SelectedConnType = ConnectionType.WiFiNetwork;
                CommonData.CommType = CommunicationType.INTERNET;

                connectionStatus = false;

                // From here the steps match the Android path.
                connectionStatus = await ConnectToControllerAPI(userName, ApplicationOptions.DerviedToken.ToUpperInvariant());

                if (connectionStatus == false)
                {
                    IsConnectedToAccessPoint = true;
                    returnValue = new Tuple<bool, string, IconType>(false, "Unable to Login into Controller", IconType.Accept);
                    Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", String.Empty);
                    IsInProcessOfConnecting = false;
                    LogHelper.WriteLog(LogType.Information, "Step 3 -  " + returnValue.Item2);

                    return returnValue;
                }

                // Cleared first because the login left it true, so only a Success from
                // TryConnection sets it.
                connectionStatus = false;
                int retry = 2;

                for (int i = 0; i < retry; i++)
                {
                    if ((await ConnectionManager.GetConnection.TryConnection()) == StatusCodes.Success)
                    {
                        connectionStatus = true;
                        break;
                    }
                }

                if (connectionStatus == false)
                {
                    IsConnectedToAccessPoint = false;
                    returnValue = new Tuple<bool, string, IconType>(false, "Unable to Establish Connection to the Controller", IconType.Accept);
                    Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", String.Empty);
                    IsInProcessOfConnecting = false;

                    LogHelper.WriteLog(LogType.Information, "Step 2 -  " + returnValue.Item2);
                    return returnValue;
                }
                // A new timer calls DeviceTimerTick once LoginTimeout seconds have passed.
                deviceTimer = null;
                deviceTimer = new DeviceTimerWrapper(ApplicationOptions.LoginTimeout * 1000, () => DeviceTimerTick());

                LogHelper.WriteLog(LogType.Information, $"Connected Successfully - Token Expire Remaining time {ApplicationOptions.LoginTimeout * 1000}");
                deviceTimer.Start();
                returnValue = new Tuple<bool, string, IconType>(true, MessageResource.CP_Connected, IconType.Accept);

                ApplicationOptions.ContainerID = userName;
                ApplicationOptions.UserName = userName;
                ApplicationOptions.Password = password;
                IsConnectedToAccessPoint = true;
                ApplicationOptions.IsConnectedToController = true;
                Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", userName);
                await DependencyService.Get<ISettingsFile>().WriteSettings();
            }
            catch (Exception ex)
            {
                IsConnectedToAccessPoint = false;
                IsInProcessOfConnecting = false;
                // The finally block below also clears the busy flag, as on the Android path.
                returnValue = new Tuple<bool, string, IconType>(false, "", IconType.None);
                LogHelper.WriteLog(LogType.Error, "ControllerManager-ConnectToController-" + ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                IsInProcessOfConnecting = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Logs in to the controller API at most twice and returns true at the first HTTP 200; any
        /// other status on both tries gives false. Upper-casing the password again leaves an
        /// already upper-cased token unchanged.
        /// </summary>
        async Task<Boolean> ConnectToControllerAPI(string username, string password)
        {
            if (_controllerAPI == null)
                return false;

            for (int i = 0; i <= 1; i++)
            {

                HttpResponseMessage response = await _controllerAPI.Login(username, password.ToUpperInvariant());
                LogHelper.WriteLog(LogType.Information, "API LOGIN -   StatusCode - " + response.StatusCode.ToString());

                if(response.StatusCode == HttpStatusCode.OK)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the stored session by requesting the controller's date and time. A 200 with
        /// content marks it connected; any other response triggers a fresh login, and no response
        /// marks it disconnected and announces an empty container.
        /// </summary>
        public async Task<Boolean> CheckAndConnectToControllerAPI()
        {
            if (_controllerAPI == null)
                return false;

            // Without a stored user name and password there is nothing to log in with, so it
            // returns false before any network call.
            if (string.IsNullOrWhiteSpace(ApplicationOptions.UserName) || string.IsNullOrWhiteSpace(ApplicationOptions.Password))
                return false;

            // Force to set up wifinetwork over celler network
            connectionSwitch.ForceWifiOverCellular();

            var response = await _controllerAPI.GetDateTime();

            if (response != null)
            {
                if (response.StatusCode == HttpStatusCode.OK && response.Content != null)
                {
                    ApplicationOptions.IsConnectedToController = true;
                    return true;
                }
                else
                {
                    // The re-login sends the stored DerviedToken, not Password, and its result
                    // becomes the connection flag.
                    bool flag = await ConnectToControllerAPI(ApplicationOptions.UserName, ApplicationOptions.DerviedToken.ToUpperInvariant());
                    ApplicationOptions.IsConnectedToController = flag;
                    return flag;
                }
            }
            else
            {
                ApplicationOptions.IsConnectedToController = false;
                Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", string.Empty);
                return false;
            }
        }

        /// <summary>
        /// async void because the timer callback is a plain Action, so nothing awaits this method.
        /// </summary>
        private async void DeviceTimerTick()
        {
            // Stopped and disposed first so the tick does not repeat, making the expiry a one-shot
            // event.
            if (deviceTimer != null)
            {
                deviceTimer.Stop();
                deviceTimer.Dispose();
            }

            // In demo mode the timer is still stopped, but the session and credentials are kept.
            if (ApplicationOptions.IsDemoMode)
            {
                return;
            }

            // The session is cleared before saving, so the written settings no longer hold the
            // credentials.
            ApplicationOptions.IsConnectedToController = false;
            ApplicationOptions.UserName = string.Empty;
            ApplicationOptions.DerviedToken = string.Empty;
            ApplicationOptions.Password = string.Empty;

            await DependencyService.Get<ISettingsFile>().WriteSettings();

            Xamarin.Forms.MessagingCenter.Send<ControllerManager, String>(this, "ContainerState", string.Empty);
            // The prompt and the Wi-Fi settings hook run only when a message box service was
            // resolved.
            if (_messageBoxService != null)
            {
                await _messageBoxService.Show("DataLINE Connect", "Token Expired. Please Reconnect to Controller over Wi-Fi", IconType.Alert);
                OpenWiFiSettings?.Invoke();
            }
        }
    }
}
