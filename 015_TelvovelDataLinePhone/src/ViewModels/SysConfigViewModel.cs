/*
 * Keeps the system configuration page's controller details (container ID, controller time, system
 * type, version and configuration) up to date by polling the controller while the page is shown.
 * OnPageAppear subscribes to Wi-Fi and container state messages and calls LoadData. LoadData
 * reconnects when needed, refreshes the system type, reads ContainerInfo and copies it into
 * bindable properties through SetData, then re-arms a one-shot timer whose callback calls LoadData
 * again. Leaving the page, a Wi-Fi or container-state change and three failed attempts in a row
 * each stop the timer. In demo mode fixed sample data is shown and no controller is contacted.
 */
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;
using Telvovel.DataLinePhone.Views;
using System;
using System.Linq;
using System.Threading;
using Xamarin.Forms;

namespace Telvovel.DataLinePhone.ViewModels
{
    internal class SysConfigViewModel : BaseViewModel
    {
        /// <summary>
        /// Delay in milliseconds before the next refresh. The timer is re-armed as a one-shot each
        /// time, so this is the gap after each LoadData run, not a fixed period.
        /// </summary>
        private const int AUTO_REFRESH_DELAY = 5000;
        private Timer _timer;
        /// <summary>
        /// Written by OnPageDisappear and read by timer-driven LoadData on a thread-pool thread,
        /// hence volatile. While it is true, no load starts and the timer is not re-armed.
        /// </summary>
        private volatile bool isPageDisappeared;
        /// <summary>
        /// True while polling is suspended because Wi-Fi is disabled, the container state is blank
        /// or there were too many failures; LoadData checks it before re-arming.
        /// </summary>
        private volatile bool isTimerTurnedff;
        /// <summary>
        /// Counts failed loads in a row. A good read, Wi-Fi coming back on or a non-blank container
        /// state resets it to 0; at 3, LoadData stops polling and clears the shown data.
        /// </summary>
        private int reattemptCounter;
        /// <summary>
        /// Set by the timer callback. While it is true, loads skip the busy indicator and run the
        /// connect call and SetData through the main thread.
        /// </summary>
        private bool isFromTimer;

        private IScanWifi _scanService;

        /// <summary>
        /// LoadData creates this on first use with the ML5 system type, then keeps it and re-reads
        /// it on every refresh.
        /// </summary>
        private ContainerInfo _containerInfo;

        private string _containerID;
        public string ContainerID
        {
            get => _containerID;
            set
            {
                _containerID = value;
                RaisePropertyChanged(nameof(ContainerID));
            }
        }

        private string _controllerDateTime;
        public string ControllerDateTime
        {
            get => _controllerDateTime;
            set
            {
                _controllerDateTime = value;
                RaisePropertyChanged(nameof(ControllerDateTime));
            }
        }

        private string _systemType;
        public string SystemType
        {
            get => _systemType;
            set
            {
                _systemType = value;
                RaisePropertyChanged(nameof(SystemType));
            }
        }

        private string _controllerVersion;
        public string ControllerVersion
        {
            get => _controllerVersion;
            set
            {
                _controllerVersion = value;
                RaisePropertyChanged(nameof(ControllerVersion));
            }
        }

        private string _configuration;
        public string Configuration
        {
            get => _configuration;
            set
            {
                _configuration = value;
                RaisePropertyChanged(nameof(Configuration));
            }
        }

        #region Loading and IsLoading Indicator properties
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
        #endregion

        public SysConfigViewModel()
        {
            // Starts disarmed (due time and period both infinite); LoadData arms it one shot at a
            // time.
            _timer = new Timer(SyncTimerCallback, null, Timeout.Infinite, Timeout.Infinite);

            _scanService = DependencyService.Get<IScanWifi>(DependencyFetchTarget.GlobalInstance);
            // On iOS, app sleep and resume go to the page disappear and appear handlers, so
            // polling also stops while the app is in the background.
            if (Device.RuntimePlatform == "iOS")
            {
                App.SetOnSleepCallback(OnPageDisappear);
                App.SetOnResumeCallback(OnPageAppear);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread each time the one-shot timer fires.
        /// </summary>
        private void SyncTimerCallback(object state)
        {
            isFromTimer = true;
            LoadData();
        }

        internal override void OnPageAppear()
        {
            base.OnPageAppear();
            isPageDisappeared = false;
            // Each appearance subscribes again, and OnPageDisappear removes both subscriptions.
            MessagingCenter.Subscribe<object, string>(this, "WifiStateChanged", WifiStateChangedEvent);
            MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", ContainerStateChanged);
            LoadData();
        }

        internal override void OnPageDisappear()
        {
            base.OnPageDisappear();
            isPageDisappeared = true;
            // Disarms any pending refresh. A LoadData already running sees isPageDisappeared and
            // skips its read and its re-arm.
            _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            MessagingCenter.Unsubscribe<object, string>(this, "WifiStateChanged");
            MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
        }

        private void WifiStateChangedEvent(object sender, string state)
        {
            // Wi-Fi off suspends polling. Wi-Fi on only lifts the suspension and allows three new
            // attempts; it does not call LoadData itself.
            if (state == "Disabled")
            {
                isTimerTurnedff = true;
                _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
            else if (state == "Enabled")
            {
                isTimerTurnedff = false;
                reattemptCounter = 0;
            }
        }

        private void ContainerStateChanged(object sender, string state)
        {
            // A blank container state suspends polling; any other state resets the failure count
            // and reloads at once.
            if (string.IsNullOrWhiteSpace(state))
            {
                isTimerTurnedff = true;
                _timer?.Change(Timeout.Infinite, Timeout.Infinite);
                return;
            }

            isTimerTurnedff = false;
            reattemptCounter = 0;
            LoadData();
        }

        private void LoadDemoData()
        {
            _containerInfo = DravoVio.OnlineServices.DemoMode.SysConfigDemoData.INSTANCE.SysConfigContainerInfo;
            SetData(_containerInfo);
        }

        private async void LoadData()
        {
            // Demo mode sets a fixed controller version and the sample data, then returns before
            // the timer is ever armed, so nothing is polled.
            if (ApplicationOptions.IsDemoMode)
            {
                ApplicationOptions.ControllerVersion = 9690;
                SetData(DravoVio.OnlineServices.DemoMode.SysConfigDemoData.INSTANCE.SysConfigContainerInfo);
                return;
            }

            if (isPageDisappeared)
                return;

            // Example: three failed loads leave the counter at 3, so the next call stops the
            // timer, blanks the shown values and returns without trying again.
            if (reattemptCounter >= 3)
            {
                isTimerTurnedff = true;
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
                ResetData();
                return;
            }

            // While ControllerManager is in the middle of connecting, this round is skipped and
            // checked again after the delay, so no second connect is started.
            if (ControllerManager.Instance.IsInProcessOfConnecting)
            {
                _timer.Change(AUTO_REFRESH_DELAY, Timeout.Infinite);
                return;
            }

            if (_containerInfo == null)
            {
                CommonData.SysType = DravoVio.Common.SystemType.ML5;
                _containerInfo = new ContainerInfo();
                _containerInfo.InitializeContainerInfo(false);
            }

            bool success = false;
            try
            {
                if (!isFromTimer)
                {
                    IsLoading = true;
                    IsIndicatorVisible = true;
                }

                // Android and iOS follow the same steps: refresh the system type if connected; if
                // not connected, or the refresh failed while not Connected, reconnect and refresh
                // again. Android also needs a user name and password and logs in with the user
                // name, while iOS uses the container ID.
                if (Device.RuntimePlatform == "Android")
                {
                    if (ApplicationOptions.IsConnectedToController)
                    {
                        success = await MLControllerInfo.RefreshSystemType();
                    }

                    // Wifi Connected but not connected to application
                    if (((!success && CommonData.ConnState != ConnectionState.Connected) || !ApplicationOptions.IsConnectedToController)
                        && !String.IsNullOrWhiteSpace(ApplicationOptions.UserName)
                        && !String.IsNullOrWhiteSpace(ApplicationOptions.Password))
                    {
                        // ContainerState is unsubscribed during the connect so that a
                        // ContainerState message sent meanwhile cannot start a nested LoadData
                        // through ContainerStateChanged; it is subscribed again right after.
                        MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");

                        Tuple<bool, string, IconType> result;
                        // Timer-driven loads run the connect on the main thread because the timer
                        // callback runs on a thread-pool thread.
                        if (isFromTimer)
                        {
                            result = await Telvovel.DataLinePhone.Utilities.Helper.BeginInvokeOnMainThreadAsync(() =>
                            ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password));
                        }
                        else
                        {
                            result = await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password);
                        }

                        MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", ContainerStateChanged);

                        // A null result does not count as a failure and goes on to the system type
                        // refresh. A failed connect counts one attempt and returns, and the
                        // finally block still re-arms the timer.
                        if (result != null && !result.Item1)
                        {
                            IsLoading = false;
                            IsIndicatorVisible = false;
                            reattemptCounter++;
                            return;
                        }
                        success = await MLControllerInfo.RefreshSystemType();
                    }
                }
                else if (Device.RuntimePlatform == "iOS")
                {
                    if (ApplicationOptions.IsConnectedToController)
                    {
                        success = await MLControllerInfo.RefreshSystemType();
                    }

                    if ((!success && CommonData.ConnState != ConnectionState.Connected) ||
                        !ApplicationOptions.IsConnectedToController)
                    {
                        MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");

                        Tuple<bool, string, IconType> result;
                        if (isFromTimer)
                        {
                            result = await Telvovel.DataLinePhone.Utilities.Helper.BeginInvokeOnMainThreadAsync(() =>
                            ControllerManager.Instance.ConnectToController(ApplicationOptions.ContainerID, ApplicationOptions.Password));
                        }
                        else
                        {
                            result = await ControllerManager.Instance.ConnectToController(ApplicationOptions.ContainerID, ApplicationOptions.Password);
                        }
                        MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", ContainerStateChanged);
                        if (result != null && !result.Item1)
                        {
                            if (!isFromTimer)
                            {
                                IsLoading = false;
                                IsIndicatorVisible = false;
                            }
                            reattemptCounter++;
                            return;
                        }

                        success = await MLControllerInfo.RefreshSystemType();
                    }
                }

                // All platforms pass through here. success alone is not enough: the connection
                // state must also be Connected. Platforms other than Android and iOS never set
                // success, so they always take this branch.
                if (!success || CommonData.ConnState != ConnectionState.Connected)
                {
                    if (!isFromTimer)
                    {
                        IsLoading = false;
                        IsIndicatorVisible = false;
                    }
                    reattemptCounter++;
                    if (!isPageDisappeared && !isTimerTurnedff)
                    {
                        _timer.Change(AUTO_REFRESH_DELAY, Timeout.Infinite);
                    }
                    return;
                }
                // A good read ends the run of failed attempts.
                reattemptCounter = 0;

                // isPageDisappeared is checked before and after the await because the page can
                // disappear while the read is running.
                if (!isPageDisappeared)
                {
                    await _containerInfo.Read();

                    if (_containerInfo != null && !isPageDisappeared)
                    {
                        if (isFromTimer)
                        {
                            // A timer-driven read finishes off the UI thread, so the bound
                            // properties are set on the main thread.
                            Device.BeginInvokeOnMainThread(() => SetData(_containerInfo));
                        }
                        else
                        {
                            SetData(_containerInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception counts as a failed attempt, just like a failed connect, and is
                // logged with its stack trace.
                reattemptCounter++;
                DravoVio.LogHelper.WriteLog(DravoVio.LogType.Error, "EXIT-SysConfigViewModel-LoadData-" + ex.Message + "\n" + ex.StackTrace);
            }
            finally
            {
                // The finally block also runs for the early returns inside try. Each such load
                // hides its busy indicator (unless it came from the timer) and re-arms the timer
                // unless the page is gone or polling is suspended.
                if (!isFromTimer)
                {
                    IsLoading = false;
                    IsIndicatorVisible = false;
                }
                if (!isPageDisappeared && !isTimerTurnedff)
                {
                    _timer?.Change(AUTO_REFRESH_DELAY, Timeout.Infinite);
                }
            }
        }

        /// <summary>
        /// The other fields are updated only when the container ID is non-blank; with a blank ID
        /// they keep their previous values.
        /// </summary>
        private void SetData(ContainerInfo containerInfo)
        {
            ContainerID = containerInfo.ContainerId;

            if (!string.IsNullOrWhiteSpace(ContainerID))
            {
                ControllerDateTime = DravoVio.Utilities.DateTimeHelper.GetDateTimeString(containerInfo.DCDateTime);
                // The family's own name, declared before the names other parts give the same value.
                SystemType = ApplicationOptions.IsDemoMode ? "ML5Scroll" : typeof(DravoVio.Common.SystemType).GetFields()
                    .First(f => f.IsLiteral && Equals(f.GetValue(null), CommonData.SysType)).Name;
                // The version text comes from ApplicationOptions, not from the container read.
                ControllerVersion = ApplicationOptions.ControllerVersion.ToString();
                Configuration = containerInfo.ContainerConfiguration;
            }
        }

        /// <summary>
        /// Called after three failed attempts. It blanks each shown value; the time text becomes
        /// whatever the helper returns for no date.
        /// </summary>
        private void ResetData()
        {
            ContainerID = null;
            ControllerDateTime = DravoVio.Utilities.DateTimeHelper.GetDateTimeString(null);
            SystemType = null;
            ControllerVersion = null;
            Configuration = null;
        }
    }
}
