using DravoVio.BaseViewModelCode;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.DomainObjects;
using DravoVio.View;
using DravoVio.OnlineServices;
using DravoVio.OnlineServices.DemoMode;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using DravoVio.CommonInterfaces;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// Contains the logic to handle StatusPage events and operations.
    /// </summary>
    class StatusPageViewModel : ViewModelBase
    {
        #region Constant values
        /// <summary>
        /// Automatic Cold Treatment Icon
        /// </summary>
        private const string ICON_AUTO_COLD_TREATMENT = "icon_auto_cold_treatment.png";

        /// <summary>
        /// Automatic Setpoint icon
        /// </summary>
        private const string ICON_AUTO_SETPOINT = "icon_auto_setpoint.png";

        /// <summary>
        /// Economy Icon
        /// </summary>
        private const string ICON_ECONOMY = "icon_economy.png";

        /// <summary>
        /// Bulb Mode Icon
        /// </summary>
        private const string ICON_BULB = "icon_bulb.png";

        /// <summary>
        /// Xtendfresh / Eautofresh Icon
        /// </summary>
        private const string ICON_XTENDFRESH_EAUTOREFRESH = "icon_xtend_Fresh.png";

        /// <summary>
        /// Fuelwise Icon
        /// </summary>
        private const string ICON_FUELWISE = "icon_fuel_wise.png";

        /// <summary>
        /// Quest state icon
        /// </summary>
        private const string ICON_QUEST_STATE = "icon_quest_state.png";

        /// <summary>
        /// Standard mode Icon
        /// </summary>
        private const string ICON_STANDARD_MODE = "icon_standard_mode.png";

        /// <summary>
        /// Dehumidification mode icon
        /// </summary>
        private const string ICON_DEHUMIDIFICATION = "icon_dehumidification.png";

        /// <summary>
        /// EverFresh mode icon
        /// </summary>
        private const string ICON_EVERFRESH = "icon_everfresh.png";

        /// <summary>
        /// Automatic Cold Treatment Text
        /// </summary>
        private const string AUTOMATIC_COLD_TREATMENT_TEXT = "Automatic Cold Treatment";

        /// <summary>
        /// Automatic Setpoint Text
        /// </summary>
        private const string AUTOMATIC_SET_POINT_CHANGE_TEXT = "Automatic Set Point Change";

        /// <summary>
        /// Economy Text
        /// </summary>
        private const string ECONOMY_MODE_TEXT = "Economy Mode";

        /// <summary>
        /// Bulb Mode Text
        /// </summary>
        private const string BULB_MODE_TEXT = "Bulb Mode";

        /// <summary>
        /// Xtendfresh / Eautofresh Text
        /// </summary>
        private const string XTENDFRESH_EAUTOFRESH_MODE_TEXT = "Xtendfresh";

        /// <summary>
        /// Fuelwise Text
        /// </summary>
        private const string FUELWISE_TEXT = "Fuelwise";

        /// <summary>
        /// Quest State Text
        /// </summary>
        private const string QUEST_STATE_TEXT = "Quest Mode";

        /// <summary>
        /// Standard Mode Text
        /// </summary>
        private const string STANDARD_MODE_TEXT = "Standard";

        /// <summary>
        /// Dehumidification text
        /// </summary>
        private const string DEHUMIDIFICATION_TEXT = "Dehumidification";

        /// <summary>
        /// EverFresh text
        /// </summary>
        private const string EVERFRESH_TEXT = "EverFresh";

        /// <summary>
        /// Auto refresh delay in milli seconds.
        /// </summary>
        private const int AUTO_REFRESH_DELAY = 5000;
        #endregion

        #region private variable declaration
        private IScanWifi _scanService;
        private List<MLAttribute> _alarmsAttributes;
        private List<ControllerMode> _controlModes;
        /// <summary>
        /// Raw control-mode string as read from the container or the demo data.
        /// SetControlModeImageSource maps it to the display text held by the ControlMode property,
        /// which is backed by a different field (_controlModeText).
        /// </summary>
        private string controlMode;
        /// <summary>
        /// Backing field for Units. It starts empty and is replaced by the unit string read with
        /// the set point on each completed refresh.
        /// </summary>
        private string units = string.Empty;
        /// <summary>
        /// Used by LoadData to show an error box when a refresh throws while the page is visible.
        /// It is fetched only outside demo mode.
        /// </summary>
        private IMessageBoxService _messageService;
        
        /// <summary>
        /// Loading indicator status
        /// </summary>
        private bool _isLoading;

        /// <summary>
        /// Visiblity of indicator in view
        /// </summary>
        private bool _isIndicatorVisible;

        /// <summary>
        /// TimerWrapper to update data for every 5 sec .
        /// </summary>
        private TimerWrapper _timer;

        /// <summary>
        /// Defines If Page is multitasking
        /// </summary>
        private volatile bool isPageDisappeared = false;

        /// <summary>
        /// Defines If Timer is turned off
        /// </summary>
        private volatile bool isTimerTurnedOff = false;

        /// <summary>
        /// Created once by InitializeContainerData and then reused, so each refresh calls Read on
        /// the same object and SetData maps its latest values.
        /// </summary>
        private ContainerInfo _containerInfo;
        /// <summary>
        /// Working list that GetAlarmsInfo clears and refills on each refresh. LoadData copies it
        /// into the bound AlarmsList afterwards, so the bound collection is not touched while the
        /// controller reads are awaited.
        /// </summary>
        private List<AlarmModel> _alarmsList;

        /// <summary>
        /// Tells wether is loading is called through timer.
        /// </summary>
        private bool isFromTimer;

        /// <summary>
        /// Counts how many times have we reattempted to reconnect through timer
        /// </summary>
        private int reattemptCount;

        /// <summary>
        /// Field for control mode image source.
        /// </summary>
        private string _controlModeImageSource;

        /// <summary>
        /// Control mode text field.
        /// </summary>
        private string _controlModeText;

        /// <summary>
        /// Supply temperature value
        /// </summary>
        private double? _supplyTemperature;

        /// <summary>
        /// Return temperature value
        /// </summary>
        private double? _returnTemperature;

        /// <summary>
        /// Set point temperature value
        /// </summary>
        private double? _setPointTemperature;

        /// <summary>
        /// Return control probe field.
        /// </summary>
        private bool _isReturnControlProbe;
 
        /// <summary>
        /// Supply control probe field
        /// </summary>
        private bool _isSupplyControlProbe;

        /// <summary>
        /// Return control probe small indicator
        /// </summary>
        private bool _isReturnControlProbeSmall;

        /// <summary>
        /// Supply control probe small indicator
        /// </summary>
        private bool _isSupplyControlProbeSmall;

        /// <summary>
        /// Is Operating mode 1 avaialble field.
        /// </summary>
        private bool _isOperatingMode_1_Available;

        /// <summary>
        /// Operating mode 1 image source field.
        /// </summary>
        private string _operatingMode_1_ImageSource;

        /// <summary>
        /// Operating mode text field.
        /// </summary>
        private string _operatingMode_1_Text;

        /// <summary>
        /// Is operating mode 2 available field.
        /// </summary>
        private bool _isOperatingMode_2_Available;

        /// <summary>
        /// Operating mode 2 image source.
        /// </summary>
        private string _operatingMode_2_ImageSource;

        /// <summary>
        /// Operating mode text field.
        /// </summary>
        private string _operatingMode_2_Text;
        
        /// <summary>
        /// Is operating mode_3 available field.
        /// </summary>
        private bool _isOperatingMode_3_Available;

        /// <summary>
        /// Operating mode 3 image source field.
        /// </summary>
        private string _operatingMode_3_ImageSource;

        /// <summary>
        /// Operating mode_3 text field.
        /// </summary>
        private string _operatingMode_3_Text;

        /// <summary>
        /// Is operating mode 4 available field
        /// </summary>
        private bool _isOperatingMode_4_Available;

        /// <summary>
        /// Operating mode 4 image source field.
        /// </summary>
        private string _operatingMode_4_ImageSource;

        /// <summary>
        /// Operating mode 4 text field.
        /// </summary>
        private string _operatingMode_4_Text;

        /// <summary>
        /// Stores alarm header either alarm or count
        /// </summary>
        private string _alarmHeader = "Alarms";

        /// <summary>
        /// Stores control mode in range image source
        /// </summary>
        private string _controlModeInRangeImageSource;

        /// <summary>
        /// Stores control mode in range text
        /// </summary>
        private string _controlModeInRange;

        /// <summary>
        /// Stores Tripwise Image Source
        /// </summary>
        private string tripwiseImageSource;

        /// <summary>
        /// Stores Tripwise status ImageSource
        /// </summary>
        private string tripwiseStatusImageSource;

        /// <summary>
        /// Stores Tripwise Text
        /// </summary>
        private string tripwiseText;

        /// <summary>
        /// Stores TripwiseStatus Eaders
        /// </summary>
        private string tripwiseStatusHeader = string.Empty;

        /// <summary>
        /// Stores Tripwise Enable Flag
        /// </summary>
        private bool isTripWiseEnable;
        #endregion

        #region Constructor
        /// <summary>
        /// This constructor creates necessary items required for Status page.
        /// </summary>
        public StatusPageViewModel()
        {
            // Outside demo mode the platform services and alarm lists are created here. In demo
            // mode they stay null, which holds up because LoadData hands over to LoadDemoData
            // before any of them is used.
            if (!ApplicationOptions.IsDemoMode)
            {
                _scanService = DependencyService.Get<IScanWifi>();
                _messageService = DependencyService.Get<IMessageBoxService>();
                _alarmsAttributes = new List<MLAttribute>();
                _alarmsList = new List<AlarmModel>();
                _controlModes = ContainerInfo.InitializeControllerModes();

            }

            // The command receives the Syncfusion ItemTappedEventArgs of a list tap and turns it
            // into the position header handled by SelectedAlarm.
            AlarmSelected = new DelegateCommand(SelectedAlarm);
            // Created here and afterwards cleared and refilled rather than replaced, so the view
            // keeps its binding to the same collection instance.
            AlarmsList = new ObservableCollection<AlarmModel>();

            // Setting these to false also sets the small probe flags to true through the property
            // setters, so each probe starts in the small-marker state.
            IsSupplyControlProbe = false;
            IsReturnControlProbe = false;


            // The five-second timer calls SyncTimerCallback. LoadData and LoadDemoData are where
            // it gets started, and both test Enabled first so that a running timer is not started
            // a second time.
            _timer = new TimerWrapper(AUTO_REFRESH_DELAY, SyncTimerCallback);

            //App class will handle OnDisappearing and OnAppearing events from it's own life cycle
            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS, app sleep and resume are wired to the same handlers as the page
                // lifecycle. The timer therefore stops and the message subscriptions are dropped
                // while the app sleeps, and a full refresh runs on resume.
                App.SetOnSleepCallback(OnDisappearing);
                App.SetOnResumeCallback(OnAppearing);
            }
        }

        /// <summary>
        /// Invokes the LoadData method of view model with isFromTimer field set to true.
        /// </summary>
        private void SyncTimerCallback()
        {
            // The flag is set before the call so LoadData skips raising the loading indicator for
            // background refreshes. It is cleared by the finally block around LoadData's
            // controller read, which the early demo, connecting and not-connected exits do not
            // reach.
            isFromTimer = true;
            LoadData();
        }
        #endregion

        #region Properties 

        /// <summary>
        /// Gets Alarms Command
        /// </summary>
        public System.Windows.Input.ICommand AlarmSelected { get; }


        /// <summary>
        /// Alarm list
        /// </summary>
        public ObservableCollection<AlarmModel> AlarmsList { get; set; }


        /// <summary>
        /// This property contains current control mode image source.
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
                NotifyPropertyChanged("ControlModeImageSource");
            }
        }

        /// <summary>
        /// This property contains current control mode text.
        /// </summary>
        public string ControlMode
        {
            get
            {
                // Returns the display text chosen by SetControlModeImageSource, not the raw
                // controlMode field. ResetData sets it to null.
                return _controlModeText;
            }
            set
            {
                _controlModeText = value;
                NotifyPropertyChanged("ControlMode");
            }
        }

        /// <summary>
        /// Current supply temperature.
        /// </summary>
        public double? SupplyTemperature
        {
            get
            {
                return _supplyTemperature;
            }
            set
            {
                _supplyTemperature = value;
                // A null value is the cleared state set by ResetData. SetData leaves the previous
                // value in place when a reading is missing or out of range, rather than setting
                // null.
                NotifyPropertyChanged("SupplyTemperature");
            }
        }

        /// <summary>
        /// Current return temperature.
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
                NotifyPropertyChanged("ReturnTemperature");
            }
        }

        /// <summary>
        /// Current set point temperature.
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
                NotifyPropertyChanged("SetPointTemperature");
            }
        }
        
        /// <summary>
        /// Units(c/f)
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
                // Holds the unit string exactly as received from ContainerInfo.SetpointUnits or
                // from the demo data. The one string is shared by all three temperature
                // properties.
                NotifyPropertyChanged("Units");
            }
        }

        /// <summary>
        /// Loading Indicator Status
        /// </summary>
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                _isLoading = value;
                // LoadData sets IsLoading and IsIndicatorVisible together. It sets them to true
                // only for refreshes not started by the timer, and back to false in its finally
                // block.
                NotifyPropertyChanged("IsLoading");
            }
        }

        /// <summary>
        /// Visiblity of indicator in view
        /// </summary>
        public bool IsIndicatorVisible
        {
            get
            {
                return _isIndicatorVisible;
            }
            set
            {
                _isIndicatorVisible = value;
                NotifyPropertyChanged("IsIndicatorVisible");
            }
        }

        /// <summary>
        /// This property decides weather the return control probe icon should be visible or not.
        /// </summary>
        public bool IsReturnControlProbe
        {
            get
            {
                return _isReturnControlProbe;
            }
            set
            {
                _isReturnControlProbe = value;
                // Keeps the large and small return-probe flags opposite: marking the return probe
                // as the control probe clears the small flag, and clearing it sets the small flag.
                IsReturnControlProbeSmall = !value;
                NotifyPropertyChanged("IsReturnControlProbe");
            }
        }

        /// <summary>
        /// This property decides weather the return control probe icon should be visible or not.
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
                // Same pairing as the return probe. The shown code sets the small supply flag only
                // from here, so it stays the negation of this one.
                IsSupplyControlProbeSmall = !value;
                NotifyPropertyChanged("IsSupplyControlProbe");
            }
        }

        /// <summary>
        /// This property decides weather the return control probe small icon should be visible or not.
        /// </summary>
        public bool IsReturnControlProbeSmall
        {
            get
            {
                return _isReturnControlProbeSmall;
            }
            set
            {
                _isReturnControlProbeSmall = value;
                NotifyPropertyChanged("IsReturnControlProbeSmall");
            }
        }

        /// <summary>
        /// This property decides weather the supply control probe small icon should be visible or not.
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
                NotifyPropertyChanged("IsSupplyControlProbeSmall");
            }
        }
        /// <summary>
        /// Alarm Header either "Alarms" or count of alarms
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
                // Takes "Alarms" after a reset or a tap without item data, "Alarms: N" or "Alarms
                // " after a refresh, and "Alarms: k of N" after a tap on an alarm.
                NotifyPropertyChanged("AlarmHeader");
            }
        }

        /// <summary>
        /// True while any operating mode is shown, so the operating mode heading is shown with them.
        /// </summary>
        public bool IsOperatingModeAvailable => IsOperatingMode_1_Available || IsOperatingMode_2_Available || IsOperatingMode_3_Available || IsOperatingMode_4_Available;

        /// <summary>
        /// This property decides weather the operating mode 1 is avaialble or not.
        /// </summary>
        public bool IsOperatingMode_1_Available
        {
            get
            {
                return _isOperatingMode_1_Available;
            }
            set
            {
                _isOperatingMode_1_Available = value;
                NotifyPropertyChanged("IsOperatingMode_1_Available");
                // IsOperatingModeAvailable is computed and has no setter. Each slot setter
                // therefore also raises its change notification, so the heading follows the four
                // slot flags.
                NotifyPropertyChanged(nameof(IsOperatingModeAvailable));
            }   
        }
        /// <summary>
        /// This property contains operating mode 1 image source.
        /// </summary>
        public string OperatingMode_1_ImageSource
        {
            get
            {
                return _operatingMode_1_ImageSource;
            }
            set
            {
                _operatingMode_1_ImageSource = value;
                NotifyPropertyChanged("OperatingMode_1_ImageSource");
            }
        }

        /// <summary>
        /// This property contains current operating mode 1 text.
        /// </summary>
        public string OperatingMode_1_Text
        {
            get
            {
                return _operatingMode_1_Text;
            }
            set
            {
                _operatingMode_1_Text = value;
                NotifyPropertyChanged("OperatingMode_1_Text");
            }

        }

        /// <summary>
        /// This property decides weather the operating mode 2 is avaialble or not.
        /// </summary>
        public bool IsOperatingMode_2_Available
        {
            get
            {
                return _isOperatingMode_2_Available;
            }
            set
            {
                _isOperatingMode_2_Available = value;
                NotifyPropertyChanged("IsOperatingMode_2_Available");
                NotifyPropertyChanged(nameof(IsOperatingModeAvailable));
            }

        }
        /// <summary>
        /// This property contains operating mode 2 image source.
        /// </summary>
        public string OperatingMode_2_ImageSource
        {
            get
            {
                return _operatingMode_2_ImageSource;
            }
            set
            {
                _operatingMode_2_ImageSource = value;
                NotifyPropertyChanged("OperatingMode_2_ImageSource");
            }
        }

        /// <summary>
        /// This property contains current operating mode 2 text.
        /// </summary>
        public string OperatingMode_2_Text
        {
            get
            {
                return _operatingMode_2_Text;
            }
            set
            {
                _operatingMode_2_Text = value;
                NotifyPropertyChanged("OperatingMode_2_Text");
            }

        }

        /// <summary>
        /// This property decides weather the operating mode 3 is avaialble or not.
        /// </summary>
        public bool IsOperatingMode_3_Available
        {
            get
            {
                return _isOperatingMode_3_Available;
            }
            set
            {
                _isOperatingMode_3_Available = value;
                NotifyPropertyChanged("IsOperatingMode_3_Available");
                NotifyPropertyChanged(nameof(IsOperatingModeAvailable));
            }

        }
        /// <summary>
        /// This property contains operating mode 3 image source.
        /// </summary>
        public string OperatingMode_3_ImageSource
        {
            get
            {
                return _operatingMode_3_ImageSource;
            }
            set
            {
                _operatingMode_3_ImageSource = value;
                NotifyPropertyChanged("OperatingMode_3_ImageSource");
            }
        }

        /// <summary>
        /// This property contains current operating mode 3 text.
        /// </summary>
        public string OperatingMode_3_Text
        {
            get
            {
                return _operatingMode_3_Text;
            }
            set
            {
                _operatingMode_3_Text = value;
                NotifyPropertyChanged("OperatingMode_3_Text");
            }

        }

        /// <summary>
        /// This property decides weather the operating mode 4 is avaialble or not.
        /// </summary>
        public bool IsOperatingMode_4_Available
        {
            get
            {
                return _isOperatingMode_4_Available;
            }
            set
            {
                _isOperatingMode_4_Available = value;
                NotifyPropertyChanged("IsOperatingMode_4_Available");
                NotifyPropertyChanged(nameof(IsOperatingModeAvailable));
            }

        }

        /// <summary>
        /// This property contains operating mode 4 image source.
        /// </summary>
        public string OperatingMode_4_ImageSource
        {
            get
            {
                return _operatingMode_4_ImageSource;
            }
            set
            {
                _operatingMode_4_ImageSource = value;
                NotifyPropertyChanged("OperatingMode_4_ImageSource");
            }
        }

        /// <summary>
        /// This property contains current operating mode 4 text.
        /// </summary>
        public string OperatingMode_4_Text
        {
            get
            {
                return _operatingMode_4_Text;
            }
            set
            {
                _operatingMode_4_Text = value;
                NotifyPropertyChanged("OperatingMode_4_Text");
            }

        }

        /// <summary>
        /// Property to store control mode in range source
        /// </summary>
        public string ControlModeInRangeImageSource
        {
            get
            {
                return _controlModeInRangeImageSource;
            }
            set
            {
                _controlModeInRangeImageSource = value;
                // Set to an empty string rather than null when the container is not in range, both
                // in SetData and in LoadDemoData.
                NotifyPropertyChanged("ControlModeInRangeImageSource");
            }
        }

        /// <summary>
        /// Property to store control mode in range text
        /// </summary>
        public string ControlModeInRange
        {
            get
            {
                return _controlModeInRange;
            }
            set
            {
                _controlModeInRange = value;
                NotifyPropertyChanged("ControlModeInRange");
            }
        }

        /// <summary>
        /// Property to set Tripwise image source
        /// </summary>
        public string TripwiseImageSource
        {
            get { return tripwiseImageSource; }
            set
            {
                tripwiseImageSource = value;
                // Uses nameof, so renaming the property keeps the notification name correct,
                // unlike the string literals used by the properties above.
                NotifyPropertyChanged(nameof(TripwiseImageSource));
            }
        }

        /// <summary>
        /// Property to set Tripwise status image source
        /// </summary>
        public string TripwiseStatusImageSource
        {
            get { return tripwiseStatusImageSource;}
            set
            {
                tripwiseStatusImageSource = value;
                NotifyPropertyChanged(nameof(TripwiseStatusImageSource));
            }
        }

        /// <summary>
        /// Property to get or set Tripwise status
        /// </summary>
        public string TripwiseStatus_Text
        {
            get { return tripwiseText; }
            set
            {
                tripwiseText = value;
                // In the shown code only LoadDemoData writes this text. SetData reports the live
                // status through TripwiseStatusHeader and TripwiseStatusImageSource instead.
                NotifyPropertyChanged(nameof(TripwiseStatus_Text));
            }
        }

        /// <summary>
        /// Property to get or set Tripwise status header
        /// </summary>
        public string TripwiseStatusHeader
        {
            get
            {
                return tripwiseStatusHeader;
            }
            set
            {
                tripwiseStatusHeader = value;
                NotifyPropertyChanged(nameof(TripwiseStatusHeader));
            }
        }

        /// <summary>
        /// Bool to enable or disable the tripwise status
        /// </summary>
        public bool IsTripWiseEnable
        {
            get
            {
                return isTripWiseEnable;
            }
            set
            {
                isTripWiseEnable = value;
                // SetData and LoadDemoData copy this from the container data before filling the
                // Tripwise fields, and ResetData sets it to false.
                NotifyPropertyChanged(nameof(IsTripWiseEnable));
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// This function  will be called whenever the view is appearing.
        /// </summary>
        public  void OnAppearing()
        {
            //Ensure data updation takes place when the page is multitasking.
            MessagingCenter.Subscribe<object, string>(this, "WifiStateChanged",
            WifiStateChangedEvent);
            // Only ContainerState messages sent by a ControllerManager instance reach
            // ContainerStateChangedEvent, while the WifiStateChanged subscription above accepts
            // any sender type.
            MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", ContainerStateChangedEvent);
            // The flag is cleared before LoadData so that its start checks and its finally block
            // are allowed to start the timer again.
            isPageDisappeared = false;
            LoadData();
        }

        /// <summary>
        /// This function handles the part that needs to be executed whenever the view disappears.
        /// </summary>
        public void OnDisappearing()
        {
            // The timer is stopped before the flag is set. A LoadData already awaiting the
            // controller sees isPageDisappeared at its next check and returns without updating
            // properties, and its finally block then does not restart the timer.
            _timer?.Stop();
            isPageDisappeared = true;
            // Unsubscribing here pairs with the subscriptions made in OnAppearing, so messages
            // arriving while the page is hidden do not trigger refreshes.
            MessagingCenter.Unsubscribe<object, string>(this, "WifiStateChanged");
            MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
        }

        /// <summary>
        /// Gets Called When the WiFi State changed event occurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="state"></param>
        private void WifiStateChangedEvent(object sender, string state)
        {
            // The state is compared as exact strings: "Disabled" turns the timer off, "Enabled"
            // only clears the off flag, and any other value is ignored.
            if (state == "Disabled")
            {
                isTimerTurnedOff = true;
                _timer?.Stop();
            }
            else if (state == "Enabled")
            {
                // The timer is not started here. It resumes with the next LoadData, for example
                // from OnAppearing or a non-empty ContainerState message, whose finally block
                // starts it once the controller is connected.
                isTimerTurnedOff = false;
            }

        }

        /// <summary>
        /// Gets Called When the Container State changed event occurs
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="state"></param>
        private void ContainerStateChangedEvent(object sender, string state)
        {
            // An empty or whitespace state turns the timer off. It stays off until the flag is
            // cleared by a later message and a following LoadData starts it again.
            if(string.IsNullOrWhiteSpace(state))
            {
                isTimerTurnedOff = true;
                _timer?.Stop();
            }
            else
            {
                isTimerTurnedOff = false;
                // A non-empty state resets the retry counter, so the reconnect logic in LoadData
                // gets its full set of attempts, and then refreshes right away.
                reattemptCount = 0;
                LoadData();
            }                               
        }


        /// <summary>
        /// Load data on refresh button clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnRefreshClicked(object sender, EventArgs args)
        {
            // Calls LoadData directly without setting isFromTimer, so the indicator logic treats
            // it like a refresh started by the user rather than by the timer.
            LoadData();
        }

        /// <summary>
        /// Resets the data in properties to default values.
        /// </summary>
        private void ResetData()
        {
            // Called from LoadData when reconnecting has failed too many times in a row.
            // Temperatures become null, texts empty, the alarm list empty and all four
            // operating-mode slots hidden.
            ControlModeImageSource = "";
            ControlMode = null;
            IsSupplyControlProbe = false;
            SupplyTemperature = null;
            Units = "";
            ReturnTemperature = null;
            IsReturnControlProbe = false;
            SetPointTemperature = null;
            AlarmHeader = "Alarms";
            // Clear keeps the bound collection instance rather than replacing it.
            AlarmsList.Clear();
            ResetOperatingMode();
            IsTripWiseEnable = false;
        }

        /// <summary>
        /// Resets Operating Mode
        /// </summary>
        private void ResetOperatingMode()
        {
            // Hides all four slots. SetData calls this right before SetOperatingMode so that a
            // slot filled by an earlier refresh does not stay visible when fewer modes are active
            // now; slot images and texts keep their old values, and only the flags change.
            IsOperatingMode_1_Available = false;
            IsOperatingMode_2_Available = false;
            IsOperatingMode_3_Available = false;
            IsOperatingMode_4_Available = false;
        }

        /// <summary>
        ///Initialize the the  attribute data.
        /// </summary>
        private void InitializeContainerData()
        {
            // Created and initialized on the first refresh outside demo mode. Later refreshes
            // reuse the object and only call Read.
            if(_containerInfo == null)
            {
                _containerInfo = new ContainerInfo();
                _containerInfo.InitializeContainerInfo(true);
            }
        }

        /// <summary>
        /// Update the data to display in header of Status Page 
        /// </summary>
        private async void LoadData()
        {
            // LoadData is async void, so an exception escaping it would not reach any caller. The
            // outer try logs anything the inner handling does not catch.
            try
            {
                // Demo mode skips the controller entirely. The demo path starts the timer on its
                // own, so ticks keep refreshing from demo data.
                if(ApplicationOptions.IsDemoMode)
                {
                    LoadDemoData();
                    return;
                }
                // While a connection attempt is in progress, no read is made, but the timer is
                // kept running so the refresh is tried again five seconds later.
                if (ControllerManager.Instance.IsInProcessOfConnecting)
                {

                    // The timer is started only if the page is visible, the timer has not been
                    // turned off and it is not already running. The Enabled test keeps a running
                    // timer from being started twice.
                    if (!isPageDisappeared && !(isTimerTurnedOff) && !_timer.Enabled)
                    {
                        _timer.Start();
                    }
                    // This return comes before the inner try, so the finally block below does not
                    // run and isFromTimer keeps its value.
                    return;
                }
                // Without a controller connection the timer is turned off. It is not restarted
                // until isTimerTurnedOff is cleared by a Wi-Fi or container-state message and a
                // later LoadData runs.
                if (!(ApplicationOptions.IsConnectedToController))
                {
                    isTimerTurnedOff = true;
                    _timer?.Stop();
                    return;
                }
                // Timer ticks refresh silently, while other callers show the loading indicator.
                if (!(this.isFromTimer))
                {
                    IsLoading = true;
                    IsIndicatorVisible = true;
                }
                try
                {
                    // The timer is stopped for the duration of the reads, so a tick cannot start a
                    // second, overlapping LoadData while this one is awaiting the controller.
                    _timer.Stop();
                    // A reconnect is tried when the system type cannot be refreshed or the shared
                    // connection state is Inactive. Because of short-circuiting, the connection
                    // state is checked only after a successful system-type refresh.
                    if (!await MLControllerInfo.RefreshSystemType() || CommonData.ConnState == ConnectionState.Inactive)
                    {

                        // The reconnect uses the stored user name and password. A null result or a
                        // false first tuple item counts as a failed attempt.
                        var connectToControllerOutput = await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password);
                        if (!(connectToControllerOutput != null && connectToControllerOutput.Item1))
                        {
                            // Retries are counted across ticks. Starting from zero, the first
                            // three failures raise the count to 1, 2 and 3, each restarting the
                            // timer for another try five seconds later; the fourth failure finds
                            // 3, clears the screen and turns the timer off.
                            if (this.reattemptCount >= 3)
                            {
                                this.ResetData();
                                isTimerTurnedOff = true;
                                _timer?.Stop();
                                return;
                            }
                            else
                            {
                                // The timer is started here rather than in finally. Once it is
                                // running, the finally block's !_timer.Enabled test fails, so the
                                // block does not reset reattemptCount to zero and the failures
                                // keep adding up.
                                this.reattemptCount++;
                                if (!isPageDisappeared && !(isTimerTurnedOff) && !_timer.Enabled)
                                {
                                    _timer.Start();
                                }
                                return;
                            }
               
                        }
                          
                    }
                    // The page can disappear during any await. Each of these checks returns before
                    // properties are touched, and finally then leaves the timer stopped because
                    // isPageDisappeared is set.
                    if (isPageDisappeared)
                    {
                        return;
                    }
                    // The container object and the alarm attribute list must exist before the two
                    // reads below use them.
                    InitializeContainerData();
                    InitializeAlarmAttributes();
                    // Reads the container values that SetData later maps into the bound
                    // properties.
                    await _containerInfo.Read();
                    if (isPageDisappeared)
                    {
                        return;
                    }
                    // The alarm reads make one await per attribute, so the page is checked again
                    // once they have all finished.
                    await GetAlarmsInfo();
                    if (isPageDisappeared)
                    {
                        return;
                    }

                    // The bound collection is refilled from the freshly built list only after all
                    // alarm reads have completed.
                    AlarmsList?.Clear();
                    foreach (var alarm in _alarmsList)
                    {
                        AlarmsList.Add(alarm);
                    }

                    // For example, three active alarms give "Alarms: 3", and none gives "Alarms "
                    // with a trailing space.
                    AlarmHeader = AlarmsList.Count > 0 ? "Alarms: " + AlarmsList.Count.ToString(): "Alarms ";
                    if (_containerInfo != null)
                    {
                        SetData();
                    } 
                }
                catch (Exception exception)
                {
                    // The failure is counted, but when the finally block below restarts the timer,
                    // it sets reattemptCount back to zero.
                    this.reattemptCount++;
                    if (isPageDisappeared)
                    {
                        LogHelper.WriteLog(LogType.ERROR, "EXIT-StatusPageViewModel-LoadData-" + exception.Message + "\n" + exception.StackTrace);
                        return;
                    }
                    // Show is awaited, so the finally block, and with it the timer restart, runs
                    // only after the returned task completes.
                    await _messageService.Show(MessageResource.MessageBoxTitle,
                        "Unable to fetch details from Controller", IconType.ERROR);
                    LogHelper.WriteLog(LogType.ERROR, "EXIT-StatusPageViewModel-LoadData-" + exception.Message + "\n" + exception.StackTrace);
                }
                finally
                {
                    // This runs on every exit from the inner try, including the early returns for
                    // failed reconnects and for a hidden page.
                    this.isFromTimer = false;
                    IsLoading = false;
                    IsIndicatorVisible = false;
                    //Start the timer only if connected to the controller
                    if ((ApplicationOptions.IsConnectedToController) && !(isPageDisappeared) && !(isTimerTurnedOff) && !_timer.Enabled)
                    {
                        // Reaching here means the timer was stopped, so a completed cycle starts
                        // the retry count over. For example, after two failed reconnects, a later
                        // successful read stops the timer, and this block resets the count from 2
                        // to 0 and restarts it.
                        this.reattemptCount = 0;
                        _timer.Start();
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Errors from the demo path and the early connection checks also end up here, and
                // they are only logged.
                LogHelper.WriteLog(LogType.ERROR, "EXIT-StatusPageViewModel-LoadData-" + ex.Message + "\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// update the attribute list.
        /// Ref LoadData()
        /// </summary>
        private void SetData()
        {
            // There is nothing to map before the first controller read has created the container
            // object.
            if (_containerInfo == null)
                return;
            
            // A reading is copied only when it is present and strictly inside the range for the
            // selected unit: above -51 and below 51 for Celsius, above -60 and below 124 for
            // Fahrenheit. Otherwise the property keeps its previous value; for example, a Celsius
            // reading of 51 is skipped and 50.9 is shown.
            if (_containerInfo.ReturnTemp != null && 
                ((ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius && _containerInfo.ReturnTemp > -51 && _containerInfo.ReturnTemp < 51)
                || (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit && _containerInfo.ReturnTemp > -60 && _containerInfo.ReturnTemp < 124)))
            {
                // Formatting with "00.#" rounds to one decimal, and parsing the text back gives
                // the rounded double, both in the current culture. For example, 4.56 becomes
                // "04.6" and then 4.6, and -3.04 becomes "-03" and then -3.
                ReturnTemperature = Convert.ToDouble(string.Format("{0:00.#}", _containerInfo.ReturnTemp));
            }

            if (_containerInfo.SupplyTemp != null && ((ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius && _containerInfo.SupplyTemp > -51 && _containerInfo.SupplyTemp < 51)
                || (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit && _containerInfo.SupplyTemp > -60 && _containerInfo.SupplyTemp < 124)))
            {
                SupplyTemperature = Convert.ToDouble(string.Format("{0:00.#}", _containerInfo.SupplyTemp));
            }

            if (_containerInfo.Setpoint != null && ((ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius && _containerInfo.Setpoint > -51 && _containerInfo.Setpoint < 51)
                || (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit && _containerInfo.Setpoint > -60 && _containerInfo.Setpoint < 124)))
            {
                SetPointTemperature = Convert.ToDouble(string.Format("{0:00.#}", _containerInfo.Setpoint));
            }
            
            // The raw mode string is kept in controlMode for the in-range test below, and
            // SetControlModeImageSource turns it into the displayed icon and text.
            controlMode = _containerInfo?.ControlMode;
            SetControlModeImageSource();
            // "In Range" is not shown while idle, because the idle mode icon already uses the
            // in-range image. A null control mode is treated as not idle.
            if (_containerInfo.IsInRange && controlMode?.ToUpperInvariant() != "IDLE")
            {
                ControlModeInRangeImageSource = "icon_idle_in_range_64.png";
                ControlModeInRange = "In Range";
            }
            else
            {
                ControlModeInRangeImageSource = "";
                ControlModeInRange = "";
            }
            // The unit string of the set point is shared by all three temperature properties.
            Units = _containerInfo.SetpointUnits;
            // Probe code 0 marks the supply probe as the control probe and 1 marks the return
            // probe. Any other value marks neither, which leaves both small flags set.
            switch (_containerInfo.ContainerProbe)
            {
                case 0:
                    {
                        IsSupplyControlProbe = true;
                        IsReturnControlProbe = false;
                        break;
                    }
                case 1:
                    {
                        IsSupplyControlProbe = false;
                        IsReturnControlProbe = true;
                        break;
                    }
                default:
                    {
                        IsSupplyControlProbe = false;
                        IsReturnControlProbe = false;
                        break;
                        
                    }
            }
            // Slots are hidden first and then refilled from the current mode flags, so the set of
            // visible slots matches this read.
            ResetOperatingMode();
            SetOperatingMode();

            // Tripwise status codes 0 to 3 map to OFF, EXPIRED, CHECK and PASS. Any other code
            // leaves the previous status image and header in place.
            IsTripWiseEnable = _containerInfo.IsTripWiseEnable;
            if(IsTripWiseEnable)
            {
                TripwiseImageSource = "icon_tripwise";
                if(_containerInfo.TripWiseStatus == 0u)
                {
                    TripwiseStatusImageSource = "icon_tripwise_off";
                    TripwiseStatusHeader = "OFF";
                }
                else if (_containerInfo.TripWiseStatus == 1u)
                {
                    TripwiseStatusImageSource = "icon_tripwise_expired";
                    TripwiseStatusHeader = "EXPIRED";
                }
                else if (_containerInfo.TripWiseStatus == 2u)
                {
                    TripwiseStatusImageSource = "icon_tripwise_check";
                    TripwiseStatusHeader = "CHECK";
                }
                else if (_containerInfo.TripWiseStatus == 3u)
                {
                    TripwiseStatusImageSource = "icon_tripwise_pass";
                    TripwiseStatusHeader = "PASS";
                }
            }
        }

        /// <summary>
        /// Gets the Alarm info from the controller
        /// </summary>
        private void InitializeAlarmAttributes()
        {
            // The attribute list is built only once, with the software revision and system type
            // known at that moment, and then reused on every refresh. Its order, from 894 up to
            // 953 with 973 after 950, sets the order in which alarms are listed.
            if (_alarmsAttributes.Count == 0)
            {
                // The list ends up with 61 entries. In demo mode this method is not reached, which
                // matters because _alarmsAttributes is created only outside demo mode.
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus894,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus895,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus896,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus897,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus898,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus899,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus900,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus901,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus902,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus903,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus904,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus905,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus906,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus907,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus908,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus909,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus910,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus911,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus912,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus913,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus914,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus915,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus916,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus917,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus918,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus919,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus920,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus921,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus922,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus923,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus924,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus925,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus926,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus927,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus928,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus929,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus930,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus931,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus932,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus933,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus934,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus935,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus936,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus937,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus938,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus939,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus940,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus941,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus942,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus943,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus944,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus945,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus946,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus947,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus948,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus949,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus950,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus973,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus951,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus952,
                                                CommonData.DatacorderSoftwareRev, CommonData.SysType));
                _alarmsAttributes.Add(MLControllerInfo.GetAttribute(MLAttribute.AlarmStatus953,
                                               CommonData.DatacorderSoftwareRev, CommonData.SysType));
            }

        }

        /// <summary>
        /// Gets the list of alarms
        /// </summary>
        /// <returns></returns>
        private async Task GetAlarmsInfo()
        {
            // The working list is emptied first, so alarms that have cleared since the last
            // refresh drop out.
            _alarmsList?.Clear();
            var isCritical = false;
            // Attributes are read one after another in list order, so the alarm list keeps the
            // order set by InitializeAlarmAttributes.
            foreach (var alarmInfo in _alarmsAttributes)
            {
                try
                {
                    // Each attribute is read on its own. An exception for one is logged by the
                    // catch below, and the loop moves on to the next.
                    var result = await alarmInfo?.Read();
                    if (result == StatusCodes.DONE)
                    {
                        // Convert.ToBoolean decides whether the alarm is active. A null value
                        // converts to false and is skipped, and a value it cannot convert throws
                        // into the catch below.
                        if (Convert.ToBoolean(alarmInfo?.AttributeValue))
                        {
                            if (alarmInfo != null)
                            {
                                // Names starting with "AL0" get the red icon and all others get
                                // the yellow one.
                                isCritical = IsCriticalAlarm(alarmInfo);
                                // The attribute name is split on ':' into ID and description; for
                                // example, "AL05:Text" gives ID "AL05" and description "Text". A
                                // name without ':' makes s[1] throw before the AlarmModel is
                                // added, and the catch logs it.
                                var s = alarmInfo.AttributeName.Split(':');
                                _alarmsList.Add(new AlarmModel
                                {
                                    AlarmID = s[0].ToString(),
                                    AlarmType = (isCritical ? "icon_alarm_red128.png" : "icon_alarm_yellow_128.png"),
                                    AlarmDescription = s[1].ToString()
                                });
                            }
                            // Byte-array values are logged as hyphen-separated hex, for example
                            // "01-00", and other values through their ToString.
                            LogHelper.WriteLog(LogType.INFO,
                                $"AlarmInfo {alarmInfo.AttributeName}: " +
                                $"{((alarmInfo.AttributeValue is byte[]) ? BitConverter.ToString((byte[])alarmInfo.AttributeValue) : alarmInfo.AttributeValue) }");
                        }
                    }
                    else
                    {
                        // A read that does not return DONE is logged, and that alarm is left out
                        // of this refresh.
                        LogHelper.WriteLog(LogType.INFO,
                                        $"No response from the Controller for Alarminfo");
                    }

                }
                catch (Exception)
                {
                    // The exception is not rethrown, so one failing attribute does not stop the
                    // rest of the alarm list.
                    LogHelper.WriteLog(LogType.INFO,
                                     $"Exception occuerd while processing Alarms");
                }
            }
        }

        /// <summary>
        /// This function checks weather the attribute name specified contains any reference to critical alarm.
        /// Returns true if its a critical alarm.
        /// Returns false if its not a critical alarm.
        /// </summary>
        /// <returns></returns>
        private bool IsCriticalAlarm(MLAttribute attribute)
        {
            // For example, "AL03:Text" is critical and "AL12:Text" is not. StartsWith with a plain
            // string is case-sensitive and uses the current culture's comparison.
            if (attribute.AttributeName.StartsWith("AL0"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the control mode image source.
        /// </summary>
        private void SetControlModeImageSource()
        {
            // A missing or blank mode leaves the previous icon and text unchanged.
            if(String.IsNullOrWhiteSpace(controlMode))
            {
                return;
            }
            // Matching ignores case because the raw string is upper-cased first; for example,
            // "Cooling" matches COOLING and shows "Cooling" with the cool icon.
            switch (controlMode.ToUpperInvariant())
            {
                case "STARTUP":
                    {
                        ControlModeImageSource = "icon_startup_64.png";
                        ControlMode = "Start Up";
                        break;
                    }
                case "PRETRIP":
                    {
                        ControlModeImageSource = "icon_pre_trip_inspection_64.png";
                        ControlMode = "Pre Trip";
                        break;
                    }
                // Shutdown and All Off share the machinery-off icon and differ only in their text.
                case "SHUTDOWN":
                    {
                        ControlModeImageSource = "icon_machinery_off_64.png";
                        ControlMode = "Shutdown";
                        break;
                    }
                case "COOLING":
                    {
                        ControlModeImageSource = "icon_cool_64.png";
                        ControlMode = "Cooling";
                        break;
                    }
                case "HEATING":
                    {
                        ControlModeImageSource = "icon_heat_64.png";
                        ControlMode = "Heating";
                        break;
                    }
                case "DEFROST":
                    {
                        ControlModeImageSource = "icon_deforest_64.png";
                        ControlMode = "Defrost";
                        break;
                    }
                // Idle reuses the in-range image, which is why SetData does not add the separate
                // In Range marker while the mode is idle.
                case "IDLE":
                    {
                        ControlModeImageSource = "icon_idle_in_range_64.png";
                        ControlMode = "Idle";
                        break;
                    }
                case "CONFIG OR BATTERY":
                    {
                        ControlModeImageSource = "icon_config_battery_64.png";
                        ControlMode = "Config/Battery";
                        break;
                    }
                case "PROBE CHECK":
                    {
                        ControlModeImageSource = "icon_probe_check_64.png";
                        ControlMode = "Probe Check";
                        break;
                    }
                case "SNAP FREEZE":
                    {
                        ControlModeImageSource = "icon_snap_freeze_64.png";
                        ControlMode = "Snap Freeze";
                        break;
                    }
                case "ALL OFF":
                    {
                        ControlModeImageSource = "icon_machinery_off_64.png";
                        ControlMode = "All Off";
                        break;
                    }
                // LS Fans and Cooling LS Fans share the evaporator-fans icon.
                case "LS FANS":
                    {
                        ControlModeImageSource = "icon_evap_fans_only_64.png";
                        ControlMode = "LS Fans";
                        break;
                    }
                case "COOLING LS FANS":
                    {
                        ControlModeImageSource = "icon_evap_fans_only_64.png";
                        ControlMode = "Cooling LS Fans";
                        break;
                    }
                // An unknown mode string keeps whatever icon and text were set before.
                default:
                    {
                        break;
                    }

            }
        }

        /// <summary>
        /// Event when a list view item selected.
        /// </summary>
        /// <param name="selectedItem"></param>
        private void SelectedAlarm(object selectedItem)
        {
            // Only tap arguments from the Syncfusion list are handled, and any other parameter is
            // ignored.
            if (!(selectedItem is ItemTappedEventArgs model))
            {
                return;
            }
            // Taps on the list footer leave the header as it is.
            if(model.ItemType == ItemType.Footer)
            {
                return;
            }
            // A tap without item data resets the header to plain "Alarms".
            if (model.ItemData == null)
            {
                AlarmHeader = "Alarms";
                return;
            }
            var item = model.ItemData as AlarmModel;
            // The position is 1-based; for example, tapping the third of five alarms gives
            // "Alarms: 3 of 5". An item not found in the list gives index -1 and so "Alarms: 0 of
            // 5".
            var selectedIndex =  AlarmsList.IndexOf(item);
            AlarmHeader = "Alarms: " + (selectedIndex + 1).ToString() + " of " + AlarmsList.Count.ToString();
        }

        /// <summary>
        /// Set the operating mode
        /// </summary>
        private void SetOperatingMode()
        {
            if (_containerInfo == null)
                return;
            // The counter is both the number of modes found so far and the next free slot index,
            // so active modes fill the slots from the first one without gaps.
            int visibilityCounter = 0;
            if (_containerInfo.IsAutomaticColdTreatment)
            {
                // Modes are checked in a fixed order, which sets their slot order; for example,
                // with Economy, Fuelwise and EverFresh enabled, they take slots 1, 2 and 3. A
                // fifth active mode is passed position 4 and is ignored by
                // SetOperatingModeDetails.
                SetOperatingModeDetails(visibilityCounter, ICON_AUTO_COLD_TREATMENT, AUTOMATIC_COLD_TREATMENT_TEXT);
                visibilityCounter++;
            }
            if (_containerInfo.IsAutomaticSetPointChange)
            {
                SetOperatingModeDetails(visibilityCounter, ICON_AUTO_SETPOINT, AUTOMATIC_SET_POINT_CHANGE_TEXT);
                visibilityCounter++;
            }
            if (_containerInfo.IsEconomyModeEnabled)
            {
                SetOperatingModeDetails(visibilityCounter, ICON_ECONOMY, ECONOMY_MODE_TEXT);
                visibilityCounter++;
            }
            if (_containerInfo.IsBulbModeEnabled)
            {
                SetOperatingModeDetails(visibilityCounter, ICON_BULB, BULB_MODE_TEXT);
                visibilityCounter++;
            }
            if (_containerInfo.IsXtendfreshEnabled)
            {
                SetOperatingModeDetails(visibilityCounter, ICON_XTENDFRESH_EAUTOREFRESH, XTENDFRESH_EAUTOFRESH_MODE_TEXT);
                visibilityCounter++;
            }
            if (_containerInfo.IsFuelwiseEnabled)
            {
                SetOperatingModeDetails(visibilityCounter, ICON_FUELWISE, FUELWISE_TEXT);
                visibilityCounter++;
            }
            if (_containerInfo.IsQuestModeEnabled)
            {
                SetOperatingModeDetails(visibilityCounter, ICON_QUEST_STATE, QUEST_STATE_TEXT);
                visibilityCounter++;
            }
            if (_containerInfo.IsDehumidification)
            {
                SetOperatingModeDetails(visibilityCounter, ICON_DEHUMIDIFICATION, DEHUMIDIFICATION_TEXT);
                visibilityCounter++;
            }
            if (_containerInfo.IsEverFresh)
            {
                SetOperatingModeDetails(visibilityCounter, ICON_EVERFRESH, EVERFRESH_TEXT);
                visibilityCounter++;
            }            
            // When no mode is active, Standard fills the first slot, so at least one slot is
            // filled after each call that gets past the null check.
            if (visibilityCounter == 0)
            {
                SetOperatingModeDetails(visibilityCounter, ICON_STANDARD_MODE, STANDARD_MODE_TEXT);
            }
        }

        /// <summary>
        /// Sets operating mode details like icon, text, position, etc.,
        /// </summary>
        /// <param name="position"></param>
        /// <param name="imageSource"></param>
        /// <param name="modeText"></param>
        private void SetOperatingModeDetails(int position, string imageSource, string modeText)
        {
            // Positions 0 to 3 select slots 1 to 4. The flag is set before the image and text, and
            // ResetOperatingMode later clears only the flag.
            switch(position)
            {
                case 0:
                    IsOperatingMode_1_Available = true;
                    OperatingMode_1_ImageSource = imageSource;
                    OperatingMode_1_Text = modeText;
                    break;
                case 1:
                    IsOperatingMode_2_Available = true;
                    OperatingMode_2_ImageSource = imageSource;
                    OperatingMode_2_Text = modeText;
                    break;
                case 2:
                    IsOperatingMode_3_Available = true;
                    OperatingMode_3_ImageSource = imageSource;
                    OperatingMode_3_Text = modeText;
                    break;
                case 3:
                    IsOperatingMode_4_Available = true;
                    OperatingMode_4_ImageSource = imageSource;
                    OperatingMode_4_Text = modeText;
                    break;
                // Positions from 4 upward are dropped without any effect.
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the same bound properties as SetData from StatusPageDemoData instead of the
        /// controller. It ends by starting the timer while the page is visible; each tick then
        /// calls LoadData, which routes back here and refreshes the demo values every five seconds.
        /// </summary>
        private void LoadDemoData()
        {
            var statusPageData = StatusPageDemoData.INSTANCE.GetStatusPageData();
            // Demo readings are copied as given, without the range checks and rounding that
            // SetData applies.
            ReturnTemperature = statusPageData.ReturnTemp;
            SupplyTemperature = statusPageData.SupplyTemp;
            SetPointTemperature = statusPageData.SetPoint;
            controlMode = statusPageData.ControlMode;
            SetControlModeImageSource();
            // Here the In Range marker follows the demo flag alone, while SetData also suppresses
            // it when the mode is idle.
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

            switch (statusPageData.ContainerProbe)
            {
                case 0:
                    {
                        IsSupplyControlProbe = true;
                        IsReturnControlProbe = false;
                        break;
                    }
                case 1:
                    {
                        IsSupplyControlProbe = false;
                        IsReturnControlProbe = true;
                        break;
                    }
                default:
                    {
                        IsSupplyControlProbe = false;
                        IsReturnControlProbe = false;
                        break;

                    }
            }

            // Demo mode uses only slot 1. Standard is put there on the first call and kept on
            // later calls.
            if(!IsOperatingMode_1_Available)
            {
                IsOperatingMode_1_Available = true;
                OperatingMode_1_ImageSource = ICON_STANDARD_MODE;
                OperatingMode_1_Text = STANDARD_MODE_TEXT;
            }
            // The demo Tripwise status text and header are fixed to PASS, and the status image is
            // not set in this path.
            IsTripWiseEnable = statusPageData.IsTripWiseEnable;
            if(IsTripWiseEnable)
            {
                TripwiseImageSource = "icon_tripwise";
                TripwiseStatus_Text = "PASS";
                TripwiseStatusHeader = TripwiseStatus_Text;
            }

            // AlarmsList has a public setter, so it is recreated here if it has been set to null.
            if (AlarmsList == null)
            {
                AlarmsList = new ObservableCollection<AlarmModel>();
            }
            AlarmsList.Clear();
            if(statusPageData.HasAlarms)
            {
                foreach(var alarm in statusPageData.AlarmsList)
                {
                    AlarmsList.Add(alarm);
                }
            }

            // The header follows the same "Alarms: N" or "Alarms " rule as the live path in
            // LoadData.
            AlarmHeader = AlarmsList.Count > 0 ? "Alarms: " + AlarmsList.Count.ToString() : "Alarms ";
            AlarmHeader = AlarmsList.Count > 0 ? "Alarms: " + AlarmsList.Count.ToString() : "Alarms ";

            // This start check does not look at isTimerTurnedOff, so in demo mode only a hidden
            // page or an already running timer keeps this call from starting the timer.
            if(!isPageDisappeared && !_timer.Enabled)
            {
                _timer.Start();
            }
        }

        #endregion
    }
}
