/*
 * Drives a monitor page that shows a controller's sensors on four tabs (analog and discrete inputs
 * and outputs), refreshes the selected tab's values on a timer, writes user overrides back to the
 * unit and, on UWP, appends the selected sensors' values to a text log on a second timer. The
 * constructor wires the commands and starts an asynchronous Initialize that builds the sensor list
 * from the detected system type, creates the timers and does a first read; in demo mode it fills
 * the selected tab from sample data instead. Both timers share _selectedSensorType, the
 * _refreshStarted guard and the _isFromRefreshTimer and _isFromLogTimer flags. Every sensor edit
 * must be bracketed by SensorBeforeEditCommand, which stops both timers, and SensorUpdatedCommand,
 * which restarts them. Only one UpdateMonitorVariables call runs at a time, and an overlapping
 * call returns at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;
using DravoVio.OnlineServices.DemoMode;
using DravoVio.Utilities;
using Xamarin.Forms;
using ApplicationOptions = DravoVio.Common.ApplicationOptions;
using Device = Xamarin.Forms.Device;

namespace DravoVio.BaseViewModelCode
{
    /// <summary>
    /// Base view model for the monitor page. Record, pause, stop, play and pause-refresh commands
    /// exist only on UWP and are null on other platforms. In demo mode the sensor on and sensor
    /// updated commands are also null.
    /// </summary>
    public class MonitorViewModelBase : ViewModelBase
    {
        #region Private

        private readonly IMessageBoxService _messageBoxService;

        private readonly INavigationService _navigationService;

        /// <summary>
        /// Holds the full sensor lists for the detected system type. It stays null until Initialize
        /// has run InitializeMonitorSensorList, and it is never created in demo mode.
        /// </summary>
        private MonitorSensorInfo _monInfo;

        /// <summary>
        /// Each of the four collections is bound to one tab. Outside demo mode they are created
        /// empty in the constructor and filled once by Initialize. In demo mode they are replaced
        /// only when their tab is shown.
        /// </summary>
        private ObservableCollection<MonitorSensor> _analogInputs;

        private ObservableCollection<MonitorSensor> _discreteInputs;

        private ObservableCollection<MonitorSensor> _analogOutputs;

        private ObservableCollection<MonitorSensor> _discreteOutputs;

        private readonly ICommand _backCommand;

        private readonly ICommand _tabChangedCommand;

        private readonly ICommand _sensorOnCommand;

        private readonly ICommand _sensorUpdatedCommand;

        private readonly ICommand _playCommand;

        private readonly ICommand _pauseRefreshCommand;

        private readonly ICommand _recordLogCommand;

        private readonly ICommand _pauseLogCommand;

        private readonly ICommand _stopLogCommand;

        private readonly ICommand _sensorBeforeEditCommand;

        private readonly ICommand _pageUnloadCommand;

        /// <summary>
        /// True while UpdateMonitorVariables is running. It blocks a second overlapping refresh and
        /// also blocks sensor writes and override validation until the read ends.
        /// </summary>
        private bool _refreshStarted;

        /// <summary>
        /// The tab whose sensors are refreshed by the timers, written to the log and returned by
        /// GetSelectedSensors.
        /// </summary>
        private SensorType _selectedSensorType;

        private bool _enablePage;

        /// <summary>
        /// Created only on UWP, so on other platforms every start and stop of the log timer is
        /// skipped by the null-conditional calls.
        /// </summary>
        private TimerWrapper _monitorLogTextBoxUpdateTimer;

        private TimerWrapper _monitorTextBoxUpdateTimer;

        /// <summary>
        /// Together with _logTimerStarted this gives the logging state: started and not paused
        /// means logging, started and paused means paused, neither means idle.
        /// </summary>
        private bool _logTimerPaused;

        private bool _logTimerStarted;

        private const string _logFolderPath = @"C:\DataLine\LogFile\";
        /// <summary>
        /// Backs RecordButtonEnabled.
        /// </summary>
        private bool _logButtonEnabled;

        private bool _pauseButtonEnabled;

        private bool _stopButtonEnabled;

        private bool _logFileNameEnabled;

        private bool _refreshCountDownEnabled;

        /// <summary>
        /// Backs LogCountDownEbabled.
        /// </summary>
        private bool _logCountDownEbabled;

        private bool _playButtonEnabled;

        /// <summary>
        /// Set during a log tick so that the tick's own LogCounter assignments move the countdown
        /// without replacing the user's interval in _logIntervel.
        /// </summary>
        private bool _isFromLogTimer;

        /// <summary>
        /// Set during a refresh tick for the same purpose as _isFromLogTimer, and also read by
        /// UpdateMonitorVariables, which skips the busy indicator for timer-driven reads.
        /// </summary>
        private bool _isFromRefreshTimer;

        /// <summary>
        /// The last column header row written to the log. UpdateLog compares it with the current
        /// one to detect a change of selected sensors.
        /// </summary>
        private string _previousHeaderLine;

        private int _refreshCounter;

        /// <summary>
        /// Counted in timer ticks, not in seconds. The refresh tick counts RefreshCounter down from
        /// this value and reads the unit when it reaches zero.
        /// </summary>
        private int _refreshIntervel = 8;

        private int _logCounter;

        private int _logIntervel = 8;

        private string _logFileName;

        private bool _pauseRefreshButtonEnabled;

        /// <summary>
        /// True while OnSensorOnCommand awaits a write, so a second toggle cannot start another
        /// write at the same time.
        /// </summary>
        private bool _writeStarted;

        #endregion

        /// <summary>
        /// Initialize is async void and is not awaited, so the instance is returned before the
        /// sensor list, timers and first read exist.
        /// </summary>
        public MonitorViewModelBase(IMessageBoxService messageBoxService, INavigationService navigationService)
        {
            LogHelper.WriteLog(LogType.Debug, "Loading of MonitorViewModelBase Constructor:Start");
            _navigationService = navigationService;
            _messageBoxService = messageBoxService;
            _tabChangedCommand = new DelegateCommand(OnTabChangedCommand);
            _backCommand = new DelegateCommand(OnBackCommand);

            if (Device.RuntimePlatform == Device.UWP)
            {
                _recordLogCommand = new DelegateCommand(OnRecordLogCommand);
                _pauseLogCommand = new DelegateCommand(OnPauseLogCommand);
                _stopLogCommand = new DelegateCommand(OnStopLogCommand);
                _playCommand = new DelegateCommand(OnPlayButtonClick);
                _pauseRefreshCommand = new DelegateCommand(OnRefreshPauseButtonClick);
                // Refresh starts unpaused, so only the pause button is available at first.
                PlayButtonEnabled = false;
                PauseRefreshButtonEnabled = true;
            }
            _sensorBeforeEditCommand = new DelegateCommand(OnSensorBeforeEditCommand);
            _pageUnloadCommand = new DelegateCommand(OnPageUnloadCommand);
            // Setting these counters here, with both timer flags false, also writes the default
            // value of 8 back into the two interval fields.
            RefreshCounterEnabled = false;
            LogFileNameEnabled = true;
            LogCounter = _logIntervel;
            RefreshCounter = _refreshIntervel;


            // Demo mode never creates the timers or _monInfo. StartTimers returns early there, and
            // refreshes never run.
            if (ApplicationOptions.IsDemoMode)
            {
                InitializeDemoMode();
            }
            else
            {
                _analogInputs = new ObservableCollection<MonitorSensor>();
                _discreteInputs = new ObservableCollection<MonitorSensor>();
                _analogOutputs = new ObservableCollection<MonitorSensor>();
                _discreteOutputs = new ObservableCollection<MonitorSensor>();

                _sensorOnCommand = new DelegateCommand(OnSensorOnCommand);
                _sensorUpdatedCommand = new DelegateCommand(OnSensorUpdatedCommand);
                _sensorBeforeEditCommand = new DelegateCommand(OnSensorBeforeEditCommand);
                Initialize();
            }

            LogHelper.WriteLog(LogType.Debug, "Loading of MonitorViewModelBase Constructor:End");

        }

        #region Interface properties

        public ObservableCollection<MonitorSensor> AnalogInputs
        {
            get
            {
                return _analogInputs;
            }
            set
            {
                _analogInputs = value;
                NotifyPropertyChanged("AnalogInputs");
            }
        }

        public ObservableCollection<MonitorSensor> DiscretesInputs
        {
            get
            {
                return _discreteInputs;
            }
            set
            {
                _discreteInputs = value;
                NotifyPropertyChanged("DiscretesInputs");
            }
        }

        public ObservableCollection<MonitorSensor> AnalogOutputs
        {
            get
            {
                return _analogOutputs;
            }
            set
            {
                _analogOutputs = value;
                NotifyPropertyChanged("AnalogOutputs");
            }
        }

        public ObservableCollection<MonitorSensor> DiscretesOutputs
        {
            get
            {
                return _discreteOutputs;
            }
            set
            {
                _discreteOutputs = value;
                NotifyPropertyChanged("DiscretesOutputs");
            }
        }

        public bool EnablePage
        {
            get
            {
                return _enablePage;
            }
            set
            {
                _enablePage = value;
                NotifyPropertyChanged("EnablePage");
            }
        }

        /// <summary>
        /// A value set from the UI becomes the new refresh interval, but a value set by the refresh
        /// tick does not. Example: the user enters 10; successive ticks show 9, 8 and so on down to
        /// 0. The tick that finds 0 reads the unit and sets the counter back to 10.
        /// </summary>
        public int RefreshCounter
        {
            get
            {
                return _refreshCounter;
            }
            set
            {
                _refreshCounter = value;
                if (!_isFromRefreshTimer)
                {
                    _refreshIntervel = value;
                }

                NotifyPropertyChanged("RefreshCounter");
            }
        }

        /// <summary>
        /// Follows the same rule as RefreshCounter. The log tick counts the value down and restores
        /// it from _logIntervel, while a value typed by the user replaces the interval.
        /// </summary>
        public int LogCounter
        {
            get
            {
                return _logCounter;
            }
            set
            {
                _logCounter = value;
                if (!_isFromLogTimer)
                {
                    _logIntervel = value;
                }
                NotifyPropertyChanged("LogCounter");
            }
        }

        /// <summary>
        /// Each assignment recomputes the logging button states, so clearing the name also disables
        /// Record.
        /// </summary>
        public string LogFileName
        {
            get
            {
                return _logFileName;
            }
            set
            {
                _logFileName = value;
                EnableLoggingOptions();
                NotifyPropertyChanged("LogFileName");
            }
        }

        public bool RecordButtonEnabled
        {
            get
            {
                return _logButtonEnabled;
            }
            set
            {
                _logButtonEnabled = value;
                NotifyPropertyChanged("RecordButtonEnabled");
            }
        }

        public bool PauseButtonEnabled
        {
            get
            {
                return _pauseButtonEnabled;
            }
            set
            {
                _pauseButtonEnabled = value;
                NotifyPropertyChanged("PauseButtonEnabled");
            }
        }

        public bool StopButtonEnabled
        {
            get
            {
                return _stopButtonEnabled;
            }
            set
            {
                _stopButtonEnabled = value;
                NotifyPropertyChanged("StopButtonEnabled");
            }
        }

        public bool LogFileNameEnabled
        {
            get
            {
                return _logFileNameEnabled;
            }
            set
            {
                _logFileNameEnabled = value;
                NotifyPropertyChanged("LogFileNameEnabled");
            }
        }

        /// <summary>
        /// True while the refresh is paused, which makes the counter editable. StartRefreshTimer on
        /// UWP returns early while it is true, so nothing restarts refreshing until Play clears it.
        /// </summary>
        public bool RefreshCounterEnabled
        {
            get
            {
                return _refreshCountDownEnabled;
            }
            set
            {
                _refreshCountDownEnabled = value;
                NotifyPropertyChanged("RefreshCounterEnabled");
            }
        }

        public bool LogCountDownEbabled
        {
            get
            {
                return _logCountDownEbabled;
            }
            set
            {
                _logCountDownEbabled = value;
                NotifyPropertyChanged("LogCountDownEbabled");
            }
        }

        public bool PlayButtonEnabled
        {
            get
            {
                return _playButtonEnabled;
            }
            set
            {
                _playButtonEnabled = value;
                NotifyPropertyChanged("PlayButtonEnabled");
            }
        }

        public bool PauseRefreshButtonEnabled
        {
            get
            {
                return _pauseRefreshButtonEnabled;
            }
            set
            {
                _pauseRefreshButtonEnabled = value;
                NotifyPropertyChanged("PauseRefreshButtonEnabled");
            }
        }

        /// <summary>
        /// This setter raises no change notification. OnTabChangedCommand writes the backing field
        /// directly.
        /// </summary>
        public SensorType SelectedSensorType
        {
            get
            {
                return _selectedSensorType;
            }

            set
            {
                _selectedSensorType = value;
            }
        }

        public ICommand BackCommand
        {
            get
            {
                return _backCommand;
            }
        }

        public ICommand TabChangedCommand
        {
            get
            {
                return _tabChangedCommand;
            }
        }

        public ICommand SensorOnCommand
        {
            get
            {
                return _sensorOnCommand;
            }
        }

        public ICommand SensorUpdatedCommand
        {
            get
            {
                return _sensorUpdatedCommand;
            }
        }

        public ICommand PauseRefreshCommand
        {
            get
            {
                return _pauseRefreshCommand;
            }
        }

        public ICommand PlayCommand
        {
            get
            {
                return _playCommand;
            }
        }

        public ICommand RecordLogCommand
        {
            get
            {
                return _recordLogCommand;
            }
        }

        public ICommand PauseLogCommand
        {
            get
            {
                return _pauseLogCommand;
            }
        }

        public ICommand StopLogCommand
        {
            get
            {
                return _stopLogCommand;
            }
        }

        public ICommand SensorBeforeEditCommand
        {
            get
            {
                return _sensorBeforeEditCommand;
            }
        }

        public ICommand PageUnloadCommand
        {
            get
            {
                return _pageUnloadCommand;
            }
        }
        #endregion

        #region #public methods

        /// <summary>
        /// A tab argument that is not a boxed int is ignored. In demo mode, the tab change fills
        /// the tab's collection from sample data instead of reading the unit.
        /// </summary>
        public async void OnTabChangedCommand(object tabIndex)
        {
            int index = 0;
            try
            {
                index = (int)tabIndex;
            }
            catch
            {
                return;
            }
            // The ticks and the log read _selectedSensorType, so this moves both refreshing and
            // logging to the new tab.
            _selectedSensorType = GetSensorTypeByTabIndex(index);
            if (!ApplicationOptions.IsDemoMode)
            {
                await UpdateMonitorVariables(_selectedSensorType);
            }
            else
            {
                InitializeDemoMode();
            }

        }

        /// <summary>
        /// Toggles a discrete sensor. The call is ignored while a refresh or another write is in
        /// progress.
        /// </summary>
        public async void OnSensorOnCommand(object context)
        {
            ShowBusyIndicator = true;
            if (!_refreshStarted && !_writeStarted && context is MonitorSensor)
            {
                MonitorSensor sensor = (MonitorSensor)context;
                _writeStarted = true;
                if (!await sensor.Write())
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.RefrigerationUnitIsNotAcceptingOverridesAtThisTime, IconType.Exclamationsign);
                    // The write failed, so the displayed state is flipped back: text reading "on"
                    // in any case becomes OFF, and anything else becomes ON.
                    if (sensor.DisplayText.ToLower() == "on")
                    {
                        sensor.DisplayText = "OFF";
                    }
                    else
                    {
                        sensor.DisplayText = "ON";
                    }
                }
            }

            _writeStarted = false;
            ShowBusyIndicator = false;
        }

        /// <summary>
        /// Handles the end of an edit that SensorBeforeEditCommand began by stopping both timers.
        /// Every path restarts the refresh timer and, if logging was started, the log timer.
        /// </summary>
        public async void OnSensorUpdatedCommand(object context)
        {
            ShowBusyIndicator = true;
            if (!_refreshStarted && context is MonitorSensor)
            {
                MonitorSensor sensor = (MonitorSensor)context;
                // An unchanged value needs no write, so the method only resumes the timers.
                if (sensor.DisplayText == sensor.InitialDisplayText)
                {
                    if (_logTimerStarted)
                    {
                        StartLogTimer();
                    }
                    StartRefreshTimer();
                    ShowBusyIndicator = false;
                    return;
                }

                // A null or "XXXX" value is treated as no reading. The message depends on whether
                // the sensor's attribute source is CA, which is checked against CACTRLConnState,
                // or anything else, which is checked against ConnState.
                if (sensor.DisplayText == null || sensor.DisplayText == "XXXX")
                {
                    if (sensor.MonitorAttribute.AttributeSrc == AttrSRC.CA)
                    {
                        if (CommonData.CACTRLConnState != ConnectionState.Connected)
                        {
                            await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.MO_CannotOverrideCAIsNotConnectedMessage, IconType.Error, MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        if (CommonData.ConnState != ConnectionState.Connected)
                        {
                            await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.MO_CanNotOverrideWhenCTRLNotConnected, IconType.Error, MessageBoxButtons.OK);
                        }
                    }
                    if (_logTimerStarted)
                    {
                        StartLogTimer();
                    }
                    StartRefreshTimer();
                    ShowBusyIndicator = false;
                    return;
                }

                float displayTextValue;
                float minValue = sensor.MinValue;
                float maxValue = sensor.MaxValue;
                // Limits are stored in the sensor's own units. When the app shows Fahrenheit and
                // the sensor is Celsius, the limits are converted so they match the typed value.
                // Example: 0 to 100 C becomes 32 to 212 F.
                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit && sensor.UnitsType == UnitType.Celsius)
                {
                    minValue = (float)DataConversion.ConvertCtoF(sensor.MinValue);
                    maxValue = (float)DataConversion.ConvertCtoF(sensor.MaxValue);
                }

                if (float.TryParse(sensor.DisplayText, out displayTextValue))
                {
                    // Both bounds are inclusive. With limits of 32 and 212, typing 250 shows the
                    // range message built as "{2} (32.00 {3} 212.00) {4}" from the resource
                    // strings. The text is left as typed.
                    if (displayTextValue <= maxValue && displayTextValue >= minValue)
                    {
                        if (!await sensor.Write())
                        {
                            // After a rejected write, a forced read replaces the typed text with
                            // the unit's current value.
                            await sensor.Read(true);
                            await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.RefrigerationUnitIsNotAcceptingOverridesAtThisTime, IconType.Exclamationsign, MessageBoxButtons.OK);
                        }
                        else
                        {
                            // A successful write asks the next read to take this sensor's value
                            // from the unit.
                            sensor.ForceInNextRead = true;
                        }
                    }
                    else
                    {
                        await _messageBoxService.Show(MessageResource.MessageBoxTitle, string.Format("{2} ({0:0.00} {3} {1:0.00}) {4}", minValue, maxValue, MessageResource.MO_PleaseEnterValidValueMessage, MessageResource.MO_To,MessageResource.MO_ToOverrideTheVariableMessage), IconType.Exclamationsign, MessageBoxButtons.OK);
                    }
                }
                else
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.MO_NumericValueMessage, IconType.Exclamationsign, MessageBoxButtons.OK);
                    sensor.DisplayText = sensor.InitialDisplayText;
                }
            }

            if (_logTimerStarted)
            {
                StartLogTimer();
            }
            StartRefreshTimer();
            ShowBusyIndicator = false;
        }

        /// <summary>
        /// Tab order differs from the order of the collections: index 2 is discrete outputs and 3
        /// is analog outputs. Any index outside 0 to 3 falls back to analog inputs.
        /// </summary>
        public SensorType GetSensorTypeByTabIndex(int tabIndex)
        {
            SensorType sensorType = SensorType.AnalogInput;
            switch (tabIndex)
            {
                case 0:
                    sensorType = SensorType.AnalogInput;
                    break;
                case 1:
                    sensorType = SensorType.DiscreteInput;
                    break;
                case 2:
                    sensorType = SensorType.DiscreteOutput;
                    break;
                case 3:
                    sensorType = SensorType.AnalogOutput;
                    break;
            }
            return sensorType;
        }

        #endregion
        #region private methods

        private void OnBackCommand(object context)
        {
            _navigationService.GoBack();
        }

        /// <summary>
        /// Each populate method appends to its collection, sorted first by attribute source and
        /// then by acronym. None of them clears the collection first, so each must run once per
        /// collection.
        /// </summary>
        private void PopulateAnalogInputsObservableCollection()
        {
            foreach (MonitorSensor item in _monInfo.AnalogInputs.OrderBy(x => x.MonitorAttribute.AttributeSrc).ThenBy(x => x.Acronym).ToList<MonitorSensor>())
            {
                _analogInputs.Add(item);
            }
        }

        private void PopulateDescreteInputsObservableCollection()
        {
            foreach (MonitorSensor item in _monInfo.DescreteInputs.OrderBy(x => x.MonitorAttribute.AttributeSrc).ThenBy(x => x.Acronym))
            {
                _discreteInputs.Add(item);
            }
        }

        private void PopulateAnalogOutputsObservableCollection()
        {
            foreach (MonitorSensor item in _monInfo.AnalogOutputs.OrderBy(x => x.MonitorAttribute.AttributeSrc).ThenBy(x => x.Acronym).ToList<MonitorSensor>())
            {
                _analogOutputs.Add(item);
            }
        }

        private void PopulateDescreteOutputsObservableCollection()
        {
            foreach (MonitorSensor item in _monInfo.DescreteOutputs.OrderBy(x => x.MonitorAttribute.AttributeSrc).ThenBy(x => x.Acronym).ToList<MonitorSensor>())
            {
                _discreteOutputs.Add(item);
            }
        }
        private async void Initialize()
        {
            ShowBusyIndicator = true;

            // A tablet with no connection gets a fixed system type and software revisions, so the
            // sensor list can still be built without reading the controller; one connected to a
            // controller reads its type first.
            if (Device.Idiom == TargetIdiom.Tablet && CommonData.ConnState != ConnectionState.Connected && !ApplicationOptions.IsConnectedToController)
            {
                CommonData.SysType = SystemType.BridgeSentinelWireless;
                CommonData.DatacorderSoftwareRev = 5199;
                CommonData.CAControllerSoftwareRev = 3115;
            }
            else
            {
                await MLControllerInfo.RefreshSystemType();
            }

            _monInfo = new MonitorSensorInfo();
            _monInfo.InitializeMonitorSensorList(CommonData.SysType);
            PopulateAnalogInputsObservableCollection();
            PopulateDescreteInputsObservableCollection();
            PopulateAnalogOutputsObservableCollection();
            PopulateDescreteOutputsObservableCollection();

            // On UWP both timers tick every 1000 ms and drive the visible countdowns. Other
            // platforms get only a refresh timer at 5000 ms that reads on every tick.
            if (Device.RuntimePlatform == Device.UWP)
            {
                _monitorLogTextBoxUpdateTimer = new TimerWrapper(1000, monitorLogTextBoxUpdateTimer_Tick);
                _monitorTextBoxUpdateTimer = new TimerWrapper(1000, RefreshTimer_Tick);
            }
            else
            {
                _monitorTextBoxUpdateTimer = new TimerWrapper(5000, RefreshTimer_Tick);
            }
            // The first read always targets analog inputs, matching tab index 0.
            await UpdateMonitorVariables(SensorType.AnalogInput);
            StartRefreshTimer();
            ShowBusyIndicator = false;
        }

        /// <summary>
        /// Builds the log name as LogFileName plus ".log" with an empty prefix. Example: "run1"
        /// gives "run1.log", which is passed to IFileOperations unchanged.
        /// </summary>
        private string GetLogFilePath()
        {
            return string.Format("{0}{1}.log", "", LogFileName);
        }

        /// <summary>
        /// Stops both timers without changing the logging or pause flags, so StartTimers can resume
        /// the same state later.
        /// </summary>
        public void StopTimers()
        {
            _monitorLogTextBoxUpdateTimer?.Stop();
            _monitorTextBoxUpdateTimer?.Stop();
        }

        public void StartTimers()
        {
            if (ApplicationOptions.IsDemoMode)
                return;
            StartRefreshTimer();
            // Logging resumes only on UWP and only if a recording was started and not paused.
            if ((Device.RuntimePlatform == Device.UWP) && (!_logTimerPaused && _logTimerStarted))
            {
                StartLogTimer();
            }
        }

        /// <summary>
        /// Writes one sample of the selected tab's monitored sensors to the log file. The first
        /// line of any existing file is read only to decide whether the file is empty. An empty or
        /// missing file gets the four-line preamble: platform, logging version, generation time and
        /// a blank line.
        /// </summary>
        private async void UpdateLog()
        {
            bool isFistLine = true;
            string filePath = GetLogFilePath();
            IFileOperations fileOperations = DependencyService.Get<IFileOperations>();
            Stream readStream = await fileOperations.GetReadStream(filePath);
            if (readStream != null)
            {
                StreamReader reader = new StreamReader(readStream);
                string line = await reader.ReadLineAsync();
                // The read stream is disposed here before the write stream is opened on the same
                // path.
                readStream.Flush();
                readStream.Dispose();
                isFistLine = String.IsNullOrEmpty(line);
            }

            Stream writeStream = await fileOperations.GetWriteStream(filePath);

            StreamWriter writer = new StreamWriter(writeStream);
            if (isFistLine)
            {
                string[] logFileHeadder = new string[4];
                logFileHeadder[0] = string.Format("{0}Platform :{0} {0}Polarfleet Systems {1}{0}", "\"",
                    CommonData.SysType);
                await writer.WriteLineAsync(logFileHeadder[0]);
                logFileHeadder[1] = string.Format("{0}Logged By :{0} {0}DataLine Version {1}.{2}.{3}{0}", "\"",
                    CommonData.DisplayVersion.Version,
                    CommonData.DisplayVersion.Revision,
                    CommonData.DisplayVersion.Build);
                await writer.WriteLineAsync(logFileHeadder[1]);

                logFileHeadder[2] = string.Format("{0}Date and Time of File Generation :{0} {0}{1}{0}", "\"",
                    DateTime.Now.ToString("MMM dd, yyyy HH:mm:ss"));
                await writer.WriteLineAsync(logFileHeadder[2]);

                logFileHeadder[3] = string.Empty;
                await writer.WriteLineAsync(logFileHeadder[3]);
            }

            // The first column holds the timestamp, and its header cell is the literal format
            // label rather than a time.
            string sensorHeadder = string.Format("{0}{1}{0}", "\"", "MMM DD, YYYY HH:MM:SS");
            string sensorLine = string.Format("{0}{1}{0}", "\"", DateTime.Now.ToString("MMM dd, yyyy HH:mm:ss"));

            foreach (MonitorSensor item in GetSelectedSensors())
            {
                sensorHeadder = sensorHeadder + "     \"" + item.Acronym + "\"  \"\"";
                string displayText = string.Empty;
                if (item.MonitorAttribute.AttributeValue != null)
                {
                    displayText = string.IsNullOrEmpty(item.DisplayText) ? string.Empty : item.DisplayText;
                }
                // Each value is right-aligned to the acronym's width plus 2 so that it sits under
                // its quoted header cell. Example: acronym "RAT" and value "12.5" give " 12.5". A
                // sensor whose attribute value is null logs blank padding.
                sensorLine = sensorLine + "     " + displayText.PadLeft(item.Acronym.Length + 2) + "  \"\"";
            }

            // On the first sample the current header is stored as the previous one, so the
            // comparison below matches it and only isFistLine decides whether a header is written.
            if (string.IsNullOrEmpty(_previousHeaderLine))
            {
                _previousHeaderLine = sensorHeadder;
            }

            // A new column header is written at the start of a file and whenever the set of
            // selected sensors changes. Two blank lines come before it in the second case, so each
            // block of columns stands apart.
            if (isFistLine || _previousHeaderLine != sensorHeadder)
            {
                if (!isFistLine)
                {
                    await writer.WriteLineAsync(string.Empty);
                    await writer.WriteLineAsync(string.Empty);
                }
                await writer.WriteLineAsync(sensorHeadder);
                _previousHeaderLine = sensorHeadder;
            }

            // WriteLineAsync of Environment.NewLine writes the newline twice, which leaves a blank
            // line before each data row.
            await writer.WriteLineAsync(Environment.NewLine);
            await writer.WriteLineAsync(sensorLine);
            await writer.FlushAsync();
            writer.Dispose();
        }

        /// <summary>
        /// Returns only the sensors marked SelectedForMonitor on the current tab, as a new list.
        /// The count may be zero.
        /// </summary>
        private List<MonitorSensor> GetSelectedSensors()
        {
            List<MonitorSensor> selectedSensors = new List<MonitorSensor>();
            switch (_selectedSensorType)
            {
                case SensorType.AnalogInput:
                    selectedSensors = AnalogInputs.ToList().FindAll(x => x.SelectedForMonitor);
                    break;
                case SensorType.DiscreteInput:
                    selectedSensors = DiscretesInputs.ToList().FindAll(x => x.SelectedForMonitor);
                    break;
                case SensorType.AnalogOutput:
                    selectedSensors = AnalogOutputs.ToList().FindAll(x => x.SelectedForMonitor);
                    break;
                case SensorType.DiscreteOutput:
                    selectedSensors = DiscretesOutputs.ToList().FindAll(x => x.SelectedForMonitor);
                    break;
                default:
                    selectedSensors = AnalogInputs.ToList().FindAll(x => x.SelectedForMonitor);
                    break;
            }
            return selectedSensors;
        }

        /// <summary>
        /// Reads either the monitored values of one sensor type or, when readMonitorVariables is
        /// false, only the system type. It then sets the status message from the resulting
        /// connection state. The refresh timer is restarted only when the connection is not
        /// Disconnected or Unknown. The result is false on every path, including an overlapping
        /// call that returns early.
        /// </summary>
        public async Task<bool> UpdateMonitorVariables(SensorType sensorType, bool readMonitorVariables = true, bool checkPortConnected = false, bool displayNotConnectedMessage = false)
        {
            StopRefreshTimer();
            // An overlapping call returns here after stopping the timer. The call still running
            // restarts the timer when it finishes.
            if (_refreshStarted)
            {
                return false;
            }
            _refreshStarted = true;
            if (!_isFromRefreshTimer)
            {
                ShowBusyIndicator = true;
            }
            EnablePage = false;
            if (readMonitorVariables)
            {
                CommonData.CommunicationMessage = MessageResource.Status_RetrievingData;
                await _monInfo.ReadMonitorInfo(sensorType);
            }
            else
            {
                CommonData.CommunicationMessage = MessageResource.Status_TestingDevices;
                await MLControllerInfo.RefreshSystemType();
            }

            if (CommonData.ConnState == ConnectionState.Disconnected || CommonData.ConnState == ConnectionState.Unknown)
            {
                if (displayNotConnectedMessage)
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Status_UnableToConnected, IconType.Information);
                }
                CommonData.CommunicationMessage = MessageResource.Status_UnableToConnected;
            }
            else
            {
                StartRefreshTimer();
                CommonData.CommunicationMessage = MessageResource.Status_SuccessfullyConnected;
                // The system-type-changed status is set only for a Bluetooth connection. The CA
                // warning shows only when the system type is unchanged and the caller asked for
                // messages.
                if (CommonData.IsSystemTypeModified)
                {
                    if (ApplicationOptions.SelectedConnType == ConnectionType.Bluetooth)
                    {
                        CommonData.CommunicationMessage = MessageResource.Status_SystemTypeHasChanged;
                    }
                }
                else
                {
                    if (CommonData.CACTRLConnState != ConnectionState.Connected && displayNotConnectedMessage)
                    {
                        await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.MO_UnableToConnectCAControllerMessage, IconType.Error, MessageBoxButtons.OK);
                    }
                }
            }
            _refreshStarted = false;
            EnablePage = true;
            ShowBusyIndicator = false;
            return false;
        }

        /// <summary>
        /// Stops the timer on entry so that a slow read cannot overlap the next tick.
        /// </summary>
        private async void RefreshTimer_Tick()
        {
            StopRefreshTimer();
            _isFromRefreshTimer = true;
            if (Device.RuntimePlatform == Device.UWP)
            {
                // On UWP each tick counts RefreshCounter down by one. Only the tick that finds 0
                // pauses logging, reads the unit, resumes logging if it is active and resets the
                // counter to the interval.
                if (RefreshCounter == 0)
                {
                    StopLogTimer();
                    await UpdateMonitorVariables(_selectedSensorType);
                    if (!_logTimerPaused && _logTimerStarted)
                    {
                        StartLogTimer();
                    }
                    StartRefreshTimer();
                    RefreshCounter = _refreshIntervel;
                }
                else
                {
                    RefreshCounter--;
                }
            }
            else
            {
                StopLogTimer();
                await UpdateMonitorVariables(_selectedSensorType);
                if (!_logTimerPaused && _logTimerStarted)
                {
                    StartLogTimer();
                }
                StartRefreshTimer();
                RefreshCounter = _refreshIntervel;
            }
            if (Device.RuntimePlatform != Device.UWP)
            {
                // Keeps _isFromRefreshTimer set for 100 ms after the read, so counter assignments
                // and UpdateMonitorVariables calls in that window are still treated as coming from
                // the timer.
                await Task.Delay(100);
            }
            _isFromRefreshTimer = false;
        }

        /// <summary>
        /// Counts LogCounter down once per tick. At 0 it stops both timers, refreshes only the
        /// system type and writes one log sample. UpdateLog is not awaited, so the timers restart
        /// while the write may still be running.
        /// </summary>
        private async void monitorLogTextBoxUpdateTimer_Tick()
        {
            _isFromLogTimer = true;
            if (LogCounter == 0)
            {
                StopLogTimer();
                StopRefreshTimer();
                await UpdateMonitorVariables(_selectedSensorType, false);
                UpdateLog();
                StartRefreshTimer();
                StartLogTimer();
                LogCounter = _logIntervel;
            }
            else
            {
                LogCounter--;
            }
            _isFromLogTimer = false;

        }

        /// <summary>
        /// On UWP a paused refresh (RefreshCounterEnabled) blocks any start. Otherwise the timer is
        /// started at once, and the connection check below does not stop it. On other platforms the
        /// timer starts only while the page is visible and connected, and only if it is not already
        /// running.
        /// </summary>
        private void StartRefreshTimer()
        {
            if (Device.RuntimePlatform == Device.UWP)
            {
                if (RefreshCounterEnabled)
                    return;
                _monitorTextBoxUpdateTimer?.Start();
            }

            if (!IsPageDisappeared && CommonData.ConnState == ConnectionState.Connected)
            {
                if (!_monitorTextBoxUpdateTimer.Enabled)
                {
                    _monitorTextBoxUpdateTimer?.Start();
                }
            }
        }

        private void StartLogTimer()
        {
            _monitorLogTextBoxUpdateTimer?.Start();
        }

        private void StopRefreshTimer()
        {
            _monitorTextBoxUpdateTimer?.Stop();
        }

        private void StopLogTimer()
        {
            _monitorLogTextBoxUpdateTimer?.Stop();
        }

        /// <summary>
        /// Starts or resumes logging. At least one sensor on the current tab must be selected for
        /// monitoring.
        /// </summary>
        private async void OnRecordLogCommand(object context)
        {
            if (GetSelectedSensors().Count == 0)
            {
                await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.MO_NoVariablesWereSelectedMessage, IconType.Exclamationsign);
                return;
            }
            IFileOperations fileOperations = DependencyService.Get<IFileOperations>();
            // check whether another file having the name exists in local directory.
            // if so display a message asking whether to over write the same
            string filePath = GetLogFilePath();
            // The overwrite prompt appears only when a new recording starts. Resuming after Pause
            // keeps _logTimerStarted true and continues the same file without asking.
            if (fileOperations.FileExits(filePath) && !_logTimerStarted)
            {
                string message = string.Format("{0}.log\n{1}\n{2}", LogFileName, MessageResource.MO_AnotherFileWithSameNameExistsMessage, MessageResource.MO_WouldYouLikeToOverwriteMessage);
                int result = await _messageBoxService.Show(MessageResource.MessageBoxTitle, message, IconType.Questionmark, MessageBoxButtons.YesNo);
                // A result of 0 is taken as consent, so the old file is deleted before logging
                // starts. Any other result cancels the start.
                if (result == 0)
                {
                    fileOperations.DeleteFile(filePath);
                }
                else
                {
                    return;
                }
            }
            StartLogTimer();
            _logTimerPaused = false;
            _logTimerStarted = true;
            RecordButtonEnabled = false;
            PauseButtonEnabled = true;
            StopButtonEnabled = true;
            LogFileNameEnabled = false;
            LogCountDownEbabled = false;
        }

        /// <summary>
        /// Stops the log timer but keeps _logTimerStarted true, so Record resumes the same file and
        /// StartTimers leaves logging stopped.
        /// </summary>
        private void OnPauseLogCommand(object context)
        {
            StopLogTimer();
            _logTimerPaused = true;
            RecordButtonEnabled = true;
            PauseButtonEnabled = false;
            StopButtonEnabled = true;
            LogCountDownEbabled = true;
        }

        /// <summary>
        /// Clearing LogFileName runs EnableLoggingOptions through the setter. The button states
        /// that follow then set the final idle layout. LogCounter is assigned while _isFromLogTimer
        /// is false, so the interval is written back unchanged.
        /// </summary>
        private void OnStopLogCommand(object context)
        {
            StopLogTimer();
            _logTimerPaused = false;
            _logTimerStarted = false;
            LogCounter = _logIntervel;
            LogFileName = string.Empty;
            RecordButtonEnabled = false;
            PauseButtonEnabled = false;
            StopButtonEnabled = false;
            LogFileNameEnabled = true;
            LogCountDownEbabled = true;
            LogCounter = _logIntervel;
        }

        /// <summary>
        /// Pausing sets RefreshCounterEnabled, which StartRefreshTimer checks on UWP. Later calls
        /// from edits or reads therefore cannot restart refreshing until Play is pressed.
        /// </summary>
        private void OnRefreshPauseButtonClick(object context)
        {
            RefreshCounterEnabled = true;
            if (Device.RuntimePlatform == Device.UWP)
            {
                PlayButtonEnabled = true;
                PauseRefreshButtonEnabled = false;
            }
            StopRefreshTimer();
        }

        private void OnPlayButtonClick(object context)
        {
            RefreshCounterEnabled = false;
            if (Device.RuntimePlatform == Device.UWP)
            {
                PauseRefreshButtonEnabled = true;
                PlayButtonEnabled = false;
            }
            StartRefreshTimer();
        }

        /// <summary>
        /// Record is offered only when a file name is present. Pause and Stop stay off until a
        /// recording starts, and the log countdown is editable in both branches.
        /// </summary>
        private void EnableLoggingOptions()
        {
            if (!String.IsNullOrEmpty(LogFileName))
            {
                LogCountDownEbabled = true;
                RecordButtonEnabled = true;
                PauseButtonEnabled = false;
                StopButtonEnabled = false;
            }

            else
            {
                LogCountDownEbabled = true;
                RecordButtonEnabled = false;
                PauseButtonEnabled = false;
                StopButtonEnabled = false;
            }
        }

        /// <summary>
        /// Stopping both timers here prevents any tick between the start of an edit and
        /// OnSensorUpdatedCommand, which restarts them.
        /// </summary>
        private void OnSensorBeforeEditCommand(object context)
        {
            StopRefreshTimer();
            StopLogTimer();
        }

        private void OnPageUnloadCommand(object context)
        {
            StopRefreshTimer();
            StopLogTimer();
        }

        #endregion

        #region DemoMode


        /// <summary>
        /// Replaces only the selected tab's collection with a new one built from the demo data and
        /// raises its change notification. The other tabs keep whatever they held before, which is
        /// null for any tab not yet shown in demo mode.
        /// </summary>
        public void InitializeDemoMode()
        {
            ShowBusyIndicator = true;
            if (SelectedSensorType == SensorType.AnalogInput)
            {
                AnalogInputs = new ObservableCollection<MonitorSensor>(MonitorPageDemoData.INSTANCE.GetAnalogInputs());
            }

            else if (SelectedSensorType == SensorType.AnalogOutput)
            {
                AnalogOutputs = new ObservableCollection<MonitorSensor>(MonitorPageDemoData.INSTANCE.GetAnalogOutputs());
            }

            else if (SelectedSensorType == SensorType.DiscreteInput)
            {
                DiscretesInputs = new ObservableCollection<MonitorSensor>(MonitorPageDemoData.INSTANCE.GetDiscreteInputs());
            }

            else if (SelectedSensorType == SensorType.DiscreteOutput)
            {
                DiscretesOutputs = new ObservableCollection<MonitorSensor>(MonitorPageDemoData.INSTANCE.GetDiscreteOutputs());
            }
            ShowBusyIndicator = false;
        }

        #endregion
    }
}
