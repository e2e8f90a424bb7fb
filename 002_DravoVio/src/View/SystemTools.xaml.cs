/*
 * Drives a tabbed page of system tool screens and keeps the visible tab's data fresh from a
 * connected controller. Appearing, a tab switch, a timer tick or a container-state message all
 * funnel into LoadSelectedTabData, which checks the connection, may retry or reconnect, then calls
 * PopulateData for whichever tab is current. A repeating timer is restarted only after a load that
 * ends with Wi-Fi and the controller connection both healthy. Shared flags (page hidden, timer
 * turned off, load from timer) and a failed-refresh counter carry state between these entry points
 * and into the tab view models.
 */
using DravoVio.BaseViewModelCode;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;
using DravoVio.OnlineServices;
using DravoVio.View;
using DravoVio.ViewModel;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    /// <summary>
    /// Contains the SystemToolsMainTbPage, SystemToolsDCConfig, SystemToolsContConfig, SystemToolsControlParameters Tab pages.
    /// </summary>
    public partial class SystemTools : TabbedPage
    {
        #region Variables

        /// <summary>
        /// Contains the _initialLoad.
        /// </summary>
        private bool _initialLoad;

        /// <summary>
        /// Contains the SystemToolsGeneralViewModel object.
        /// </summary>
        private SystemToolsGeneralViewModel _systemToolsGeneralViewModelInstance;

        /// <summary>
        /// Contains the _controllerConfigurationViewModel.
        /// </summary>
        private ControllerConfigurationViewModel _controllerConfigurationViewModel;

        /// <summary>
        /// Contains the _controllerParmsViewModel.
        /// </summary>
        private ControllerParmsViewModel _controllerParmsViewModel;

        /// <summary>
        /// Contains the IScanWifi object.
        /// </summary>
        private IScanWifi scanWifiInstance;

        /// <summary>
        /// Timer to refresh the feild reference points, after given time interval.
        /// </summary>
        private TimerWrapper _refreshTimer;

        /// <summary>
        /// Interval handed to TimerWrapper between automatic refreshes of the current tab.
        /// </summary>
        private const int AUTO_REFRESH_DELAY = 30000;

        /// <summary>
        /// Volatile so every thread that reads it, including the timer callback path, sees the
        /// latest value; it is true between OnDisappearing and the next OnAppearing.
        /// </summary>
        private volatile bool isPageDisappeared;

        /// <summary>
        /// Set when Wi-Fi is disabled, the container state is blank, the controller is disconnected
        /// or a reconnect fails; while true the timer is never restarted.
        /// </summary>
        private volatile bool isTimerTurnedOff;

        /// <summary>
        /// True only for loads started by RefreshTimerTick, so that timed refreshes run without
        /// busy indicators; reset to false when each load finishes.
        /// </summary>
        private bool isFromTimer;

        /// <summary>
        /// Counts consecutive refreshes that failed while not connected; view models can also bump
        /// it through IncrementCounter.
        /// </summary>
        private int reattemptCounter;
        #endregion Variables

        #region Methods

        public SystemTools()
        {
            InitializeComponent();
            _initialLoad = true;
            scanWifiInstance = DependencyService.Get<IScanWifi>();
            // The timer is created once here and then only started and stopped, so one instance
            // serves every appearance of the page.
            _refreshTimer = new TimerWrapper(AUTO_REFRESH_DELAY, RefreshTimerTick);
            CurrentPageChanged += SystemTools_CurrentPageChanged;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            isPageDisappeared = false;
            // Pushes the cleared hidden flag into any view models already captured, so they resume
            // work after a return to the page.
            SetPageDisappear();
            MessagingCenter.Subscribe<object, string>(this, "WifiStateChanged", WifiStateChangedEvent);
            MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", ContainerStateChanged);
            //Load the data initially when we navigate to the page.
            if (_initialLoad)
            {
                this._systemToolsGeneralViewModelInstance = (SystemToolsGeneralViewModel)this.CurrentPage.BindingContext;
                // Lets the general view model add to the shared retry count that decides when
                // LoadSelectedTabData reconnects.
                this._systemToolsGeneralViewModelInstance.UpdateReattemptCounter = IncrementCounter;
                if (!ApplicationOptions.IsDemoMode)
                {
                    await MLControllerInfo.RefreshSystemType();
                    this._systemToolsGeneralViewModelInstance.ContainerInformation.InitializeContainerInfo(false);
                    //Need to wait to get status of container 1.
                    await Task.Delay(100);
                    this._systemToolsGeneralViewModelInstance.ContentChanged = false;
                }

                LoadSelectedTabData();
                _initialLoad = false;
            }
            else
            {
                this.LoadSelectedTabData();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (_refreshTimer != null)
            {
                _refreshTimer.Stop();
            }

            this.isPageDisappeared = true;
            // Stopping the timer first and then flagging the view models keeps a pending load from
            // restarting the timer or updating hidden screens.
            this.SetPageDisappear();

            // Unsubscribing here pairs with the subscriptions in OnAppearing, so each visible
            // period holds exactly one subscription per message.
            MessagingCenter.Unsubscribe<object, string>(this, "WifiStateChanged");
            MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
        }

        private void SetPageDisappear()
        {
            if (this._systemToolsGeneralViewModelInstance != null)
            {
                this._systemToolsGeneralViewModelInstance.IsPageDisappeared = this.isPageDisappeared;
            }

            if (this._controllerConfigurationViewModel != null)
            {
                this._controllerConfigurationViewModel.IsPageDisappeared = this.isPageDisappeared;
            }

            if (DravoVio.ViewModel.DataCorderConfigViewModel.ViewModelLocator.BaseViewModel != null)
            {
                DravoVio.ViewModel.DataCorderConfigViewModel.ViewModelLocator.BaseViewModel.IsPageDisappeared = this.isPageDisappeared;
            }

            if (this._controllerParmsViewModel != null)
            {
                this._controllerParmsViewModel.IsPageDisappeared = this.isPageDisappeared;
            }
        }

        /// <summary>
        /// Handles the tab changed event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void SystemTools_CurrentPageChanged(object sender, EventArgs e)
        {
            // A new tab starts with a fresh retry count and loads with busy indicators shown.
            reattemptCounter = default(int);
            this.isFromTimer = false;
            LoadSelectedTabData();
        }

        /// <summary>
        /// Increment the counter.
        /// </summary>
        private void IncrementCounter()
        {
            this.reattemptCounter = this.reattemptCounter + 1;
        }

        /// <summary>
        /// Loads the selected tab data.
        /// </summary>
        private async void LoadSelectedTabData()
        {
            if (ApplicationOptions.IsDemoMode)
            {
                await PopulateData();
                return;
            }

            // Stays false unless the load reaches the Wi-Fi check, so any early return or caught
            // exception leaves the timer stopped in the finally block.
            bool isPageDataLoaded = default(bool);
            try
            {
                // While a connection attempt is under way, nothing is loaded; the timer is started
                // so the load is tried again on the next tick.
                if (ControllerManager.Instance.IsInProcessOfConnecting)
                {
                    if (!isPageDisappeared && !isTimerTurnedOff && !_refreshTimer.Enabled)
                        _refreshTimer.Start();
                    return;
                }
                // With no controller connection the tab is still populated, but periodic refresh
                // is switched off.
                if (!ApplicationOptions.IsConnectedToController)
                {
                    isTimerTurnedOff = true;
                    _refreshTimer?.Stop();
                    await PopulateData();
                    return;
                }

                // The timer is stopped for the duration of the load and restarted in the finally
                // block only when conditions allow, so ticks do not overlap a running load.
                _refreshTimer?.Stop();
                bool state = await DravoVio.OnlineServices.MLControllerInfo.RefreshSystemType();
                if (!state && CommonData.ConnState != ConnectionState.Connected)
                {
                    // Example: three failed refreshes raise the counter from 0 to 3, and the
                    // fourth failure tries a full reconnect with the stored credentials; a null
                    // result or a false first item stops the timer for good until a message
                    // re-enables it.
                    if (reattemptCounter >= 3)
                    {
                        var x = await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password);
                        if (x == null || !x.Item1)
                        {
                            isTimerTurnedOff = true;
                            _refreshTimer?.Stop();
                            return;
                        }
                    }
                    else
                    {
                        reattemptCounter = reattemptCounter + 1;

                        // The flag is read after the await above, so it reflects whatever
                        // OnAppearing has set by then; when false, the failed load is retried on
                        // the next tick instead of showing stale data.
                        if (!_initialLoad)
                        {
                            if (!isPageDisappeared && !isTimerTurnedOff && !_refreshTimer.Enabled)
                                _refreshTimer.Start();
                            return;
                        }

                    }
                }
                else
                {
                    // A good refresh ends the run of failed ones.
                    reattemptCounter = 0;
                }

                // Leaving the page while the refresh was awaited skips populating hidden tabs.
                if (isPageDisappeared)
                    return;


                await PopulateData();
                // Re-sends the hidden flag because PopulateData may just have captured a view
                // model for the first time.
                SetPageDisappear();
                isPageDataLoaded = await scanWifiInstance.GetWifiConnectionStatus();
            }
            catch (Exception) { }
            finally
            {
                // The timer may restart only when Wi-Fi reports connected, the controller option
                // is set and the connection state is Connected or Locked; every other combination
                // forces the flag to false.
                if (isPageDataLoaded && ApplicationOptions.IsConnectedToController)
                {
                    if (CommonData.ConnState == ConnectionState.Connected || CommonData.ConnState == ConnectionState.Locked)
                    {
                        isPageDataLoaded = true;
                    }
                    else
                    {
                        isPageDataLoaded = false;
                    }
                }
                else
                {
                    isPageDataLoaded = false;
                }
                if (isPageDataLoaded && !isPageDisappeared && !isTimerTurnedOff && _refreshTimer != null && !_refreshTimer.Enabled)
                    _refreshTimer?.Start();
                this.isFromTimer = false;
            }
        }

        /// <summary>
        /// Populates the data.
        /// </summary>
        private async Task PopulateData()
        {
            // Each branch picks the view model bound to the current tab; the configuration and
            // parameter view models are captured here so SetPageDisappear can reach them later.
            if (this.CurrentPage is SystemToolsMainTbPage)
            {
                if (ApplicationOptions.IsDemoMode)
                {
                    this._systemToolsGeneralViewModelInstance.LoadDemoData();
                }
                else
                {
                    // The last argument is true for user-driven loads and false for timer loads,
                    // matching the busy-indicator rule used by the other tabs.
                    await this._systemToolsGeneralViewModelInstance.DoDataRefresh(false, false, !isFromTimer);
                }
            }
            else if (this.CurrentPage is SystemToolsContConfig)
            {
                this._controllerConfigurationViewModel = (ControllerConfigurationViewModel)this.CurrentPage.BindingContext;
                this._controllerConfigurationViewModel.SaveButtonEnable = false;
                await this._controllerConfigurationViewModel.LoadInitialData(false, !isFromTimer);
            }
            else if (this.CurrentPage is SystemToolsDCConfig)
            {
                await ViewModel.DataCorderConfigViewModel.ViewModelLocator.BaseViewModel.LoadInitialData(showBusyIndicator: true, showError: false, shouldRefreshController: true);
            }
            else if (this.CurrentPage is SystemToolsControlParameters)
            {
                this._controllerParmsViewModel = (ControllerParmsViewModel)this.CurrentPage.BindingContext;
                this._controllerParmsViewModel.UpdateReattemptCounter = IncrementCounter;
                // The busy indicator is shown only for non-timer loads and always cleared once the
                // load returns.
                this._controllerParmsViewModel.ShowBusyIndicator = !isFromTimer;
                await this._controllerParmsViewModel.LoadIntialData(false, !isFromTimer);
                this._controllerParmsViewModel.ShowBusyIndicator = false;
            }
        }

        /// <summary>
        /// Refresh timer event handler.
        /// </summary>
        private void RefreshTimerTick()
        {
            // Marks the load as timer-driven so PopulateData runs quietly; LoadSelectedTabData
            // clears the mark when done.
            this.isFromTimer = true;
            LoadSelectedTabData();
        }

        /// <summary>
        /// Disabled stops refreshing at once; Enabled only clears the off flag, so the timer
        /// resumes on the next load that starts it.
        /// </summary>
        private void WifiStateChangedEvent(object sender, string state)
        {
            if (state == "Disabled")
            {
                isTimerTurnedOff = true;
                _refreshTimer?.Stop();
                return;
            }

            if (state == "Enabled")
            {
                isTimerTurnedOff = false;
                return;
            }
        }

        /// <summary>
        /// A null, empty or whitespace state turns refreshing off; any other value re-enables it
        /// and reloads the current tab immediately.
        /// </summary>
        private void ContainerStateChanged(object sender, string state)
        {
            if (string.IsNullOrWhiteSpace(state))
            {
                isTimerTurnedOff = true;
                _refreshTimer?.Stop();
                return;
            }

            isTimerTurnedOff = false;
            LoadSelectedTabData();
        }

        #endregion Methods
    }
}
