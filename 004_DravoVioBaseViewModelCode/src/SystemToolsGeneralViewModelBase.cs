#region Using namespace(s)

using System;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml.Serialization;
using DravoVio.Common.Resources;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;
using DravoVio.Utilities;
using Xamarin.Forms;
using System.Text.RegularExpressions;
using DravoVio.OnlineServices.DemoMode;

#endregion

namespace DravoVio.BaseViewModelCode
{
    /// <summary>
    /// System tools view model.
    /// </summary>
    public class SystemToolsGeneralViewModelBase : ViewModelBase
    {
        IMessageBoxService _messageBoxService;
        public bool DataCoderDateChangedByUser = false;
        bool _contentChanged;
        TimerWrapper _refreshTimer;
        ContainerInfo _containerInfo;
        bool _dcDateChanged;
        bool _dataCorderDateSendButtonEnabled;
        bool _controllerInformationSendButtonEnabled;
        bool _synchronizeWithPcDateButtonEnabled;
        bool _enableRefreshButton;
        string _pcDateTime;
        string _dcDateTime;
        TimeSpan _dataCorderTime;
        bool _startNewTripButtonEnabled;
        bool _iSOTripHeaderButtonEnabled;
        bool _tripCommentEnabled;
        string _lastTripStartDate;
        bool _chmReadOnly;
        bool _chmEnable;
        string _tripCommnet;
        bool _containerIdChanged;
        bool _setPointChanged;
        string _dcDateFormat;
        string _setpointDegreeUnit;
        bool _setFocusToTripComment;
        bool _enableAllControls;
        bool _isProcessRunning;
        SystemType _previousSystemType;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemToolsGeneralViewModelBase"/> class.
        /// </summary>
        /// <param name="messageBoxService">Message box service.</param>
        public SystemToolsGeneralViewModelBase(IMessageBoxService messageBoxService)
        {
            _messageBoxService = messageBoxService;
            _containerInfo = new ContainerInfo();
            _containerInfo.DCDateTime = DateTime.Now;
            // The timer is created with a 60000 ms interval and calls DoDataRefresh on each tick.
            // It is stopped by DisableRefreshTimer, but ResetRefreshTimer only logs, so it does
            // not start the timer again.
            _refreshTimer = new TimerWrapper(60000, _refreshTimer_Tick);
            _previousSystemType = CommonData.SysType;
        }

        /// <summary>
        /// This is async void so it can serve as the timer callback. An exception that escapes
        /// DoDataRefresh's own catch cannot be observed by the timer.
        /// </summary>
        async void _refreshTimer_Tick()
        {
            MessageLogger.LogMessage("RefreshING Systools Data...XXXXXXX");
            await DoDataRefresh();
        }

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Telvovel.SystemToolsViewModel"/> content changed.
        /// </summary>
        /// <value><c>true</c> if content changed; otherwise, <c>false</c>.</value>
        public bool ContentChanged
        {
            get { return _contentChanged; }
            // Any change to this flag also drives the send button. Setting it true enables sending
            // only when the send button's own connection and read-only checks pass.
            set { 
                _contentChanged = value;
                ControllerInformationSendButtionEnabled = value;
                NotifyPropertyChanged("ContentChanged");
            }
        }

        /// <summary>
        /// Gets or sets the container information.
        /// </summary>
        /// <value>The container information.</value>
        public ContainerInfo ContainerInformation
        {
            get { return _containerInfo; }
            set
            {
                _containerInfo = value;
                NotifyPropertyChanged("ContainerInformation");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:DravoVio.ViewModel.SystemToolsViewModel"/> d corder date changed.
        /// </summary>
        /// <value><c>true</c> if d corder date changed; otherwise, <c>false</c>.</value>
        public bool DcDateChanged
        {
            get { return _dcDateChanged; }
            set
            {
                _dcDateChanged = value;
                // Only a write of true marks the content as changed, so the reset at the end of
                // DoDataRefresh leaves ContentChanged as it was.
                if (value)
                    ContentChanged = true;
                NotifyPropertyChanged("DcDateChanged");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SystemToolsViewModelBase"/> data corder date send button enabled.
        /// </summary>
        /// <value><c>true</c> if data corder date send button enabled; otherwise, <c>false</c>.</value>
        public bool DataCorderDateSendButtonEnabled
        {
            get { return _dataCorderDateSendButtonEnabled; }
            set
            {
                // The button can only turn on while connected. A true value while disconnected is
                // stored as false.
                if (value)
                {
                    if (CommonData.ConnState == ConnectionState.CONNECTED)
                        _dataCorderDateSendButtonEnabled = value;
                    else
                        _dataCorderDateSendButtonEnabled = false;
                }
                else
                    _dataCorderDateSendButtonEnabled = false;

                NotifyPropertyChanged("DataCorderDateSendButtonEnabled");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SystemToolsViewModelBase"/> controller information send buttion enabled.
        /// </summary>
        /// <value><c>true</c> if controller information send buttion enabled; otherwise, <c>false</c>.</value>
        public bool ControllerInformationSendButtionEnabled
        {
            get { return _controllerInformationSendButtonEnabled; }
            set
            {
                if (value)
                {
                    // Both conditions must hold: the recorder is connected and the application is
                    // not read-only. Otherwise the request to enable is turned into false.
                    if (CommonData.ConnState == ConnectionState.CONNECTED && 
                        ApplicationOptions.IsReadOnly == false) 
                        _controllerInformationSendButtonEnabled = value;
                    else
                        _controllerInformationSendButtonEnabled = false;
                }
                else
                    _controllerInformationSendButtonEnabled = false;

                NotifyPropertyChanged("ControllerInformationSendButtionEnabled");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the synchronize with pc date button is enabled.
        /// </summary>
        /// <value><c>true</c> if synchronize with PC date button is enabled; otherwise, <c>false</c>.</value>
        public bool SynchronizeWithPcDateButtonEnabled
        {
            get { return _synchronizeWithPcDateButtonEnabled; }
            set
            {
                if (value)
                {
                    if (CommonData.ConnState == ConnectionState.CONNECTED &&
                        ApplicationOptions.IsReadOnly == false)
                       _synchronizeWithPcDateButtonEnabled = value; 
                    else
                       _synchronizeWithPcDateButtonEnabled = false;
                }
                else
                    _synchronizeWithPcDateButtonEnabled = false;

                NotifyPropertyChanged("SynchronizeWithPcDateButtonEnabled");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Telvovel.SystemToolsViewModel"/> enable refresh button.
        /// </summary>
        /// <value><c>true</c> if enable refresh button; otherwise, <c>false</c>.</value>
        public bool EnableRefreshButton
        {
            get { return _enableRefreshButton; }
            set
            {
                _enableRefreshButton = value;
                NotifyPropertyChanged("EnableRefreshButton");
            }
        }
        /// <summary>
        /// Gets or sets the PC date time.
        /// </summary>
        /// <value>The PC date time.</value>
        public string PCDateTime
        {
            get { return _pcDateTime; }
            set
            {
                _pcDateTime = value;
                NotifyPropertyChanged("PCDateTime");
            }
        }
        /// <summary>
        /// Gets or sets the Data Recorder date time.
        /// </summary>
        /// <value>The Data Recorder date time.</value>
        public string DCDateTime
        {
            get { return _dcDateTime; }
            set
            {
                _dcDateTime = value;
                NotifyPropertyChanged("DCDateTime");
            }
        }
        /// <summary>
        /// Gets or sets the data corder time.
        /// </summary>
        /// <value>The data corder time.</value>
        public TimeSpan DataCorderTime
        {
            get
            {
                // This returns the time of day of the recorder clock. For example, 2019-09-15
                // 14:30 gives 14:30:00. With no recorder date, the PC's current time of day is
                // used instead.
                if (_containerInfo.DCDateTime != null)
                    return (DateTime)_containerInfo.DCDateTime - ((DateTime)_containerInfo.DCDateTime).Date;
                else
                    return DateTime.Now - DateTime.Now.Date;
            }
            set
            {
                _dataCorderTime = value;
                // The date part is kept and only the time of day is replaced. For example, 15/09
                // 08:00 set to 14:30 becomes 15/09 14:30. If no recorder date exists, only the
                // backing field is updated.
                if (_containerInfo.DCDateTime != null)
                {
                    DateTime dcDate = (DateTime)_containerInfo.DCDateTime -
                    ((DateTime)_containerInfo.DCDateTime).TimeOfDay;
                    _containerInfo.DCDateTime = new DateTime(dcDate.Add(value).Ticks);
                }
                NotifyPropertyChanged("DataCorderTime");
                // Even programmatic refreshes pass through here, so they also mark the content as
                // changed.
                ContentChanged = true;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Telvovel.SystemToolsViewModel"/> start new trip button enabled.
        /// </summary>
        /// <value><c>true</c> if start new trip button enabled; otherwise, <c>false</c>.</value>
        public bool StartNewTripButtonEnabled
        {
            get { return _startNewTripButtonEnabled; }
            set
            {
                if (value)
                {
                    if (CommonData.ConnState == ConnectionState.CONNECTED &&
                        ApplicationOptions.IsReadOnly == false)
                       _startNewTripButtonEnabled = value;
                    else
                       _startNewTripButtonEnabled = false;
                }
                else
                    _startNewTripButtonEnabled = false;

                NotifyPropertyChanged("StartNewTripButtonEnabled");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the iso trip header button is enabled.
        /// </summary>
        /// <value><c>true</c> if ISO trip header button is enabled; otherwise, <c>false</c>.</value>
        public bool ISOTripHeaderButtonEnabled
        {
            get { return _iSOTripHeaderButtonEnabled; }
            set
            {
                _iSOTripHeaderButtonEnabled = value;
                NotifyPropertyChanged("ISOTripHeaderButtonEnabled");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the trip comment is enabled.
        /// </summary>
        /// <value><c>true</c> if trip comment is enabled; otherwise, <c>false</c>.</value>
        public bool TripCommentEnabled
        {
            get { return _tripCommentEnabled; }
            set
            {
                _tripCommentEnabled = value;
                // Toggling the comment checkbox counts as an edit, so it enables the send button
                // through ContentChanged.
                ContentChanged = true;
                NotifyPropertyChanged("TripCommentEnabled");
            }
        }
        /// <summary>
        /// Gets or sets the last trip start date.
        /// </summary>
        /// <value>The last trip start date.</value>
        public string LastTripStartDate
        {
            get { return _lastTripStartDate; }
            set
            {
                _lastTripStartDate = value;
                NotifyPropertyChanged("LastTripStartDate");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Telvovel.SystemToolsViewModel"/> CHM read only.
        /// </summary>
        /// <value><c>true</c> if CHM read only; otherwise, <c>false</c>.</value>
        public bool CHMReadOnly 
        {
            get { return _chmReadOnly; }
            set
            {
                _chmReadOnly = value;
                // The two flags are kept as opposites so the view can bind to either one.
                CHMEnable = !_chmReadOnly;
                NotifyPropertyChanged("CHMReadOnly");
            }   
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Telvovel.SystemToolsViewModel"/> CHM enable.
        /// </summary>
        /// <value><c>true</c> if CHM enable; otherwise, <c>false</c>.</value>
        public bool CHMEnable 
        {
            get { return _chmEnable; }
            set
            {
                _chmEnable = value;
                NotifyPropertyChanged("CHMEnable");
            }
        }
        /// <summary>
        /// Gets or sets the trip comment.
        /// </summary>
        /// <value>The trip comment.</value>
        public string TripComment
        {
            get { return _tripCommnet; }
            set
            {
                _tripCommnet = value;
                NotifyPropertyChanged("TripComment");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Telvovel.SystemToolsViewModel"/> container identifier changed.
        /// </summary>
        /// <value><c>true</c> if container identifier changed; otherwise, <c>false</c>.</value>
        public bool ContainerIdChanged
        {
            get { return _containerIdChanged; }
            set
            {
                _containerIdChanged = value;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Telvovel.SystemToolsViewModel"/> set point changed.
        /// </summary>
        /// <value><c>true</c> if set point changed; otherwise, <c>false</c>.</value>
        public bool SetPointChanged
        {
            get { return _setPointChanged; }
            set
            {
                _setPointChanged = value;
            }
        }
        /// <summary>
        /// Gets or sets the Data Corder date format.
        /// </summary>
        /// <value>The DC date format.</value>
        public string DCDateFormat
        {
            get { return _dcDateFormat; }
            set
            {
                _dcDateFormat = value;
                NotifyPropertyChanged("DCDateFormat");
            }
        }
        /// <summary>
        /// Gets or sets the setpoint degree unit.
        /// </summary>
        /// <value>The setpoint degree unit.</value>
        public string SetpointDegreeUnit
        {
            get { return _setpointDegreeUnit; }
            set
            {
                _setpointDegreeUnit = value;
                NotifyPropertyChanged("SetpointDegreeUnit");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is set focus to trip comment.
        /// </summary>
        /// <value><c>true</c> if this instance is set focus to trip comment; otherwise, <c>false</c>.</value>
        public bool SetFocusToTripComment
        {
            get { return _setFocusToTripComment; }
            set
            {
                _setFocusToTripComment = value;
                NotifyPropertyChanged("SetFocusToTripComment");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enable all controls.
        /// </summary>
        /// <value><c>true</c> if this instance is enable all controls; otherwise, <c>false</c>.</value>
        public bool EnableAllControls
        {
            get
            {
                return _enableAllControls;
            }
            set
            {
                _enableAllControls = value;
                NotifyPropertyChanged("EnableAllControls");
            }
        }
        #endregion Properties

        #region Commands

        /// <summary>
        /// Gets the send controller information command.
        /// </summary>
        /// <value>The send controller information command.</value>
        public ICommand SendControllerInformationCommand
        {
            get
            {
                // Each get returns a new command instance.
                return new DelegateCommand(SendControllerInformation); ;
            }
        }
        /// <summary>
        /// Gets the synchronize withPCD ate command.
        /// </summary>
        /// <value>The synchronize withPCD ate command.</value>
        public ICommand SynchronizeWithPCDateCommand
        {
            get
            {
                return new DelegateCommand(SynchronizeWithPCDate); ;
            }
        }
        /// <summary>
        /// Gets the start new trip command.
        /// </summary>
        /// <value>The start new trip command.</value>
        public ICommand StartNewTripCommand
        {
            get
            {
                return new DelegateCommand(StartNewTrip);
            }
        }
        #endregion Commands

        /// <summary>
        /// Enables the main screen buttons.
        /// </summary>
        /// <param name="isEnable">If set to <c>true</c> is enable.</param>
        void EnableMainScreenButtons(bool isEnable)
        {
            StartNewTripButtonEnabled = isEnable;
            SynchronizeWithPcDateButtonEnabled = isEnable;
            ISOTripHeaderButtonEnabled = isEnable;
            EnableRefreshButton = isEnable;
        }

        /// <summary>
        /// Ons the refresh command.
        /// </summary>
        /// <returns>The refresh command.</returns>
        /// <param name="context">Context.</param>
        public async Task<bool> OnRefreshCommand(object context)
        {
            // The refresh button and the timer are disabled together so a manual refresh cannot
            // overlap a timed one.
            EnableRefreshButton = false;
            DisableRefreshTimer();
            MessageLogger.LogMessage("RefreshING Systoos Data...XXXXXXX");
            TripCommentEnabled = false;
            TripComment = string.Empty;
            // ContentChanged is cleared before the refresh because DoDataRefresh returns early
            // while it is true. It is cleared again afterwards because the refresh sets it through
            // DataCorderTime.
            ContentChanged = false;
            await DoDataRefresh();
            ContentChanged = false;
            ResetRefreshTimer();
            EnableRefreshButton = true;
            return true;
        }

        /// <summary>
        /// Loads the demo data.
        /// </summary>
        public void LoadDemoData()
        {
            ContainerInformation = SysConfigDemoData.INSTANCE.SysConfigContainerInfo;
            PCDateTime = GetPCDateTime();
            DCDateFormat = GetDCDateFormat();
            // Demo mode forces Celsius before the unit label is computed, so the label always
            // reads °C.
            ApplicationOptions.TemperatureUnit = TemperatureUnits.CELSIUS;
            SetpointDegreeUnit = GetDegreeUnit();
            DataCorderTime = GetDCTime();
            LastTripStartDate = new DateTime(2019, 09, 15).ToString();
        }

        /// <summary>
        /// The method always returns false. Callers learn the outcome from the bound properties and
        /// CommonData, not from the return value.
        /// </summary>
        public async Task<bool> DoDataRefresh(bool displayNotConnectedMessage = false,
                                              bool checkPortConnected = false,
                                              bool canShowBusyIndicator = true)
		{
			try
			{
                // In demo mode no device I/O happens, and the finally-style reset at the end of
                // the method is skipped.
                if(ApplicationOptions.IsDemoMode)
                {
                    LoadDemoData();
                    return false;
                }
				
				// Only busy-indicator refreshes are blocked by a running refresh or unsent edits.
				// Silent refreshes (canShowBusyIndicator false) still run and can overwrite user
				// edits.
				if (canShowBusyIndicator)
				{
					if (_isProcessRunning || ContentChanged)
						return false;
				}
				
					ShowBusyIndicator = canShowBusyIndicator;
					_isProcessRunning = true;
                
                EnableMainScreenButtons(false);
                PCDateTime = GetPCDateTime();
                DCDateFormat = GetDCDateFormat();
                SetpointDegreeUnit = GetDegreeUnit();
                CommonData.CommunicationMessage = MessageResource.Status_TestingDevices;
                EnableAllControls = false;

                // If the page closed, the method leaves early after re-enabling the buttons and
                // clearing _isProcessRunning.
                if (IsPageDisappeared)
                {
                    EnableMainScreenButtons(true);
                    _isProcessRunning = false;
                    ShowBusyIndicator = false;
                    return false;
                }

                // Container data is reinitialised only once a connection confirms the new system
                // type. While disconnected, the old type is kept and the check runs again on the
                // next refresh.
                if (_previousSystemType != CommonData.SysType)
                {
                    if (CommonData.ConnState == ConnectionState.CONNECTED)
                    {
                        _previousSystemType = CommonData.SysType;
                        _containerInfo.InitializeContainerInfo();
                    }
                }

                // The user's pending container-ID edit flag is saved across Read, which may set
                // the field, and restored only on a connected path.
                bool containerIdChanged = _containerIdChanged;
                _containerIdChanged = false;

                await _containerInfo.Read();

                if (CommonData.ConnState == ConnectionState.CONNECTED)
                {
                    // Only UWP enables every control after a connected read. The other platforms
                    // keep them disabled.
                    if (Device.RuntimePlatform == "UWP")
                    { 
                        EnableAllControls = true; 
                    }
                    else
                    { 
                      EnableAllControls = false; 
                    }
                }
                else
                {
                    // On disconnect, the method exits early just like the page-closed case, with
                    // the same effect on the buttons and _isProcessRunning.
                    if(UpdateReattemptCounter != null)
                        UpdateReattemptCounter();

                    EnableMainScreenButtons(true);
                    _isProcessRunning = false;
                    ShowBusyIndicator = false;
                    return false;
                }

                _containerIdChanged = containerIdChanged;
                _setPointChanged = false;

                // A missing recorder date falls back to the PC clock, so DataCorderTime always has
                // a value to split.
                if (_containerInfo.DCDateTime == null)
                    _containerInfo.DCDateTime = DateTime.Now;

                DataCorderTime = GetDCTime();
                DCDateTime = GetDcDateTime();
                LastTripStartDate = await GetLastTripStartDateTimeString();

                if (IsPageDisappeared)
                {
                    EnableMainScreenButtons(true);
                    _isProcessRunning = false;
                    ShowBusyIndicator = false;
                    return false;
                }

                PCDateTime = GetPCDateTime();

                //if port is selected but not connected
                if (checkPortConnected)
                {
                    CommonData.CommunicationMessage = MessageResource.PO_SelectedComportNotAvailableStatusbarMessage;
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                                                    MessageResource.PO_SelectedComportNotAvailableMessage,
                                                    IconType.Confirmation);
                    if (displayNotConnectedMessage)
                        displayNotConnectedMessage = false;
                }

                if (displayNotConnectedMessage)
                {
                    if (CommonData.ConnState == ConnectionState.NOT_CONNECTED || CommonData.ConnState == ConnectionState.NONE_SPECIFIED)
                    {
                        await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Status_UnableToConnected, IconType.Information);
                        CommonData.CommunicationMessage = MessageResource.Status_UnableToConnected;
                    }
                    else
                    {
                        CommonData.CommunicationMessage = MessageResource.Status_SuccessfullyConnected;
                    }
                }

                var SystemTypeModified = CommonData.IsSystemTypeModified;

				// These setters turn on only if the connection and read-only checks pass.
				StartNewTripButtonEnabled = SynchronizeWithPcDateButtonEnabled = true;

                // Non-UWP platforms get a short delay before the flags are reset, presumably so
                // bindings that fire from the writes above settle first.
                if (Device.RuntimePlatform != Device.UWP)
                     await Task.Delay(50);

                ContentChanged = false;
                ControllerInformationSendButtionEnabled = false;
            }
            catch (Exception ex)
            {
                var exString = ex;
                if (displayNotConnectedMessage)
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Status_UnableToConnected, IconType.Information);
            }
            // This runs after both success and caught exceptions, but not after the early returns
            // above.
            EnableMainScreenButtons(true);
            _isProcessRunning = false;
            ShowBusyIndicator = false;
            DataCoderDateChangedByUser = false;
            // Writing false to DcDateChanged leaves the content-changed state as it was.
            DcDateChanged = false;
            MessageLogger.LogMessage(string.Format("DoDataRefresh() End: {0}",DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
            return false;
        }

        /// <summary>
        /// Gets the PCD ate time.
        /// </summary>
        /// <returns>The PCD ate time.</returns>
        string GetPCDateTime()
        {
            string dt = string.Empty;
            if (ApplicationOptions.SelectedDateFormat == DateFormat.dd_MM_yyyy)
            {
                // The PC time is shown to the minute, and the day/month order follows the user's
                // date format. For example, 05/03/2024 09:07 versus 03/05/2024 09:07.
                dt = string.Format("{0}/{1}/{2} {3}{4}{5}", DateTime.Now.Date.Day.ToString("00"),
                                   DateTime.Now.Date.Month.ToString("00"), DateTime.Now.Date.Year,
                                   DateTime.Now.Hour.ToString("00"), ":", DateTime.Now.Minute.ToString("00"));
            }
            else
            {
                dt = string.Format("{0}/{1}/{2} {3}{4}{5}", DateTime.Now.Date.Month.ToString("00"),
                                   DateTime.Now.Date.Day.ToString("00"), DateTime.Now.Date.Year,
                                   DateTime.Now.Hour.ToString("00"), ":", DateTime.Now.Minute.ToString("00"));
            }
            return dt;
        }
        /// <summary>
        /// Gets the DC date format.
        /// </summary>
        /// <returns>The DC date format.</returns>
        string GetDCDateFormat()
        {
            if (ApplicationOptions.SelectedDateFormat == DateFormat.dd_MM_yyyy)
                return "{}{day.integer(2)}/{month.integer(2)}/{year.full}";

            return "{}{month.integer(2)}/{day.integer(2)}/{year.full}";
        }
        /// <summary>
        /// Gets the degree unit.
        /// </summary>
        /// <returns>The degree unit.</returns>
        string GetDegreeUnit()
        {
            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.CELSIUS)
                return "°C";

            return "°F";
        }

        /// <summary>
        /// Gets the DC date time.
        /// </summary>
        /// <returns>The DC date time.</returns>
        string GetDcDateTime()
        {
            try
            {
                if (_containerInfo != null)
                {
                    if (_containerInfo.DCDateTime != null)
                    {
                        if (ApplicationOptions.SelectedDateFormat == DateFormat.dd_MM_yyyy)
                            return string.Format("{0:dd/MM/yyyy HH:mm}", _containerInfo.DCDateTime);

                        return string.Format("{0:MM/dd/yyyy HH:mm}", _containerInfo.DCDateTime);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
            // Null is returned when there is no container or no recorder date.
            return null;
        }
        /// <summary>
        /// Gets the DC time.
        /// </summary>
        /// <returns>The DC time.</returns>
        TimeSpan GetDCTime()
        {
            try
            {
                if (_containerInfo != null)
                {
                    if (_containerInfo.DCDateTime != null)
                        return (DateTime)_containerInfo.DCDateTime - ((DateTime)_containerInfo.DCDateTime).Date;
                }
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
            // TimeSpan.MinValue signals that there is no date. Assigning it to DataCorderTime
            // would make DateTime.Add throw, but the callers set the date first.
            return TimeSpan.MinValue;
        }

        /// <summary>
        /// Gets the last trip start date time string.
        /// </summary>
        /// <returns>The last trip start date time string.</returns>
        async Task<string> GetLastTripStartDateTimeString(bool readDetails = false)
        {
            try
            {
                // The bound value is cleared first, so the old date disappears while the read is
                // in progress.
                LastTripStartDate = null;

                // readDetails rereads the device so a newly started trip's date is picked up.
                if (readDetails)
                    await _containerInfo.Read();

                if (_containerInfo.LastTripStart != null)
                {
                    string dt = string.Empty;
                    if (ApplicationOptions.SelectedDateFormat == DateFormat.dd_MM_yyyy)
                    {
                        dt = string.Format("{0}/{1}/{2} {3}{4}{5}", ((DateTime)_containerInfo.LastTripStart).Date.Day.ToString("00"),
                                           ((DateTime)_containerInfo.LastTripStart).Date.Month.ToString("00"), ((DateTime)_containerInfo.LastTripStart).Date.Year,
                                           ((DateTime)_containerInfo.LastTripStart).Hour.ToString("00"), ":", ((DateTime)_containerInfo.LastTripStart).Minute.ToString("00"));
                    }
                    else
                    {
                        dt = string.Format("{0}/{1}/{2} {3}{4}{5}", ((DateTime)_containerInfo.LastTripStart).Date.Month.ToString("00"),
                                           ((DateTime)_containerInfo.LastTripStart).Date.Day.ToString("00"), ((DateTime)_containerInfo.LastTripStart).Date.Year,
                                           ((DateTime)_containerInfo.LastTripStart).Hour.ToString("00"), ":", ((DateTime)_containerInfo.LastTripStart).Minute.ToString("00"));
                    }

                    return dt;
                }

            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }

            return null;
        }
        /// <summary>
        /// Sends the controller information.
        /// </summary>
        /// <param name="context">Context.</param>
        public async void SendControllerInformation(object context)
        {
            try
            {
                DisableRefreshTimer();
               

                // An invalid container ID only produces a warning. Choosing the result value 1
                // cancels, and any other choice sends anyway.
                if (_containerIdChanged)
                {
                    if (!Validation.ValidateContainerID(ContainerInformation.ContainerId))
                    {
                        var res = await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                            MessageResource.InvalidContainerIdMessage,
                            IconType.Warning, MessageBoxButtons.OKCancel);

                        if (res == 1)
                            return;
                    }
                }
                if (_setPointChanged)
                {
                        // Setpoint and compressor-hours errors block sending. The compressor-hours
                        // check runs on every send, not only after an edit.
                        if (!Validation.ValidateSetpoint(ContainerInformation.Setpoint))
                        {
                            await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.ST_InvalidSetpoint, IconType.Warning,
                                MessageBoxButtons.OK);
                            return;
                        }
                }

                if (!Validation.ValidateCHMValue(ContainerInformation.CompressorHourMeter.ToString()))
                {
                    
                        await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                                                      MessageResource.ST_CHMValidationMessage,
                                                      IconType.Warning, MessageBoxButtons.OK);
                        return;
                    
                }

                // The edit flag is cleared before the write, so a failed write does not keep the
                // ID marked as changed.
                _containerIdChanged = false;
                if (await (_containerInfo.Write()))
                {
                    // The recorder clock is written only after the container details succeed. The
                    // flags are cleared before that write, so a failed date write is not retried.
                    if (DataCoderDateChangedByUser || DcDateChanged)
                    {
                        DataCoderDateChangedByUser = false;
                        DcDateChanged = false;
                        await _containerInfo.WriteDataCorderDateTime();
                    }

                    await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                                                  MessageResource.ControllerInformationSentMessage,
                                                  IconType.Warning, MessageBoxButtons.OK);
                    CHMReadOnly = true;
                }
                // The compressor-hours field locks again whether or not the write succeeded.
                CHMReadOnly = true;
                ResetRefreshTimer();
                ContentChanged = false;
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
        }
        /// <summary>
        /// Disables the refresh timer.
        /// </summary>
        public void DisableRefreshTimer()
        {
            try
            {
                _refreshTimer?.Stop();
                MessageLogger.LogMessage("Refresh Timer Disabled...XXXXXXX");
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
        }
        /// <summary>
        /// Resets the refresh timer.
        /// </summary>
        public void ResetRefreshTimer()
        {
            try
            {
                MessageLogger.LogMessage("Refresh Timer ENABLED...XXXXXXX");
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Synchronizes with PCD ate.
        /// </summary>
        /// <param name="context">Context.</param>
        public async void SynchronizeWithPCDate(object context)
        {
            try
            {
                // The content-changed state is captured before the sync, because the sync updates
                // DataCorderTime, which sets ContentChanged, and the user's earlier unsaved state
                // must be restored.
                bool contentChanged = ContentChanged;

                DisableRefreshTimer();
                // The system type is refreshed, and the connection is checked, before the clock is
                // written. On failure, both action buttons are disabled.
                if (!await(IsConnected()))
                {
                    SynchronizeWithPcDateButtonEnabled = false;
                    StartNewTripButtonEnabled = SynchronizeWithPcDateButtonEnabled = false;
                    ResetRefreshTimer();
                    return;
                }
                // The recorder date is set to the PC's current time only in memory until
                // WriteDataCorderDateTime succeeds.
                _containerInfo.DCDateTime = DateTime.Now;

                if (await (_containerInfo.WriteDataCorderDateTime()))
                {
                    DCDateTime = GetDcDateTime();
                    DataCorderTime = GetDCTime();
                    PCDateTime = GetPCDateTime();

                    await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                                                  MessageResource.DataCorderDateTimeUpdatedMessage,
                                                  IconType.Confirmation, MessageBoxButtons.OK);
                }
                // ContentChanged is cleared only if there were no unsaved edits before the sync.
                // Edits that already existed stay pending.
                if (!contentChanged)
                    ContentChanged = false;

                ResetRefreshTimer();
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
        }

        async Task<bool> IsConnected()
        {
            try
            {
                MessageLogger.LogMessage("Refreshing SystemType from SystemTools");
                bool success = await DravoVio.OnlineServices.MLControllerInfo.RefreshSystemType();
                if (!success)
                {
                    // If the refresh fails, a full data refresh runs, which updates
                    // CommonData.ConnState before it is read below.
                    await DoDataRefresh();
                }
            }
            catch (Exception ex) 
            {
                MessageLogger.LogMessage(ex.ToString());
            }

            return CommonData.ConnState == ConnectionState.CONNECTED;
        }

        /// <summary>
        /// Starts the new trip.
        /// </summary>
        /// <param name="context">Context.</param>
        public async void StartNewTrip(object context)
        {
            try
            {
                TripFunctions tripInfo = new TripFunctions();
                bool addComment = TripCommentEnabled;
                // When commenting is enabled, the comment may contain only ASCII letters, digits,
                // spaces and line breaks. A null comment makes Regex.Match throw, and the
                // exception is only logged.
                if (addComment && !Regex.Match(TripComment, "^[a-zA-Z0-9\n\r ]*$").Success)
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.ST_TripCommentWarning,
                                                  IconType.Warning, MessageBoxButtons.OK);
                    SetFocusToTripComment = true;
                    return;
                }
                else if (string.IsNullOrEmpty(TripComment))
                    addComment = false;

                NewTripStartStatus ret = await (tripInfo.StartNewTrip(addComment, TripComment));
                if (ret == NewTripStartStatus.SUCCESS)
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                                                  MessageResource.TripEventSuccessMessage,
                                                  IconType.Confirmation, MessageBoxButtons.OK);
                }
                else if (ret == NewTripStartStatus.FAILED)
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                                                  MessageResource.UnableToStartTripMessage,
                                                  IconType.Warning, MessageBoxButtons.OK);
                    // A complete failure keeps the comment and checkbox so the user can retry. A
                    // failure with only the comment still resets them, because the trip itself
                    // started.
                    return;
                }
                else if (ret == NewTripStartStatus.FAILEDWITHCOMMENT)
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                                                  MessageResource.UnableToSendTripCommentMessage,
                                                  IconType.Warning, MessageBoxButtons.OK);
                }

                TripCommentEnabled = false;
                LastTripStartDate = await GetLastTripStartDateTimeString(true);
                ContentChanged = false;
                TripComment = string.Empty;
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
        }
    }
}
