/*
 * Reads supply, return and setpoint temperatures, the control mode, a list of operating modes,
 * TripWise status and raised alarms from a controller, and publishes them as change-notifying
 * properties for a status page. Page appearance starts LoadData, which reconnects when needed,
 * reads ContainerInfo and the alarm attributes, and then hands the result to SetData, which maps
 * raw values to icons, labels and probe flags on the UI thread. A one-shot System.Threading.Timer
 * runs LoadData again five seconds after each finished attempt. Polling stops when the page
 * disappears, Wi-Fi or the container state reports off, or three attempts in a row fail. In demo
 * mode the controller path is skipped and LoadDemoData fills the same properties from canned data,
 * while the left and right commands step through the operating modes that SetOperatingMode builds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;
using DravoVio.OnlineServices;
using DravoVio.OnlineServices.DemoMode;
using DravoVio.Common.Resources;

using DravoVio;

using Xamarin.Forms;

namespace Telvovel.DataLinePhone.ViewModels
{
    /// <summary>
    /// Exposes the bound properties and the two arrow commands; BaseViewModel supplies
    /// RaisePropertyChanged and the OnPageAppear and OnPageDisappear hooks overridden here.
    /// </summary>
    class StatusPageViewModel : BaseViewModel
    {
        #region CONSTANTS
        /// <summary>
        /// Image file names that pair with the display texts below to form the (icon, label)
        /// entries SetOperatingMode puts in _operatingModes; the standard-mode pair is shown when
        /// no mode is active.
        /// </summary>
        private const string ICON_AUTO_COLD_TREATMENT = "icon_auto_cold_treatment.png";
        private const string ICON_AUTO_SETPOINT = "icon_auto_setpoint.png";
        private const string ICON_ECONOMY = "icon_economy.png";
        private const string ICON_BULB = "icon_bulb.png";
        private const string ICON_XTENDFRESH_EAUTOREFRESH = "icon_xtend_Fresh.png";
        private const string ICON_FUELWISE = "icon_fuel_wise.png";
        private const string ICON_QUEST_STATE = "icon_quest_state.png";
        private const string ICON_STANDARD_MODE = "icon_standard_mode.png";
        private const string ICON_DEHUMIDIFICATION = "icon_dehumidification.png";
        private const string ICON_EVERFRESH = "icon_everfresh.png";

        /// <summary>
        /// Labels shown under the matching icon; LoadDemoData also compares OperatingMode against
        /// STANDARD_MODE_TEXT to decide whether to reassign it.
        /// </summary>
        private const string AUTOMATIC_COLD_TREATMENT_TEXT = "Automatic Cold Treatment";
        private const string AUTOMATIC_SET_POINT_CHANGE_TEXT = "Automatic Set Point Change";
        private const string ECONOMY_MODE_TEXT = "Economy Mode";
        private const string BULB_MODE_TEXT = "Bulb Mode";
        private const string XTENDFRESH_EAUTOFRESH_MODE_TEXT = "Xtendfresh";
        private const string FUELWISE_TEXT = "Fuelwise";
        private const string QUEST_STATE_TEXT = "Quest Mode";
        private const string STANDARD_MODE_TEXT = "Standard";
        private const string DEHUMIDIFICATION_TEXT = "Dehumidification";
        private const string EVERFRESH_TEXT = "EverFresh";

        /// <summary>
        /// Due time in milliseconds for the refresh timer; every schedule passes Timeout.Infinite
        /// as the period, so a further tick happens only when LoadData or LoadDemoData rearms it.
        /// </summary>
        const int AUTO_REFRESH_DELAY = 5000;    // 5 seconds
        /// <summary>
        /// Initial capacity of _alarmsAttributes, equal to the 61 attributes
        /// InitializeAlarmAttributes adds.
        /// </summary>
        const int MAX_ALARM_ATTRIBUTES = 61;
        #endregion CONSTANTS

        #region PRIVATE MEMBERS
        /// <summary>
        /// Null in demo mode; LoadData calls IsWiFiEnabled on it only after its demo branch has
        /// already returned.
        /// </summary>
        private IScanWifi _scanService;
        /// <summary>
        /// Filled once by InitializeAlarmAttributes and reused on every later load; GetAlarmsInfo
        /// reads the entries in list order.
        /// </summary>
        private List<MLAttribute> _alarmsAttributes;
        private List<ControllerMode> _controlModes;
        /// <summary>
        /// Raw control mode string from the last controller or demo read, upper-cased by
        /// SetControlModeImageSource for matching.
        /// </summary>
        private string controlMode;
        private IMessageBoxService _messageService;
        /// <summary>
        /// Created disarmed in the constructor; its callback runs on a thread-pool thread, which is
        /// why LoadData sends connects and SetData to the main thread when isFromTimer is set.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Set on page disappear and cleared on appear; while it is true a finishing load neither
        /// updates the UI nor rearms the timer. Volatile because the timer thread reads it.
        /// </summary>
        private volatile bool isPageDisappeared;
        /// <summary>
        /// Set once Wi-Fi is reported disabled, the container state is empty, or three attempts
        /// have failed; while it is true no path rearms the timer. Cleared by a Wi-Fi Enabled or
        /// non-empty container state message.
        /// </summary>
        private volatile bool isTimerTurnedOff;
        /// <summary>
        /// Counts consecutive failed or deferred load attempts; LoadData stops polling once it
        /// reaches 3. Reset to 0 by a good read, a Wi-Fi Enabled message or a non-empty container
        /// state.
        /// </summary>
        private int reattemptCounter;
        /// <summary>
        /// Index into _operatingModes of the mode on screen; -1 means none is selected, which
        /// OnLeftButtonClicked treats as a jump to the first entry.
        /// </summary>
        private int _curOperatingModePos = -1;
        /// <summary>
        /// Each entry is (image file, label); SetOperatingMode rebuilds the list from scratch on
        /// every SetData.
        /// </summary>
        private List<Tuple<string, string>> _operatingModes;
        /// <summary>
        /// Backing list for alarms; GetAlarmsInfo or LoadDemoData refills it, and SetData or
        /// LoadDemoData then copies it into a new AlarmsList collection.
        /// </summary>
        private List<AlarmModel> _alarmslist;
        /// <summary>
        /// Starts at -1 and goes up by one on each timer tick; demo mode raises it to 0 if it is
        /// still negative.
        /// </summary>
        private int refreshCounter = -1;
        /// <summary>
        /// Marks the current LoadData run as started by the timer, which suppresses the busy
        /// indicator and routes UI-bound work through the main thread. LoadData's outer finally and
        /// LoadDemoData clear it.
        /// </summary>
        private bool isFromTimer;
        private string units = string.Empty;
        /// <summary>
        /// Prevents overlapping LoadData runs, since a timer tick, a page appear and a container
        /// state message can each start one; it is set before the first await.
        /// </summary>
        private bool isInLoadData;
        /// <summary>
        /// Created lazily on the first good read and reused for every later read.
        /// </summary>
        private ContainerInfo _containerInfo;
        /// <summary>
        /// SetData replaces this with a count such as "Alarms: 3", and OnAlarmItemSeleced replaces
        /// it with a position.
        /// </summary>
        private string _alarmHeader = "Alarms";
        private string tripwiseStatusHeader = string.Empty;

        private ObservableCollection<AlarmModel> alarms;
        #endregion

        #region Constructor
        public StatusPageViewModel()
        {
            // Services are resolved only outside demo mode, so in demo mode _scanService,
            // _messageService and _alarmsAttributes stay null and only the demo path of LoadData
            // may run.
            if (!ApplicationOptions.IsDemoMode)
            {
                _scanService = DependencyService.Get<IScanWifi>();
                _messageService = DependencyService.Get<IMessageBoxService>();
                _alarmsAttributes = new List<MLAttribute>(MAX_ALARM_ATTRIBUTES);
                _controlModes = ContainerInfo.InitializeControllerModes();
            }
            _alarmslist = new List<AlarmModel>();
            AlarmsList = new ObservableCollection<AlarmModel>();
            _operatingModes = new List<Tuple<string, string>>();
            // The probe flags start with neither probe highlighted: both large flags false and
            // both Small flags true.
            IsSupplyControlProbe = false;
            IsReturnControlProbe = false;
            IsSupplyControlProbeSmall = true;
            IsReturnControlProbeSmall = true;
            // Due time and period are both Timeout.Infinite, so nothing fires until LoadData
            // rearms the timer with AUTO_REFRESH_DELAY.
            _timer = new Timer(SyncTimerCallback, null, Timeout.Infinite, Timeout.Infinite);

            // On iOS, app sleep and resume go to the page lifecycle handlers: sleeping stops the
            // timer and drops the subscriptions, and resuming subscribes again and reloads.
            if (Device.RuntimePlatform == Device.iOS)
            {
                Views.App.SetOnSleepCallback(() => { OnPageDisappear(); });
                Views.App.SetOnResumeCallback(() => { OnPageAppear(); });
            }

            _operatingModes = new List<Tuple<string, string>>();
            LeftButtonCommand = new DelegateCommand(OnLeftButtonClicked, null);
            RightButtonCommand = new DelegateCommand(OnRightButtonClicked, null);
            // The arrow buttons start hidden; SetOperatingMode shows the right one when more than
            // one mode is listed.
            IsLeftButtonVisible = false;
            IsRightButtonVisible = false;

            _alarmslist = new List<AlarmModel>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Shows list of Alarms
        /// </summary>
        public ObservableCollection<AlarmModel> AlarmsList
        {
            get
            {
                return alarms;
            }

            set
            {
                // Assigning a new collection raises the change so bindings pick up the replaced
                // instance; SetData assigns null first and then the new copy, which gives two
                // notifications.
                alarms = value;
                RaisePropertyChanged("AlarmsList");
            }
        }


        /// <summary>
        /// ControlMode's image source
        /// </summary>
        public string ControlModeImageSource
        {
            get
            {
                return _controlModeImageSource;
            }

            set
            {
                _controlModeImageSource = value;
                RaisePropertyChanged("ControlModeImageSource");
            }
        }
        private string _controlModeImageSource;

        /// <summary>
        /// ControlMode label value
        /// </summary>
        public string ControlMode
        {
            get { return _controlModeText; }
            set
            {
                _controlModeText = value;
                RaisePropertyChanged("ControlMode");
            }
        }
        private string _controlModeText;


        /// <summary>
        /// Operating mode's image source
        /// </summary>
        public string OperatingModeImageSource
        {
            get
            {
                return _operatingModeImageSource;
            }

            set
            {
                _operatingModeImageSource = value;
                RaisePropertyChanged("OperatingModeImageSource");
            }
        }
        private string _operatingModeImageSource;

        /// <summary>
        /// Operating mode label value
        /// </summary>
        public string OperatingMode
        {
            get { return _operatingModeText; }
            set
            {
                _operatingModeText = value;
                RaisePropertyChanged("OperatingMode");
            }
        }
        private string _operatingModeText;

        /// <summary>
        /// Supply temperature value
        /// </summary>
        public double? SupplyTemperature
        {
            get
            {
                return _supplyTemperature;
            }
            set
            {
                // Set to null by ResetContainerInfo; SetData keeps the previous value when a read
                // is null or outside the plausible range.
                _supplyTemperature = value;
                RaisePropertyChanged("SupplyTemperature");
            }
        }
        private double? _supplyTemperature;

        /// <summary>
        /// Temperature unit
        /// </summary>
        public string Units
        {
            get
            {
                return units;
            }
            set
            {
                units = value;
                RaisePropertyChanged("Units");
            }
        }

        /// <summary>
        /// Return temperature value
        /// </summary>
        public double? ReturnTemperature
        {
            get
            {
                return _returnTemperature;
            }
            set
            {
                _returnTemperature = value;
                RaisePropertyChanged("ReturnTemperature");
            }
        }
        private double? _returnTemperature;

        /// <summary>
        /// Setpoint temperature value
        /// </summary>
        public double? SetPointTemperature
        {
            get
            {
                return _setPointTemperature;
            }
            set
            {
                _setPointTemperature = value;
                RaisePropertyChanged("SetPointTemperature");
            }
        }
        private double? _setPointTemperature;

        /// <summary>
        /// Whether loading data is in process
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                // LoadData sets this together with IsIndicatorVisible, and only for runs not
                // started by the timer, so background refreshes show no busy state.
                _isLoading = value;
                RaisePropertyChanged("IsLoading");
            }
        }
        private bool _isLoading;

        /// <summary>
        /// Whether loading indicator is visible
        /// </summary>
        public bool IsIndicatorVisible
        {
            get { return _isIndicatorVisible; }
            set
            {
                _isIndicatorVisible = value;
                RaisePropertyChanged("IsIndicatorVisible");
            }
        }
        private bool _isIndicatorVisible;

        /// <summary>
        /// Whether return is the control probe
        /// </summary>
        public bool IsReturnControlProbe
        {
            get
            {
                return _isReturnControlProbe;
            }
            set
            {
                // SetData and LoadDemoData set this together with IsSupplyControlProbe and the two
                // Small flags as one group: probe 0 shows supply large and return small, probe 1
                // the reverse, and any other value shows both small.
                _isReturnControlProbe = value;
                RaisePropertyChanged("IsReturnControlProbe");
            }
        }
        private bool _isReturnControlProbe;



        /// <summary>
        /// Whether supply is the control probe
        /// </summary>
        public bool IsSupplyControlProbe
        {
            get
            {
                return _isSupplyControlProbe;
            }
            set
            {
                _isSupplyControlProbe = value;
                RaisePropertyChanged("IsSupplyControlProbe");
            }
        }
        private bool _isSupplyControlProbe;

        /// <summary>
        /// Whether return is the control probe
        /// </summary>
        public bool IsReturnControlProbeSmall
        {
            get
            {
                return _isReturnControlProbeSmall;
            }
            set
            {
                // Every assignment in this class keeps each Small flag the inverse of its large
                // flag, so each probe reading is drawn in exactly one size.
                _isReturnControlProbeSmall = value;
                RaisePropertyChanged("IsReturnControlProbeSmall");
            }
        }
        private bool _isReturnControlProbeSmall;

        /// <summary>
        /// Whether supply is the control probe
        /// </summary>
        public bool IsSupplyControlProbeSmall
        {
            get
            {
                return _isSupplyControlProbeSmall;
            }
            set
            {
                _isSupplyControlProbeSmall = value;
                RaisePropertyChanged("IsSupplyControlProbeSmall");
            }
        }
        private bool _isSupplyControlProbeSmall;


        /// <summary>
        /// Header of alarms list
        /// </summary>
        public string AlarmHeader
        {
            get
            {
                return _alarmHeader;
            }
            set
            {
                _alarmHeader = value;
                RaisePropertyChanged("AlarmHeader");
            }
        }

        /// <summary>
        /// Backing fields for the TripWise icons and status text; SetData fills the status image
        /// and header, and LoadDemoData fills the status text and copies it into the header.
        /// </summary>
        private string tripwiseImageSource;
        private string tripwiseStatusImageSource;
        private string tripwiseText;
        public string TripwiseImageSource
        {
            get
            {
                return tripwiseImageSource;
            }

            set
            {
                tripwiseImageSource = value;
                RaisePropertyChanged("TripwiseImageSource");
            }
        }

        public string TripwiseStatusImageSource
        {
            get
            {
                return tripwiseStatusImageSource;
            }

            set
            {
                tripwiseStatusImageSource = value;
                RaisePropertyChanged("TripwiseStatusImageSource");
            }
        }

        public string TripwiseStatus_Text
        {
            get
            {
                return tripwiseText;
            }

            set
            {
                tripwiseText = value;
                RaisePropertyChanged("TripwiseStatus_Text");
            }
        }

        public string TripwiseStatusHeader
        {
            get
            {
                return tripwiseStatusHeader;
            }
            set
            {
                tripwiseStatusHeader = value;
                RaisePropertyChanged("TripwiseStatusHeader");
            }
        }

        private bool isTripWiseEnable;
        /// <summary>
        /// Gets or Sets whether TripWise is enabled
        /// </summary>
        public bool IsTripWiseEnable
        {
            get
            {
                return isTripWiseEnable;
            }
            set
            {
                // When this is false, SetData and LoadDemoData leave the TripWise image and status
                // values from an earlier read untouched.
                isTripWiseEnable = value;
                RaisePropertyChanged("IsTripWiseEnable");
            }
        }

        /// <summary>
        /// Bound to the arrow buttons that step back and forward through _operatingModes.
        /// </summary>
        public ICommand LeftButtonCommand { get; }
        public ICommand RightButtonCommand { get; }

        /// <summary>
        /// Whether the left label is visible
        /// </summary>
        public bool IsLeftLabelVisible
        {
            // Always the inverse of the left button's visibility, so the label shows exactly when
            // the button is hidden; the setter ignores its value and only raises the change, which
            // is how IsLeftButtonVisible refreshes this binding.
            get { return !_isLeftButtonVisible; }
            set
            {
                RaisePropertyChanged("IsLeftLabelVisible");
            }
        }

        /// <summary>
        /// Whether the left button is visible
        /// </summary>
        public bool IsLeftButtonVisible
        {
            get { return _isLeftButtonVisible; }
            set
            {
                _isLeftButtonVisible = value;
                // Only raises the label's change notification; the value passed has no effect
                // because the label getter reads _isLeftButtonVisible.
                IsLeftLabelVisible = value;
                RaisePropertyChanged("IsLeftButtonVisible");
            }
        }
        private bool _isLeftButtonVisible;

        /// <summary>
        /// Whether the right label is visible
        /// </summary>
        public bool IsRightLabelVisible
        {
            // Same pairing as the left side: the label is visible exactly when the right button is
            // hidden.
            get { return !_isRightButtonVisible; }
            set
            {
                RaisePropertyChanged("IsRightLabelVisible");
            }
        }

        /// <summary>
        /// Whether the right button is visible
        /// </summary>
        public bool IsRightButtonVisible
        {
            get { return _isRightButtonVisible; }
            set
            {
                _isRightButtonVisible = value;
                // Raises the label's notification; the label getter derives its value from
                // _isRightButtonVisible.
                IsRightLabelVisible = value; ;
                RaisePropertyChanged("IsRightButtonVisible");
            }
        }
        private bool _isRightButtonVisible;

        /// <summary>
        /// ControlModeInRange's image source
        /// </summary>
        public string ControlModeInRangeImageSource
        {
            get
            {
                return _controlModeInRangeImageSource;
            }

            set
            {
                // Holds either the in-range icon or an empty string, which hides the badge image.
                _controlModeInRangeImageSource = value;
                RaisePropertyChanged("ControlModeInRangeImageSource");
            }
        }
        private string _controlModeInRangeImageSource;

        /// <summary>
        /// ControlModeInRange label value
        /// </summary>
        public string ControlModeInRange
        {
            get { return _controlModeInRange; }
            set
            {
                _controlModeInRange = value;
                RaisePropertyChanged("ControlModeInRange");
            }
        }
        private string _controlModeInRange;




        #endregion

        #region Functions

        /// <summary>
        /// Initializes the container info instance
        /// </summary>
        private void InitializeContainerInfo()
        {
            // Creates the ContainerInfo once and reuses it for every later LoadData;
            // InitializeContainerInfo(true) runs only on that first creation.
            if (_containerInfo == null)
            {
                _containerInfo = new ContainerInfo();
                _containerInfo.InitializeContainerInfo(true);
            }
        }

        /// <summary>
        /// Handle the left button press
        /// </summary>
        private void OnLeftButtonClicked(object context)
        {
            // A position of -1 means no mode is selected yet, so a left click selects the first
            // mode instead of moving back, and shows the right button.
            if (_curOperatingModePos < 0)
            {
                if (_operatingModes.Count > 0)
                {
                    OperatingModeImageSource = _operatingModes[0].Item1;
                    OperatingMode = _operatingModes[0].Item2;
                    _curOperatingModePos = 0;
                    IsRightButtonVisible = true;
                }
            }
            else
            {
                // Moves back one entry when possible. Example with three modes at position 2: a
                // click moves to 1 and keeps the right button visible; another click moves to 0,
                // and the check below then hides the left button.
                if (_curOperatingModePos - 1 >= 0)
                {
                    _curOperatingModePos -= 1;
                    OperatingModeImageSource = _operatingModes[_curOperatingModePos].Item1;
                    OperatingMode = _operatingModes[_curOperatingModePos].Item2;
                    IsRightButtonVisible = true;
                }

                if (_curOperatingModePos == 0)
                {
                    IsLeftButtonVisible = false;
                }
            }
        }

        /// <summary>
        /// Handle the right button press
        /// </summary>
        private void OnRightButtonClicked(object context)
        {
            // Moves forward one entry while one exists and shows the left button; from -1 a click
            // selects entry 0. Example with three modes at position 1: the click moves to 2, and
            // because 2 + 1 equals the count, the right button is then hidden.
            if (_curOperatingModePos + 1 < _operatingModes.Count)
            {
                _curOperatingModePos += 1;
                OperatingModeImageSource = _operatingModes[_curOperatingModePos].Item1;
                OperatingMode = _operatingModes[_curOperatingModePos].Item2;
                IsLeftButtonVisible = true;
            }

            // This check runs even when no move happened, so a click on the last entry or on an
            // empty list only hides the button.
            if (_curOperatingModePos + 1 >= _operatingModes.Count)
            {
                IsRightButtonVisible = false;
            }
        }

        /// <summary>
        /// Callback for timer
        /// </summary>
        /// <param name="state"></param>
        private void SyncTimerCallback(object state)
        {
            // Runs on a thread-pool thread. Setting isFromTimer tells LoadData to skip the busy
            // indicator and to marshal UI work to the main thread. If another run is already in
            // progress, LoadData returns at once, and the flag stays set until that run's finally
            // clears it.
            isFromTimer = true;
            refreshCounter += 1;
            LoadData();
        }

        /// <summary>
        /// Called on page appear.
        /// </summary>
        internal override async void OnPageAppear()
        {
            // Subscribes to Wi-Fi and container state messages only outside demo mode, then clears
            // isPageDisappeared before loading so the load may update the UI and rearm the timer.
            // On iOS this also runs from the app resume callback.
            base.OnPageAppear();
            if (!ApplicationOptions.IsDemoMode)
            {
                MessagingCenter.Subscribe<object, string>(this, "WifiStateChanged", WifiStateChangedEvent);
                MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", ContainerStateChanged);
            }

            isPageDisappeared = false;
            LoadData();
        }

        /// <summary>
        /// Called on page disappear.
        /// </summary>
        internal override void OnPageDisappear()
        {
            // Stops the timer and drops the subscriptions. A LoadData already awaiting the
            // controller keeps running, but because it sees this flag it skips SetData and does
            // not rearm the timer. isTimerTurnedOff is left unchanged.
            isPageDisappeared = true;
            _timer?.Change(Timeout.Infinite, Timeout.Infinite);

            if (!ApplicationOptions.IsDemoMode)
            {
                MessagingCenter.Unsubscribe<object, string>(this, "WifiStateChanged");
                MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
            }
        }

        /// <summary>
        /// Handle the wifi state change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="state"></param>
        private void WifiStateChangedEvent(object sender, string state)
        {
            // Any Wi-Fi message hides the busy indicator. "Disabled" stops polling. "Enabled" only
            // clears the stop flag and the attempt count and starts no load, so polling resumes
            // with the next LoadData call, such as a page appear. Other strings change nothing
            // else.
            IsLoading = false;
            IsIndicatorVisible = false;
            if (state == "Disabled")
            {
                isTimerTurnedOff = true;
                _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
            else if (state == "Enabled")
            {
                isTimerTurnedOff = false;
                reattemptCounter = 0;
            }
        }

        /// <summary>
        /// Handle the container state change
        /// </summary>
        private void ContainerStateChanged(object sender, string state)
        {
            // An empty or whitespace state stops polling and hides the indicator; any other value
            // clears the stop flag and the attempt count and loads at once. LoadData unsubscribes
            // from this message while it reconnects, so this handler does not run during those
            // connects.
            if (string.IsNullOrWhiteSpace(state))
            {
                IsLoading = false;
                IsIndicatorVisible = false;
                isTimerTurnedOff = true;
                _timer?.Change(Timeout.Infinite, Timeout.Infinite);
            }
            else
            {
                isTimerTurnedOff = false;
                reattemptCounter = 0;
                LoadData();
            }
        }

        /// <summary>
        /// Load the container data
        /// </summary>
        public async void LoadData()
        {
            // Demo mode needs none of the services; it fills the page from canned data and rearms
            // the timer itself.
            if (ApplicationOptions.IsDemoMode)
            {
                if (refreshCounter < 0)
                {
                    refreshCounter = 0;
                }
                LoadDemoData();
                return;
            }

            // Only one run at a time; a call that arrives while another run is in progress is
            // dropped, not queued.
            if (isInLoadData)
            {
                return;
            }

            // Returns without rearming the timer or counting an attempt, so while Wi-Fi is off
            // polling stays stopped until a later appear or container state message calls LoadData
            // again.
            if (!_scanService.IsWiFiEnabled())
            {
                return;
            }

            // Three failed or deferred attempts in a row stop polling. This return comes before
            // the try, so the finally blocks below do not rearm the timer. Example: failures on
            // three ticks bring the counter from 0 to 3, and the fourth call ends here.
            if (reattemptCounter >= 3)
            {
                isTimerTurnedOff = true;
                LogHelper.WriteLog(LogType.INFO, "EXIT - StatusPageViewModel - LoadData - Reattempt Counter is 3");
                _timer.Change(Timeout.Infinite, Timeout.Infinite);
                return;
            }
            else if (ControllerManager.Instance.IsInProcessOfConnecting)
            {
                // While another connect is in progress, this call counts as an attempt and retries
                // after AUTO_REFRESH_DELAY instead of reading.
                reattemptCounter++;
                _timer.Change(AUTO_REFRESH_DELAY, Timeout.Infinite);
                return;
            }

            // Set before the first await so any call that arrives during the awaits below is
            // dropped by the check above; both finally blocks and the early failure returns clear
            // it.
            isInLoadData = true;
            bool isReadSuccess = false;
            try
            {
                try
                {
                    // Timer runs stay silent; only loads started by a user show the busy
                    // indicator.
                    if (!isFromTimer)
                    {
                        IsLoading = true;
                        IsIndicatorVisible = true;
                    }

                    // Android reads when a connection is flagged. It reconnects with the stored
                    // credentials if that read failed while ConnState is not CONNECTED, or if no
                    // connection was flagged. Without both a user name and a password it skips the
                    // reconnect and falls through to the failure check below.
                    if (Device.RuntimePlatform == Device.Android)
                    {
                        if (ApplicationOptions.IsConnectedToController)
                        {
                            isReadSuccess = await MLControllerInfo.RefreshSystemType();
                        }

                        // Example: a failed read while ConnState is still CONNECTED does not
                        // reconnect here; the check after the platform branches then counts it as
                        // a failed attempt.
                        if ((!isReadSuccess && CommonData.ConnState != ConnectionState.CONNECTED)
                            || (!ApplicationOptions.IsConnectedToController))
                        {
                            LogHelper.WriteLog(LogType.INFO, "StatusPageViewModel - LoadData - RefreshSystemType - Failed to read data");
                            if (!string.IsNullOrWhiteSpace(ApplicationOptions.UserName)
                                && !string.IsNullOrWhiteSpace(ApplicationOptions.Password))
                            {
                                // The container state subscription is removed for the length of
                                // the connect and restored right after it, so
                                // ContainerStateChanged does not run in between.
                                MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
                                Tuple<bool, string, IconType> tupleMessageData;
                                // A timer run is on a thread-pool thread, so the connect is
                                // started on the main thread through the helper; a run started by
                                // a user calls it directly.
                                if (isFromTimer)
                                {
                                    tupleMessageData =
                                        await Utilities.Helper.BeginInvokeOnMainThreadAsync
                                            (() => ControllerManager.Instance.ConnectToController
                                            (ApplicationOptions.UserName, ApplicationOptions.Password));
                                }
                                else
                                {
                                    tupleMessageData = await ControllerManager.Instance.ConnectToController
                                        (ApplicationOptions.UserName, ApplicationOptions.Password);
                                }

                                MessagingCenter.Subscribe<ControllerManager, string>
                                    (this, "ContainerState", ContainerStateChanged);
                                // A null result counts as success and falls through to a fresh
                                // read. An explicit failure counts an attempt and returns, and the
                                // finally blocks still hide the indicator and rearm the timer.
                                if (tupleMessageData != null && !tupleMessageData.Item1)
                                {
                                    IsLoading = false;
                                    IsIndicatorVisible = false;
                                    reattemptCounter++;
                                    LogHelper.WriteLog
                                        (LogType.ERROR, $"StatusPageViewModel - LoadData - Failed to connect - {tupleMessageData.Item2}");
                                    isInLoadData = false;
                                    return;
                                }
                                // Reads again after a successful connect; this result decides the
                                // failure check below.
                                isReadSuccess = await MLControllerInfo.RefreshSystemType();
                            }
                        }
                    }
                    else if (Device.RuntimePlatform == Device.iOS)
                    {
                        // On iOS the whole read-and-reconnect path depends only on a non-empty
                        // password. With no password isReadSuccess stays false and the run ends as
                        // a failure. The reconnect here does not check the user name, unlike the
                        // Android branch.
                        if (!string.IsNullOrWhiteSpace(ApplicationOptions.Password))
                        {
                            if (ApplicationOptions.IsConnectedToController)
                            {
                                isReadSuccess = await MLControllerInfo.RefreshSystemType();
                            }

                            if ((!isReadSuccess && CommonData.ConnState != ConnectionState.CONNECTED)
                                || (!ApplicationOptions.IsConnectedToController))
                            {
                                LogHelper.WriteLog(LogType.INFO, "StatusPageViewModel - LoadData - RefreshSystemType - Failed to read data");
                                // Same unsubscribe, main-thread connect and resubscribe sequence
                                // as the Android branch.
                                MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
                                Tuple<bool, string, IconType> tupleMessageData;
                                if (isFromTimer)
                                {
                                    tupleMessageData =
                                        await Utilities.Helper.BeginInvokeOnMainThreadAsync
                                            (() => ControllerManager.Instance.ConnectToController
                                            (ApplicationOptions.UserName, ApplicationOptions.Password));
                                }
                                else
                                {
                                    tupleMessageData = await ControllerManager.Instance.ConnectToController
                                        (ApplicationOptions.UserName, ApplicationOptions.Password);
                                }

                                MessagingCenter.Subscribe<ControllerManager, string>
                                    (this, "ContainerState", ContainerStateChanged);
                                // Failure handling matches the Android branch: count the attempt,
                                // log the message text from the result, and return through the
                                // finally blocks.
                                if (tupleMessageData != null && !tupleMessageData.Item1)
                                {
                                    IsLoading = false;
                                    IsIndicatorVisible = false;
                                    reattemptCounter++;
                                    LogHelper.WriteLog
                                        (LogType.ERROR, $"EXIT-StatusPageViewModel-LoadData-Connecting to controller-{tupleMessageData.Item2}");
                                    isInLoadData = false;
                                    return;
                                }
                                isReadSuccess = await MLControllerInfo.RefreshSystemType();
                            }
                        }
                    }

                    // Every run that gets this far reaches this check. On a platform that is
                    // neither Android nor iOS, isReadSuccess is never set, so every run fails
                    // here. A failure counts an attempt and schedules a retry, and the outer
                    // finally then schedules it again with the same delay.
                    if (!isReadSuccess || CommonData.ConnState != ConnectionState.CONNECTED)
                    {
                        IsLoading = false;
                        IsIndicatorVisible = false;
                        reattemptCounter++;
                        LogHelper.WriteLog(LogType.ERROR,
                            "EXIT-StatusPageViewModel-LoadData-MLControllerInfo.RefreshSystemType");
                        if (!isPageDisappeared)
                        {
                            if (!isTimerTurnedOff)
                            {
                                _timer.Change(AUTO_REFRESH_DELAY, Timeout.Infinite);
                            }
                        }

                        isInLoadData = false;
                        return;
                    }
                    // A good read ends the run of failed attempts.
                    reattemptCounter = 0;
                    // The container info and the alarm attribute list are built once and then
                    // reused. InitializeAlarmAttributes passes CommonData.DatacorderSoftwareRev
                    // and CommonData.SysType to each lookup, and it runs only after a read has
                    // succeeded.
                    InitializeContainerInfo();
                    InitializeAlarmAttributes();
                    // The container values are read first and the alarms second, and SetData then
                    // shows both together.
                    await _containerInfo.Read();
                    await GetAlarmsInfo();

                    // If the page went away during the awaits, the new values stay in
                    // _containerInfo and _alarmslist but are not pushed to the UI.
                    if (!isPageDisappeared)
                    {
                        if (isFromTimer)
                        {
                            // A timer run is off the UI thread, so the property updates are
                            // marshalled there and awaited before the finally rearms the timer.
                            await Utilities.Helper.BeginInvokeOnMainThreadAsyncInt(() =>
                            {
                                SetData(_containerInfo);
                            });
                        }
                        else
                        {
                            SetData(_containerInfo);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one from an alarm read or an alarm name without a
                    // colon, counts as an attempt and shows an error box while the page is
                    // visible. A timer run posts the box to the main thread without waiting; a
                    // user run awaits the Show call before the finally blocks run.
                    reattemptCounter += 1;

                    if (!isPageDisappeared)
                    {
                        if (isFromTimer)
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                _messageService.Show(MessageResource.MessageBoxTitle, "Unable to fetch details from Controller", IconType.Error);
                            });
                        }
                        else
                        {
                            await _messageService.Show(MessageResource.MessageBoxTitle, "Unable to fetch details from Controller", IconType.Error);
                        }
                    }
                    LogHelper.WriteLog(LogType.ERROR,
                        $"EXIT-StatusPageViewModel-LoadData-{ex.Message}\n{ex.StackTrace}");
                }
                finally
                {
                    // Hides the indicator only for runs started by a user, matching where it was
                    // shown.
                    if (!isFromTimer)
                    {
                        IsLoading = false;
                        IsIndicatorVisible = false;
                    }
                }
            }
            finally
            {
                // Runs after every entry into the try. It allows new loads, clears the timer flag,
                // and schedules the next refresh AUTO_REFRESH_DELAY after this run finished, so
                // ticks never overlap and the interval is measured from completion.
                isFromTimer = false;
                isInLoadData = false;

                if (!isPageDisappeared)
                {
                    if (!isTimerTurnedOff)
                    {
                        _timer.Change(AUTO_REFRESH_DELAY, Timeout.Infinite);
                    }
                }
            }
        }

        /// <summary>
        /// Set the data on UI
        /// </summary>
        private void SetData(ContainerInfo containerInfo)
        {
            // Called with _containerInfo on the UI thread. Each temperature is shown only when
            // present and inside an open range for the selected unit: -51 to 51 for Celsius and
            // -124 to 124 for Fahrenheit. Otherwise the previous value stays.
            if (containerInfo != null)
            {
                int containerProbe;
                if (containerInfo.ReturnTemp != null && ((ApplicationOptions.TemperatureUnit == TemperatureUnits.CELSIUS && containerInfo.ReturnTemp > -51 && containerInfo.ReturnTemp < 51)
    || (ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT && containerInfo.ReturnTemp > -124 && containerInfo.ReturnTemp < 124)))
                {
                    // Rounds to one decimal by formatting and parsing back: 3.14 formats as 03.1
                    // and becomes 3.1, and -2.06 formats as -02.1 and becomes -2.1. Both the
                    // format and the parse use the current culture.
                    ReturnTemperature = Convert.ToDouble(String.Format("{0:00.#}", containerInfo.ReturnTemp));
                }

                // If TemperatureUnit is neither Celsius nor Fahrenheit, none of the three
                // temperatures is updated.
                if (containerInfo.SupplyTemp != null && ((ApplicationOptions.TemperatureUnit == TemperatureUnits.CELSIUS && containerInfo.SupplyTemp > -51 && containerInfo.SupplyTemp < 51)
|| (ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT && containerInfo.SupplyTemp > -124 && containerInfo.SupplyTemp < 124)))
                {
                    SupplyTemperature = Convert.ToDouble(String.Format("{0:00.#}", containerInfo.SupplyTemp));
                }

                if (containerInfo.Setpoint != null && ((ApplicationOptions.TemperatureUnit == TemperatureUnits.CELSIUS && containerInfo.Setpoint > -51 && containerInfo.Setpoint < 51)
|| (ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT && containerInfo.Setpoint > -124 && containerInfo.Setpoint < 124)))
                {
                    SetPointTemperature = Convert.ToDouble(String.Format("{0:00.#}", containerInfo.Setpoint));
                }

                // SetControlModeImageSource matches the raw mode string case-insensitively; a
                // null, blank or unknown mode leaves the previous icon and label on screen.
                controlMode = containerInfo?.ControlMode;
                SetControlModeImageSource();
                // The In Range badge follows IsInRange for every mode except IDLE, whose control
                // mode icon is already icon_idle_in_range_64.png.
                if (containerInfo.IsInRange && controlMode?.ToUpperInvariant() != "IDLE")
                {
                    ControlModeInRangeImageSource = "icon_idle_in_range_64.png";
                    ControlModeInRange = "In Range";
                }
                else
                {
                    ControlModeInRangeImageSource = "";
                    ControlModeInRange = "";
                }




                // Units is the controller's setpoint unit string, independent of
                // ApplicationOptions.TemperatureUnit, which only drives the range checks above.
                Units = containerInfo.SetpointUnits;
                containerProbe = containerInfo.ContainerProbe;

                // Probe 0 highlights supply, 1 highlights return, and any other value highlights
                // neither.
                if (containerProbe == 0)
                {
                    IsSupplyControlProbe = true;
                    IsReturnControlProbe = false;
                    IsSupplyControlProbeSmall = false;
                    IsReturnControlProbeSmall = true;
                }
                else if (containerProbe == 1)
                {
                    IsSupplyControlProbe = false;
                    IsReturnControlProbe = true;
                    IsSupplyControlProbeSmall = true;
                    IsReturnControlProbeSmall = false;
                }
                else
                {
                    IsSupplyControlProbe = false;
                    IsReturnControlProbe = false;
                    IsSupplyControlProbeSmall = true;
                    IsReturnControlProbeSmall = true;
                }
                // Rebuilds the operating-mode list, which resets the carousel to the first mode on
                // every refresh, including timer refreshes.
                SetOperatingMode(containerInfo);

                // The TripWise fields are read from the _containerInfo field, which LoadData
                // passes in as containerInfo.
                IsTripWiseEnable = _containerInfo.IsTripWiseEnable;

                if (IsTripWiseEnable)
                {
                    TripwiseImageSource = "icon_tripwise";

                    // Statuses 0 to 3 map to OFF, EXPIRED, CHECK and PASS; any other value leaves
                    // the previous status image and header.
                    if (_containerInfo.TripWiseStatus == 0x00)
                    {
                        TripwiseStatusImageSource = "icon_tripwise_off";
                        TripwiseStatusHeader = "OFF";
                    }
                    else if (_containerInfo.TripWiseStatus == 0x01)
                    {
                        TripwiseStatusImageSource = "icon_tripwise_expired";
                        TripwiseStatusHeader = "EXPIRED";
                    }
                    else if (_containerInfo.TripWiseStatus == 0x02)
                    {
                        TripwiseStatusImageSource = "icon_tripwise_check";
                        TripwiseStatusHeader = "CHECK";
                    }
                    else if (_containerInfo.TripWiseStatus == 0x03)
                    {
                        TripwiseStatusImageSource = "icon_tripwise_pass";
                        TripwiseStatusHeader = "PASS";
                    }
                }


            }
            else
            {
                // A null argument clears the temperatures, probe highlights, units and
                // operating-mode display; the alarm list is then rebuilt from _alarmslist below.
                ResetContainerInfo();
            }

            // Replacing the collection raises AlarmsList twice, first with null and then with the
            // new copy. Header example: three alarms give "Alarms: 3", and none gives "Alarms "
            // with a trailing space.
            AlarmsList = null;
            AlarmsList = new ObservableCollection<AlarmModel>(_alarmslist);
            AlarmHeader = AlarmsList?.Count > 0 ? $"Alarms: {AlarmsList.Count}" : "Alarms ";
        }

        /// <summary>
        /// Reset the container info
        /// </summary>
        private void ResetContainerInfo()
        {
            // Clears the AlarmsList collection in place. ControlMode, the TripWise values and the
            // In Range badge are not touched and keep their last values.
            _curOperatingModePos = -1;
            AlarmsList.Clear();
            ReturnTemperature = null;
            SupplyTemperature = null;
            SetPointTemperature = null;
            IsSupplyControlProbe = false;
            IsReturnControlProbe = false;
            IsSupplyControlProbeSmall = true;
            IsReturnControlProbeSmall = true;
            IsLeftButtonVisible = false;
            IsRightButtonVisible = false;

            Units = "";
            OperatingModeImageSource = string.Empty;
            OperatingMode = string.Empty;
        }

        /// <summary>
        /// Initilaize the alarm attributes
        /// </summary>
        private void InitializeAlarmAttributes()
        {
            // The body runs only while the list is empty, so the lookups happen on the first good
            // read and use the software revision and system type current at that moment. It adds
            // 61 attributes, matching MAX_ALARM_ATTRIBUTES, and the order here is the order in
            // which raised alarms are listed.
            if (_alarmsAttributes.Count == 0)
            {
                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(894, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(895, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(896, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(897, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(898, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(899, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(900, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(901, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(902, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(903, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(904, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(905, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(906, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(907, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(908, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(909, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(910, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(911, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(912, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(913, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(914, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(915, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(916, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(917, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(918, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(919, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(920, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(921, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(922, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(923, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(924, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(925, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(926, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(927, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(928, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(929, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(930, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(931, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(932, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(933, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(934, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(935, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(936, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(937, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(938, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(939, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(940, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(941, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(942, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(943, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(944, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(945, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(946, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(947, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(948, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(949, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(950, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                // Added out of numeric order, so an alarm from this attribute is listed after the
                // one from 950 and before the one from 951.
                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(973, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(951, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(952, CommonData.DatacorderSoftwareRev, CommonData.SysType));

                _alarmsAttributes.Add(
                    MLControllerInfo.GetAttribute(953, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            }
        }

        /// <summary>
        /// Read the alarms data
        /// </summary>
        /// <returns></returns>
        private async Task GetAlarmsInfo()
        {
            // Clears and refills _alarmslist by reading the attributes one at a time, in list
            // order. Only reads that return SUCCESS with a value that converts to true add an
            // entry; failed reads are skipped and do not count as a load failure.
            _alarmslist.Clear();
            bool isCriticalAlarm = false;
            foreach (MLAttribute alarmInfo in _alarmsAttributes)
            {
                StatusCodes result = await alarmInfo.Read();
                if (result == StatusCodes.SUCCESS)
                {
                    // A null value converts to false, so it counts as not raised.
                    if (Convert.ToBoolean(alarmInfo?.AttributeValue))
                    {
                        if (alarmInfo != null)
                        {
                            // Critical alarms get the red icon and all others the yellow one.
                            isCriticalAlarm = IsCriticalAlarm(alarmInfo);
                            // The attribute name is split on ':'. The first part becomes the ID,
                            // the second the description, and any further parts are dropped. A
                            // name with no ':' has no second part and throws, and LoadData's catch
                            // then reports a failed load.
                            string[] alarmNames = alarmInfo.AttributeName.Split(':');
                            _alarmslist.Add(new AlarmModel()
                            {
                                AlarmID = alarmNames[0].ToString(),
                                AlarmType = isCriticalAlarm ? "icon_alarm_red128.png" : "icon_alarm_yellow_128.png",
                                AlarmDescription = alarmNames[1].ToString()
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Check for critical alarm
        /// </summary>
        /// <param name="attribute"></param>
        /// <returns></returns>
        private bool IsCriticalAlarm(MLAttribute attribute)
        {
            // An attribute counts as critical exactly when its name starts with AL0, so the ID
            // part of the name decides the color.
            if (attribute.AttributeName.StartsWith("AL0"))
                return true;

            return false;
        }

        /// <summary>
        /// Set the control mode image source
        /// </summary>
        private void SetControlModeImageSource()
        {
            // Returns early on null or blank so ToUpperInvariant is never called on null; the
            // previous icon and label stay.
            if (string.IsNullOrWhiteSpace(controlMode))
                return;
            // Matching uses the upper-cased string, so "cooling" and "Cooling" both show Cooling
            // with icon_cool_64.png. SHUTDOWN and ALL OFF share an icon, and so do LS FANS and
            // COOLING LS FANS.
            switch (controlMode.ToUpperInvariant())
            {
                case "STARTUP":
                    ControlModeImageSource = "icon_startup_64.png";
                    ControlMode = "Start Up";
                    break;

                case "PRETRIP":
                    ControlModeImageSource = "icon_pre_trip_inspection_64.png";
                    ControlMode = "Pre Trip";
                    break;

                case "SHUTDOWN":
                    ControlModeImageSource = "icon_machinery_off_64.png";
                    ControlMode = "Shutdown";
                    break;

                case "COOLING":
                    ControlModeImageSource = "icon_cool_64.png";
                    ControlMode = "Cooling";
                    break;

                case "HEATING":
                    ControlModeImageSource = "icon_heat_64.png";
                    ControlMode = "Heating";
                    break;

                case "DEFROST":
                    ControlModeImageSource = "icon_deforest_64.png";
                    ControlMode = "Defrost";
                    break;

                case "IDLE":
                    ControlModeImageSource = "icon_idle_in_range_64.png";
                    ControlMode = "Idle";
                    break;

                case "CONFIG OR BATTERY":
                    ControlModeImageSource = "icon_config_battery_64.png";
                    ControlMode = "Config/Battery";
                    break;

                case "PROBE CHECK":
                    ControlModeImageSource = "icon_probe_check_64.png";
                    ControlMode = "Probe Check";
                    break;

                case "SNAP FREEZE":
                    ControlModeImageSource = "icon_snap_freeze_64.png";
                    ControlMode = "Snap Freeze";
                    break;

                case "ALL OFF":
                    ControlModeImageSource = "icon_machinery_off_64.png";
                    ControlMode = "All Off";
                    break;

                case "LS FANS":
                    ControlModeImageSource = "icon_evap_fans_only_64.png";
                    ControlMode = "LS Fans";
                    break;

                case "COOLING LS FANS":
                    ControlModeImageSource = "icon_evap_fans_only_64.png";
                    ControlMode = "Cooling LS Fans";
                    break;

                // An unrecognized mode changes nothing and leaves what the last recognized mode
                // set.
                default:
                    break;
            }
        }

        /// <summary>
        /// Updates the alarm header on user selecting a row from the list.
        /// </summary>
        /// <param name="alarmModel">Current alarm.</param>
        public void OnAlarmItemSeleced(AlarmModel alarmModel)
        {
            // Ignores null selections and entries with a blank ID. The header shows a one-based
            // position: selecting the second of three alarms gives "Alarms: 2 of 3", and an item
            // not found in AlarmsList gives position 0.
            if (alarmModel == null || string.IsNullOrWhiteSpace(alarmModel.AlarmID))
            {
                return;
            }

            int currentItemPosition = AlarmsList.IndexOf(alarmModel);
            AlarmHeader = $"Alarms: {currentItemPosition + 1} of {AlarmsList.Count}";
        }

        /// <summary>
        /// Set the operating modes
        /// </summary>
        /// <param name="containerInfo">Current container info.</param>
        private void SetOperatingMode(ContainerInfo containerInfo)
        {
            // Rebuilds the list in a fixed priority order. Each of the first four modes is added
            // whenever it is enabled, and each later one only while fewer than five are listed, so
            // at most five appear. Example: with all nine flags set, the list holds the first four
            // plus Xtendfresh, and Fuelwise, Quest, Dehumidification and EverFresh are left out.
            _curOperatingModePos = -1;
            _operatingModes.Clear();
            IsLeftButtonVisible = false;
            IsRightButtonVisible = false;

            if (containerInfo.IsAutomaticColdTreatment)
            {
                _operatingModes.Add(new Tuple<string, string>(ICON_AUTO_COLD_TREATMENT, AUTOMATIC_COLD_TREATMENT_TEXT));
            }

            if (containerInfo.IsAutomaticSetPointChange)
            {
                _operatingModes.Add(new Tuple<string, string>(ICON_AUTO_SETPOINT, AUTOMATIC_SET_POINT_CHANGE_TEXT));
            }

            if (containerInfo.IsEconomyModeEnabled)
            {
                _operatingModes.Add(new Tuple<string, string>(ICON_ECONOMY, ECONOMY_MODE_TEXT));
            }

            if (containerInfo.IsBulbModeEnabled)
            {
                _operatingModes.Add(new Tuple<string, string>(ICON_BULB, BULB_MODE_TEXT));
            }

            // Example: with two of the first four modes enabled, up to three of the later modes
            // can still be added before the limit of five is reached.
            if (containerInfo.IsXtendfreshEnabled && _operatingModes.Count < 5)
            {
                _operatingModes.Add(new Tuple<string, string>(ICON_XTENDFRESH_EAUTOREFRESH, XTENDFRESH_EAUTOFRESH_MODE_TEXT));
            }

            if (containerInfo.IsFuelwiseEnabled && _operatingModes.Count < 5)
            {
                _operatingModes.Add(new Tuple<string, string>(ICON_FUELWISE, FUELWISE_TEXT));
            }

            if (containerInfo.IsQuestModeEnabled && _operatingModes.Count < 5)
            {
                _operatingModes.Add(new Tuple<string, string>(ICON_QUEST_STATE, QUEST_STATE_TEXT));
            }

            if (containerInfo.IsDehumidification && _operatingModes.Count < 5)
            {
                _operatingModes.Add(new Tuple<string, string>(ICON_DEHUMIDIFICATION, DEHUMIDIFICATION_TEXT));
            }

            if (containerInfo.IsEverFresh && _operatingModes.Count < 5)
            {
                _operatingModes.Add(new Tuple<string, string>(ICON_EVERFRESH, EVERFRESH_TEXT));
            }

            // The first mode is shown at once, and the right button appears only when there is a
            // second. With no mode enabled, Standard is shown and both arrows stay hidden.
            if (_operatingModes.Count > 0)
            {
                _curOperatingModePos = 0;
                OperatingModeImageSource = _operatingModes[0].Item1;
                OperatingMode = _operatingModes[0].Item2;

                if (_operatingModes.Count > 1)
                {
                    IsRightButtonVisible = true;
                }
            }
            else
            {
                OperatingModeImageSource = ICON_STANDARD_MODE;
                OperatingMode = STANDARD_MODE_TEXT;
            }
        }

        /// <summary>
        /// Load demo mode data.
        /// </summary>
        private void LoadDemoData()
        {
            // Fills the same properties as SetData from StatusPageDemoData, but without range
            // checks or rounding. It always shows Standard as the operating mode, and a PASS
            // TripWise status when TripWise is enabled.
            StatusPageData statusPageData = StatusPageDemoData.INSTANCE.GetStatusPageData();

            ReturnTemperature = statusPageData.ReturnTemp;
            SupplyTemperature = statusPageData.SupplyTemp;
            SetPointTemperature = statusPageData.SetPoint;

            controlMode = statusPageData.ControlMode;
            SetControlModeImageSource();

            if (statusPageData.IsInRange)
            {
                ControlModeInRangeImageSource = "icon_idle_in_range_64.png";
                ControlModeInRange = "In Range";
            }
            else
            {
                ControlModeInRangeImageSource = "";
                ControlModeInRange = "";
            }

            Units = statusPageData.TemperatureUnits;

            int containerProbe = statusPageData.ContainerProbe;

            if (containerProbe == 0)
            {
                IsSupplyControlProbe = true;
                IsReturnControlProbe = false;
                IsSupplyControlProbeSmall = false;
                IsReturnControlProbeSmall = true;
            }
            else if (containerProbe == 1)
            {
                IsSupplyControlProbe = false;
                IsReturnControlProbe = true;
                IsSupplyControlProbeSmall = true;
                IsReturnControlProbeSmall = false;
            }
            else
            {
                IsSupplyControlProbe = false;
                IsReturnControlProbe = false;
                IsSupplyControlProbeSmall = true;
                IsReturnControlProbeSmall = true;
            }

            // Demo data carries no operating modes; the arrow buttons and _curOperatingModePos are
            // not touched here.
            if (OperatingMode != STANDARD_MODE_TEXT)
            {
                OperatingModeImageSource = ICON_STANDARD_MODE;
                OperatingMode = STANDARD_MODE_TEXT;
            }

            IsTripWiseEnable = statusPageData.IsTripWiseEnable;
            if (IsTripWiseEnable)
            {
                TripwiseImageSource = "icon_tripwise";
                TripwiseStatus_Text = "PASS";
                TripwiseStatusHeader = TripwiseStatus_Text;
            }

            if (_alarmslist == null)
            {
                _alarmslist = new List<AlarmModel>();
            }

            // The demo alarms are copied into _alarmslist and then into a new AlarmsList, so the
            // header counts them the same way SetData does.
            _alarmslist.Clear();
            if (statusPageData.HasAlarms)
            {
                foreach (AlarmModel alarmModel in statusPageData.AlarmsList)
                {
                    _alarmslist.Add(alarmModel);
                }
            }

            AlarmsList = new ObservableCollection<AlarmModel>(_alarmslist);
            AlarmHeader = AlarmsList?.Count > 0 ? $"Alarms: {AlarmsList.Count}" : "Alarms ";
            // Demo runs have no awaits, so the timer flag is cleared here rather than in a
            // finally. The timer is rearmed under the same page and stop-flag conditions that
            // LoadData uses.
            isFromTimer = false;

            if (!isPageDisappeared)
            {
                if (!isTimerTurnedOff)
                {
                    _timer.Change(AUTO_REFRESH_DELAY, Timeout.Infinite);
                }
            }
        }

        #endregion
    }
}
