/*
 * Runs a probe calibration screen. It reads probe offsets, the ice bath temperature and controller
 * identity through CalibrationData and exposes them as bindable properties. It then writes
 * single-byte command codes, with an offset payload for External, to DCAddress through a
 * TableBlockCache. LoadData rebuilds the mode list and calls GetCalibData, which fills the
 * properties and ProbeDataCollection. StartCalibration dispatches on the mode name to one of four
 * Do...Calibration methods. These share the CalibDone flag and a per-run CancellationTokenSource
 * with DoCancel, CheckResults and CancelCalibration. Newer AC3000 firmware adds supply and return
 * modes and a result-polling loop.
 */
namespace DravoVio.BaseViewModelCode
{
    #region Header Includes
    using DravoVio.Common;
    using DravoVio.Common.Resources;
    using DravoVio.CommEngine;
    using DravoVio.CommonInterfaces;
    using DravoVio.DomainObjects;
    using DravoVio.OnlineServices;
    using DravoVio.OnlineServices.ProbeCalibration;
    using DravoVio.Utilities;
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Xamarin.Forms;
    #endregion

    /// <summary>
    /// Holds all page state as bindable properties. Derived view models can override
    /// SelectedCalibrationItem and SetCalibration, and they share the protected timer fields and
    /// the refresh delay.
    /// </summary>
    public class ProbeCalibrationBaseViewModel : ViewModelBase
    {
        #region Member Variables

        #region Constants
        /// <summary>
        /// Auto Refresh Delay from the Previous Data
        /// </summary>
        protected const int AUTO_REFRESH_DELAY = 30000; //30 Sec

        /// <summary>
        /// Allowed offset band for external calibration: ±0.3 in Celsius and ±0.5 in Fahrenheit.
        /// ProbeOffsetMinValue and ProbeOffsetMaxValue pick one pair according to
        /// ApplicationOptions.TemperatureUnit.
        /// </summary>
        private const double OFFSET_MIN_C = -0.3;

        private const double OFFSET_MAX_C = 0.3;

        private const double OFFSET_MIN_F = -0.5;

        private const double OFFSET_MAX_F = 0.5;

        /// <summary>
        /// Valid ice bath band, the same range expressed in both units: −1 °C is 30.2 °F and 1 °C
        /// is 33.8 °F. GetCalibData copies the pair for the current unit into IceBathMinValue and
        /// IceBathMaxValue, and ValidateBeforeCalibration checks against those.
        /// </summary>
        private const float ICEBATH_MIN_C = -1.0f;

        private const float ICEBATH_MAX_C = 1.0f;

        private const float ICEBATH_MIN_F = 30.2f;

        private const float ICEBATH_MAX_F = 33.8f;

        /// <summary>
        /// Single-byte command codes written to the DC. Auto writes 12 for newer firmware and 7 for
        /// older. External writes 8, 3, 9 and 6 in that order. Supply and return sensor calibration
        /// write 10 and 11. DoCancel writes 13 or 4.
        /// </summary>
        private const byte CALIB_COMMAND_1_VALUE = 1;

        private const byte CALIB_COMMAND_2_VALUE = 2;

        private const byte CALIB_COMMAND_3_VALUE = 3;

        private const byte CALIB_COMMAND_4_VALUE = 4;

        private const byte CALIB_COMMAND_5_VALUE = 5;

        private const byte CALIB_COMMAND_6_VALUE = 6;

        private const byte CALIB_COMMAND_7_VALUE = 7;

        private const byte CALIB_COMMAND_8_VALUE = 8;

        private const byte CALIB_COMMAND_9_VALUE = 9;

        private const byte CALIB_COMMAND_10_VALUE = 10;

        private const byte CALIB_COMMAND_11_VALUE = 11;

        private const byte CALIB_COMMAND_12_VALUE = 12;

        private const byte CALIB_COMMAND_13_VALUE = 13;

        /// <summary>
        /// Pause in milliseconds used by WaitOneSecond between the External commands and after the
        /// older-firmware Auto command.
        /// </summary>
        private const int CALIB_SLEEP_PERIOD = 1000;

        private const int BATH_TEMP_MULT_FACTOR = 1000;

        /// <summary>
        /// Scale applied to each External offset before it is truncated to a 16-bit value, so 0.25
        /// is sent as 25.
        /// </summary>
        private const int OFFSET_MULT_FACTOR = 100;

        private const int ATTID_CONTAINER_ID = 5;

        private const int ATTID_CONT_SERIAL_NUMBER = 29;

        private const int ATTID_DATACORDER_DATETIME = 43;

        private const int ATTID_DATACORDER_SERIAL_NUMBER = 55;

        private const int ATTID_PROBECAL_ICEBATH_TEMP = 34;

        private const int ATTID_PROBECAL_USDA1_FLAG = 35;

        private const int ATTID_PROBECAL_USDA2_FLAG = 36;

        private const int ATTID_PROBECAL_USDA3_FLAG = 37;

        private const int ATTID_PROBECAL_CARGO_FLAG = 38;

        private const int ATTID_PROBECAL_USDA1_OFFSET = 39;

        private const int ATTID_PROBECAL_USDA2_OFFSET = 40;

        private const int ATTID_PROBECAL_USDA3_OFFSET = 41;

        private const int ATTID_PROBECAL_CARGO_OFFSET = 42;

        private const int ATTID_CURRPROBE_TEMPS_USDA1 = 57;

        private const int ATTID_CURRPROBE_TEMPS_USDA2 = 58;

        private const int ATTID_CURRPROBE_TEMPS_USDA3 = 59;

        private const int ATTID_CURRPROBE_TEMPS_CARGO = 60;

        private const int ATTID_PROBECAL_STS_FLAG = 880;

        private const int ATTID_PROBECAL_SRS_FLAG = 881;

        private const int ATTID_PROBECAL_RTS_FLAG = 882;

        private const int ATTID_PROBECAL_RRS_FLAG = 883;

        private const int ATTID_PROBECAL_STS_OFFSET = 884;

        private const int ATTID_PROBECAL_SRS_OFFSET = 885;

        private const int ATTID_PROBECAL_RTS_OFFSET = 886;

        private const int ATTID_PROBECAL_RRS_OFFSET = 887;

        private const int ATTID_CURRPROBE_TEMPS_STS = 207;

        private const int ATTID_CURRPROBE_TEMPS_SRS = 224;

        private const int ATTID_CURRPROBE_TEMPS_RTS = 206;

        private const int ATTID_CURRPROBE_TEMPS_RRS = 225;
        #endregion

        #region Private Variables...

        /// <summary>
        /// Timer to refresh the Page after the specified Interval
        /// </summary>
        protected TimerWrapper _timer = null;

        /// <summary>
        /// Indicates if the Page is disappeared  or not.
        /// </summary>
        protected volatile bool isPageDisappeared = false;

        /// <summary>
        /// Indicates if the Timer is turned Off or not
        /// </summary>
        protected volatile bool isTimerTurnedOff = false;

        /// <summary>
        /// Message Service instance
        /// </summary>
        private IMessageBoxService messageService = null;

        /// <summary>
        /// ProbeData Observable collection instance
        /// </summary>         
        private ObservableCollection<ProbeModel> probeDataCollection = null;

        /// <summary>
        /// CalibrationData instance
        /// </summary>
        private CalibrationData calibrationData = null;

        /// <summary>
        /// Calibration Modes Collection
        /// </summary>
        private ObservableCollection<CalibrationMode> calibrationModes = null;

        /// <summary>
        /// Created by the first WriteToDC call and reused for every later write.
        /// </summary>
        private TableBlockCache _tbcache = null;

        /// <summary>
        /// Destination address passed to every WriteToDC call in this class.
        /// </summary>
        private byte DCAddress = 48;

        /// <summary>
        /// Shared result of the current calibration run. Each Do...Calibration method clears it at
        /// the start and sets it when its sequence completes. DoCancel writes only while it is
        /// false, and CancelCalibration forces it to false before cancelling.
        /// </summary>
        bool CalibDone = false;

        private bool _cancelledByUser = false;

        /// <summary>
        /// A single instance thrown as a sentinel when a calibration step sees cancellation. The
        /// method that throws it also catches it, so it does not escape these methods.
        /// </summary>
        CalibrationCancelledException calibCancelledEx = new CalibrationCancelledException();

        /// <summary>
        /// Replaced with a new source at the start of each run. CancelCalibration acts on whichever
        /// source is current and returns early while this is still null.
        /// </summary>
        private CancellationTokenSource tokenSource = null;

        ICommand startCommand = null;

        ICommand cancelCommand = null;

        private bool initialLoading = false;

        /// <summary>
        /// Counts failed loads in LoadData. Once it reaches 3, the next failed refresh tries a full
        /// reconnect instead of waiting for another timer tick.
        /// </summary>
        private int reattemptCounter = 0;

        /// <summary>
        /// Boolen value to check the Refresh call is from Timer
        /// </summary>
        protected bool isFromTimer = false;

        private string _containerId = null;

        private string _DCSerialNo = null;

        private string _DCDateTime = null;

        private string _CTRLSerialNo = null;

        /// <summary>
        /// Public fields behind IceBathMinValue and IceBathMaxValue. GetCalibData sets them through
        /// the properties to the band for the current unit.
        /// </summary>
        public float _iceBathMinValue = 0.0f;

        public float _iceBathMaxValue = 0.0f;

        private float? _iceBathTemperature = null;

        private string _temperatureUnits = null;

        /// <summary>
        /// Offsets are nullable, so an unread offset stays null. DoExternalCalibration sends null
        /// as 0, while ValidateBeforeCalibration rejects a null offset on a selected probe.
        /// </summary>
        private float? _USDA1Offset = null;

        private float? _USDA2Offset = null;

        private float? _USDA3Offset = null;

        private float? _CargoOffset = null;

        private float? _SRSOffset = null;

        private float? _STSOffset = null;

        private float? _RRSOffset = null;

        private float? _RTSOffset = null;

        /// <summary>
        /// Selections for external calibration. Their setters feed the send-state recompute in
        /// IsSendEnabled.
        /// </summary>
        private bool _USDA1Selected = false;

        private bool _USDA2Selected = false;

        private bool _USDA3Selected = false;

        private bool _CargoSelected = false;

        private bool _USDA1Enabled = false;

        private bool _USDA2Enabled = false;

        private bool _USDA3Enabled = false;

        private bool _CargoEnabled = false;

        /// <summary>
        /// Change flags. Setting the internal or external flag sets ContentChanged, and every
        /// ContentChanged assignment recomputes IsSendEnabled.
        /// </summary>
        private bool _contentChanged = false;

        private bool _internalContentChanged = false;

        private bool _externalContentChanged = false;

        private bool _isCalibInProgress = false;

        private bool _isSendEnabled = false;

        private bool isCancelEnabled = false;

        private CalibrationMode selectedCalibratedItem = null;

        /// <summary>
        /// Mode flags read by IsSendEnabled and ReadCalibrationAfterInterval. The latter tests
        /// Supply first, then Return, then Auto.
        /// </summary>
        private bool isSupplySelected = false;
        private bool isAutoSelected = false;
        private bool isExternalSelected = false;
        private bool isReturnSelected = false;
        private bool isIceBathTempVisible = true;

        /// <summary>
        /// _isNewVersion holds the result of CheckSoftwareVersion. _isConnected is taken from the
        /// last ProbeDataResponse and gates IsSendEnabled.
        /// </summary>
        private bool _isNewVersion = false;
        private bool _isConnected = false;
        private bool _USDA1IntSelected = false;
        private bool _USDA2IntSelected = false;
        private bool _USDA3IntSelected = false;
        private bool _CargoIntSelected = false;

        double seedValue = 0.1;

        private bool enablePage = false;
        /// <summary>
        /// Set while LoadData is reading. A second call, for example from a timer tick, returns
        /// false at once instead of overlapping; LoadData's finally block clears it.
        /// </summary>
        private bool isRequestInprogress = false;

        #endregion
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ProbeCalibrationBaseViewModel class
        /// </summary>
        /// <param name="messageBoxService">Message Box Service Object</param>
        public ProbeCalibrationBaseViewModel(IMessageBoxService messageBoxService)
        {
            //Create Message Service Object
            this.messageService = messageBoxService;
            // The collections and CalibrationData exist from construction, so bindings and
            // GetCalibData can use them before any load. The two commands are created once here
            // and never replaced.
            this.probeDataCollection = new ObservableCollection<ProbeModel>();
            this.calibrationModes = new ObservableCollection<CalibrationMode>();
            this.calibrationData = new CalibrationData();

            //Create Commands
            this.startCommand = new DelegateCommand(StartCalibration);
            this.cancelCommand = new DelegateCommand(CancelCalibration);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets Calibration Data Instance
        /// </summary>
        public CalibrationData CalibrationDataInstance
        {
            get
            {
                return this.calibrationData;
            }
            set
            {
                // GetCalibData and the calibration methods all read the calibrationData field, so
                // replacing the instance changes their source.
                this.calibrationData = value;
                NotifyPropertyChanged("CalibrationDataInstance");
            }
        }
        /// <summary>
        /// Checks whether the Page is loaded or not
        /// </summary>
        public bool InitialLoad
        {
            get
            {
                return this.initialLoading;
            }
            set
            {
                this.initialLoading = value;
                NotifyPropertyChanged("InitialLoad");
            }
        }

        /// <summary>
        /// ContainerID Public Property
        /// </summary>
        public string ContainerID
        {
            get
            {
                return this._containerId;
            }
            set
            {
                this._containerId = value;
                NotifyPropertyChanged("ContainerID");
            }
        }

        /// <summary>
        /// DCSerialNo Public Property
        /// </summary>
        public string DCSerialNo
        {
            get
            {
                return this._DCSerialNo;
            }
            set
            {
                this._DCSerialNo = value;
                NotifyPropertyChanged("DCSerialNo");
            }
        }

        /// <summary>
        /// DCDateTime Public Property
        /// </summary>
        public string DCDateTime
        {
            get
            {
                return this._DCDateTime;
            }
            set
            {
                this._DCDateTime = value;
                NotifyPropertyChanged("DCDateTime");
            }
        }

        /// <summary>
        /// CTRLSerialNo Public Property
        /// </summary>
        public string CTRLSerialNo
        {
            get
            {
                return this._CTRLSerialNo;
            }
            set
            {
                this._CTRLSerialNo = value;
                NotifyPropertyChanged("CTRLSerialNo");
            }
        }

        /// <summary>
        /// IceBathMinValue Public Property
        /// </summary>
        public float IceBathMinValue
        {
            get
            {
                return this._iceBathMinValue;
            }
            set
            {
                this._iceBathMinValue = value;
                NotifyPropertyChanged("IceBathMinValue");
            }
        }

        /// <summary>
        /// IceBathMaxValue Public Property
        /// </summary>
        public float IceBathMaxValue
        {
            get
            {
                return this._iceBathMaxValue;
            }
            set
            {
                this._iceBathMaxValue = value;
                NotifyPropertyChanged("IceBathMaxValue");
            }
        }

        /// <summary>
        /// Probe Offset Min Value based on Temperature Unit
        /// </summary>
        public double ProbeOffsetMinValue
        {
            get
            {
                // Chosen on every read from the global temperature unit. No change notification is
                // raised here, so a bound view sees a new unit only when it re-reads the property.
                if (ApplicationOptions.TemperatureUnit == DravoVio.Common.TemperatureUnits.Celsius)
                {
                    return OFFSET_MIN_C;
                }
                else
                {
                    return OFFSET_MIN_F;
                }
            }
        }

        /// <summary>
        /// Probe Offset Max Value based on Temperature Unit
        /// </summary>
        public double ProbeOffsetMaxValue
        {
            get
            {
                if (ApplicationOptions.TemperatureUnit == DravoVio.Common.TemperatureUnits.Celsius)
                {
                    return OFFSET_MAX_C;
                }
                else
                {
                    return OFFSET_MAX_F;
                }
            }
        }

        /// <summary>
        /// IceBathTemperature Public Property
        /// </summary>
        public float? IceBathTemperature
        {
            get
            {
                return this._iceBathTemperature;
            }
            set
            {
                this._iceBathTemperature = value;
                NotifyPropertyChanged("IceBathTemperature");
            }
        }

        /// <summary>
        /// TemperatureUnits Public Property
        /// </summary>
        public string TemperatureUnits
        {
            get
            {
                return this._temperatureUnits;
            }
            set
            {
                this._temperatureUnits = value;
                NotifyPropertyChanged("TemperatureUnits");
            }
        }

        /// <summary>
        /// USDA1Offset Public Property
        /// </summary>
        public float? USDA1Offset
        {
            get
            {
                return this._USDA1Offset;
            }
            set
            {
                this._USDA1Offset = value;
                NotifyPropertyChanged("USDA1Offset");
            }
        }

        /// <summary>
        /// USDA2Offset Public Property
        /// </summary>
        public float? USDA2Offset
        {
            get
            {
                return this._USDA2Offset;
            }
            set
            {
                this._USDA2Offset = value;
                NotifyPropertyChanged("USDA2Offset");
            }
        }

        /// <summary>
        /// USDA3Offset Public Property
        /// </summary>
        public float? USDA3Offset
        {
            get
            {
                return this._USDA3Offset;
            }
            set
            {
                this._USDA3Offset = value;
                NotifyPropertyChanged("USDA3Offset");
            }
        }

        /// <summary>
        /// CargoOffset Public Property
        /// </summary>
        public float? CargoOffset
        {
            get
            {
                return this._CargoOffset;
            }
            set
            {
                this._CargoOffset = value;
                NotifyPropertyChanged("CargoOffset");
            }
        }

        /// <summary>
        /// SRSOffset Public Property
        /// </summary>
        public float? SRSOffset
        {
            get
            {
                return this._SRSOffset;
            }
            set
            {
                this._SRSOffset = value;
                NotifyPropertyChanged("SRSOffset");
            }
        }
        /// <summary>
        /// STSOffset Public Property
        /// </summary>
        public float? STSOffset
        {
            get
            {
                return this._STSOffset;
            }
            set
            {
                this._STSOffset = value;
                NotifyPropertyChanged("STSOffset");
            }
        }
        /// <summary>
        /// RRSOffset Public Property
        /// </summary>
        public float? RRSOffset
        {
            get
            {
                return this._RRSOffset;
            }
            set
            {
                this._RRSOffset = value;
                NotifyPropertyChanged("RRSOffset");
            }
        }
        /// <summary>
        /// RTSOffset Public Property
        /// </summary>
        public float? RTSOffset
        {
            get
            {
                return this._RTSOffset;
            }
            set
            {
                this._RTSOffset = value;
                NotifyPropertyChanged("RTSOffset");
            }
        }

        /// <summary>
        /// USDA1Selected Public Property
        /// </summary>
        public bool USDA1Selected
        {
            get
            {
                return this._USDA1Selected;
            }
            set
            {
                // The field is stored before the chained setters run, because the recompute in
                // IsSendEnabled reads USDA1Selected through CargoSelected. GetCalibData also
                // assigns through this setter, so loading data marks external content as changed.
                this._USDA1Selected = value;
                this.ExternalContentChanged = true;
                this.IsSendEnabled = true;
                NotifyPropertyChanged("USDA1Selected");
            }
        }

        /// <summary>
        /// USDA2Selected Public Property
        /// </summary>
        public bool USDA2Selected
        {
            get
            {
                return this._USDA2Selected;
            }
            set
            {
                // Same chain as USDA1Selected: store the value, flag an external change, then
                // recompute the send state.
                this._USDA2Selected = value;
                this.ExternalContentChanged = true;
                this.IsSendEnabled = true;
                NotifyPropertyChanged("USDA2Selected");
            }
        }

        /// <summary>
        /// USDA3Selected Public Property
        /// </summary>
        public bool USDA3Selected
        {
            get
            {
                return this._USDA3Selected;
            }
            set
            {
                // Same chain as USDA1Selected, for the third USDA probe.
                this._USDA3Selected = value;
                this.ExternalContentChanged = true;
                this.IsSendEnabled = true;
                NotifyPropertyChanged("USDA3Selected");
            }
        }

        /// <summary>
        /// CargoSelected Public Property
        /// </summary>
        public bool CargoSelected
        {
            get
            {
                return this._CargoSelected;
            }
            set
            {
                // Same chain as USDA1Selected, for the cargo probe.
                this._CargoSelected = value;
                this.ExternalContentChanged = true;
                this.IsSendEnabled = true;
                NotifyPropertyChanged("CargoSelected");
            }
        }

        /// <summary>
        /// USDA1Enabled Public Property
        /// </summary>
        public bool USDA1Enabled
        {
            get
            {
                return this._USDA1Enabled;
            }
            set
            {
                this._USDA1Enabled = value;
                NotifyPropertyChanged("USDA1Enabled");
            }
        }

        /// <summary>
        /// USDA2Enabled Public Property
        /// </summary>
        public bool USDA2Enabled
        {
            get
            {
                return this._USDA2Enabled;
            }
            set
            {
                this._USDA2Enabled = value;
                NotifyPropertyChanged("USDA2Enabled");
            }
        }

        /// <summary>
        /// USDA3Enabled Public Property
        /// </summary>
        public bool USDA3Enabled
        {
            get
            {
                return this._USDA3Enabled;
            }
            set
            {
                this._USDA3Enabled = value;
                NotifyPropertyChanged("USDA3Enabled");
            }
        }

        /// <summary>
        /// CargoEnabled Public Property
        /// </summary>
        public bool CargoEnabled
        {
            get
            {
                return this._CargoEnabled;
            }
            set
            {
                this._CargoEnabled = value;
                NotifyPropertyChanged("CargoEnabled");
            }
        }

        /// <summary>
        /// ContentChanged Public Property
        /// </summary>
        public bool ContentChanged
        {
            get
            {
                return this._contentChanged;
            }
            set
            {
                // Any assignment, true or false, triggers a send-state recompute.
                // InternalContentChanged and ExternalContentChanged always assign true here,
                // whatever value they received.
                this._contentChanged = value;
                this.IsSendEnabled = true;
                NotifyPropertyChanged("ContentChanged");
            }
        }

        /// <summary>
        /// InternalContentChanged Public Property
        /// </summary>
        public bool InternalContentChanged
        {
            get
            {
                return this._internalContentChanged;
            }
            set
            {
                // Assigning either value here marks ContentChanged true.
                this._internalContentChanged = value;
                this.ContentChanged = true;
                NotifyPropertyChanged("InternalContentChanged");
            }
        }

        /// <summary>
        /// ExternalContentChanged Public Property
        /// </summary>
        public bool ExternalContentChanged
        {
            get
            {
                return this._externalContentChanged;
            }
            set
            {
                this._externalContentChanged = value;
                this.ContentChanged = true;
                NotifyPropertyChanged("ExternalContentChanged");
            }
        }

        /// <summary>
        /// Get or Set Calibration In Progress 
        /// </summary>
        public bool IsCalibInProgress
        {
            get
            {
                return this._isCalibInProgress;
            }
            set
            {
                this._isCalibInProgress = value;
                NotifyPropertyChanged("IsCalibInProgress");
            }
        }

        /// <summary>
        /// IsSendEnabled Public Property
        /// </summary>
        public bool IsSendEnabled
        {
            get
            {
                return this._isSendEnabled;
            }
            // The assigned value is not stored. The setter recomputes the flag from current state,
            // so assignments of true or false elsewhere only trigger a refresh and a notification.
            set
            {
                if (this.IsConnected)
                {
                    // Example: connected, not calibrating, External selected and only
                    // USDA2Selected true gives true. External with no probe selected gives false
                    // unless Auto, Return or Supply is also selected.
                    this._isSendEnabled = this.IsConnected && !this.IsCalibInProgress && (this.IsAutoSelected || (this.IsExternalSelected && (this.USDA1Selected || this.USDA2Selected || this.USDA3Selected || this.CargoSelected)) || this.IsReturnSelected || this.IsSupplySelected);
                    // On iOS, Android or a Bluetooth connection sending is never enabled, whatever
                    // the state computed above.
                    if (Device.RuntimePlatform == "iOS" || Device.RuntimePlatform == "Android" || ApplicationOptions.SelectedConnType == ConnectionType.Bluetooth)
                    {
                        this._isSendEnabled = false;
                    }
                }
                else
                {
                    this._isSendEnabled = false;
                }
                NotifyPropertyChanged("IsSendEnabled");
            }
        }

        /// <summary>
        /// IsCancelEnabled Public Property
        /// </summary>
        public bool IsCancelEnabled
        {
            // Same platform rule as IsSendEnabled. The stored value is returned only on other
            // platforms over a non-Bluetooth connection.
            get
            {
                if (Device.RuntimePlatform == "iOS" || Device.RuntimePlatform == "Android" || ApplicationOptions.SelectedConnType == ConnectionType.Bluetooth)
                {
                    return false;
                }
                return this.isCancelEnabled;
            }
            set
            {
                this.isCancelEnabled = value;
                NotifyPropertyChanged("IsCancelEnabled");
            }
        }

        /// <summary>
        /// ProbeDataCollection Public Property
        /// </summary>
        public ObservableCollection<ProbeModel> ProbeDataCollection
        {
            get
            {
                return this.probeDataCollection;
            }
            set
            {
                // Replacing the collection raises a notification. The load and calibration methods
                // clear and refill whichever instance is current.
                this.probeDataCollection = value;
                NotifyPropertyChanged("ProbeDataCollection");
            }
        }

        /// <summary>
        /// CalibrationModes Public Property
        /// </summary>
        public ObservableCollection<CalibrationMode> CalibrationModes
        {
            get
            {
                return this.calibrationModes;
            }
            set
            {
                this.calibrationModes = value;
                NotifyPropertyChanged("CalibrationModes");
            }
        }

        /// <summary>
        /// SelectedCalibrationItem Public Property
        /// </summary>
        public virtual CalibrationMode SelectedCalibrationItem
        {
            get
            {
                return this.selectedCalibratedItem;
            }
            set
            {
                this.selectedCalibratedItem = value;
                NotifyPropertyChanged("SelectedCalibrationItem");

            }
        }

        /// <summary>
        /// IsSupplySelected Public Property
        /// </summary>
        public bool IsSupplySelected
        {
            get
            {
                return this.isSupplySelected;
            }
            set
            {
                this.isSupplySelected = value;
                NotifyPropertyChanged("IsSupplySelected");
            }
        }

        /// <summary>
        /// IsAutoSelected Public Property
        /// </summary>
        public bool IsAutoSelected
        {
            get
            {
                return this.isAutoSelected;
            }
            set
            {
                this.isAutoSelected = value;
                NotifyPropertyChanged("IsAutoSelected");
            }
        }

        /// <summary>
        /// IsExternalSelected Public Property
        /// </summary>
        public bool IsExternalSelected
        {
            get
            {
                return this.isExternalSelected;
            }
            set
            {
                this.isExternalSelected = value;
                NotifyPropertyChanged("IsExternalSelected");
            }
        }

        /// <summary>
        /// IsReturnSelected Public Property
        /// </summary>
        public bool IsReturnSelected
        {
            get
            {
                return this.isReturnSelected;
            }
            set
            {
                this.isReturnSelected = value;
                NotifyPropertyChanged("IsReturnSelected");
            }
        }

        /// <summary>
        /// IsIceBathTempVisible Public Property
        /// </summary>
        public bool IsIceBathTempVisible
        {
            get
            {
                return this.isIceBathTempVisible;
            }
            set
            {
                this.isIceBathTempVisible = value;
                NotifyPropertyChanged("IsIceBathTempVisible");
            }
        }

        /// <summary>
        /// Does nothing here. LoadData awaits it after selecting Auto, so a derived class can
        /// override it to apply the chosen mode.
        /// </summary>
        public virtual async Task SetCalibration(CalibrationMode value)
        {

        }
        /// <summary>
        /// SeedValue Public Property
        /// </summary>
        public double SeedValue
        {
            get
            {
                return seedValue;
            }
            set
            {
                this.seedValue = value;
                NotifyPropertyChanged("SeedValue");
            }
        }

        /// <summary>
        /// IsNewVersion Public Property
        /// </summary>
        public bool IsNewVersion
        {
            get
            {
                return _isNewVersion;
            }
            set
            {
                _isNewVersion = value;
                NotifyPropertyChanged("IsNewVersion");
            }
        }

        /// <summary>
        /// IsConnected Public Property
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return this._isConnected;
            }
            set
            {
                this._isConnected = value;
                NotifyPropertyChanged("IsConnected");
            }
        }

        /// <summary>
        /// StartCommand Public Property
        /// </summary>
        public ICommand StartCommand
        {
            get
            {
                return this.startCommand;
            }
        }
        /// <summary>
        /// CancelCommand Public Property
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                return this.cancelCommand;
            }
        }

        /// <summary>
        /// USDA1IntSelected Public Property
        /// </summary>
        public bool USDA1IntSelected
        {
            get
            {
                return this._USDA1IntSelected;
            }
            set
            {
                // The send recompute does not read the Int flags, so the order of the two chained
                // setters does not change the result. Both end by notifying ContentChanged and
                // IsSendEnabled.
                this._USDA1IntSelected = value;
                this.IsSendEnabled = true;
                this.InternalContentChanged = true;
                NotifyPropertyChanged("USDA1IntSelected");
            }
        }

        /// <summary>
        /// USDA2IntSelected Public Property
        /// </summary>
        public bool USDA2IntSelected
        {
            get
            {
                return this._USDA2IntSelected;
            }
            set
            {
                // Same chain as USDA1IntSelected.
                this._USDA2IntSelected = value;
                this.IsSendEnabled = true;
                this.InternalContentChanged = true;
                NotifyPropertyChanged("USDA2IntSelected");
            }
        }

        /// <summary>
        /// USDA3IntSelected Public Property
        /// </summary>
        public bool USDA3IntSelected
        {
            get
            {
                return this._USDA3IntSelected;
            }
            set
            {
                // Same chain as USDA1IntSelected, with the two setters called in the other order.
                this._USDA3IntSelected = value;
                this.InternalContentChanged = true;
                this.IsSendEnabled = true;
                NotifyPropertyChanged("USDA3IntSelected");
            }
        }

        /// <summary>
        /// CargoIntSelected Public Property
        /// </summary>
        public bool CargoIntSelected
        {
            get
            {
                return this._CargoIntSelected;
            }
            set
            {
                // Same chain as USDA1IntSelected, for the cargo probe.
                this._CargoIntSelected = value;
                this.InternalContentChanged = true;
                this.IsSendEnabled = true;
                NotifyPropertyChanged("CargoIntSelected");
            }
        }

        /// <summary>
        /// EnablePage Public Property
        /// </summary>
        public bool EnablePage
        {
            get
            {
                return this.enablePage;
            }
            set
            {
                this.enablePage = value;
                NotifyPropertyChanged("EnablePage");
            }
        }
        #endregion

        #region Public APIs
        /// <summary>
        /// Validate input parameters before Calibration
        /// </summary>
        /// <param name="calibType"></param>
        /// <returns></returns>
        bool ValidateBeforeCalibration(CalibrationType calibType, ref string strMsg)
        {
            // Returns true when the inputs for calibType are in range. Otherwise it appends one
            // resource message per failing input to strMsg and clears IsCalibInProgress. Auto and
            // any unlisted type always pass.
            bool result = true;

            float offsetMinValue = 0.0f;

            float offsetMaxValue = 0.0f;

            try
            {
                // Same limits as ProbeOffsetMinValue and ProbeOffsetMaxValue, held as floats so
                // they compare directly with the float? offsets.
                if (ApplicationOptions.TemperatureUnit == DravoVio.Common.TemperatureUnits.Celsius)
                {
                    offsetMinValue = -0.3f;

                    offsetMaxValue = 0.3f;
                }
                else
                {
                    offsetMinValue = -0.5f;

                    offsetMaxValue = 0.5f;
                }

                StringBuilder msg = new StringBuilder();

                switch (calibType)
                {
                    case CalibrationType.Auto:
                        result = true;
                        break;

                    case CalibrationType.Internal:
                        // With a null IceBathTemperature both lifted comparisons are false, so a
                        // missing value passes. In Celsius, 1.2 is above 1.0 and fails.
                        if (this.IceBathTemperature < this.IceBathMinValue || this.IceBathTemperature > this.IceBathMaxValue)
                        {
                            msg.Append(MessageResource.PC_InvalidBathTempMsg);

                            msg.Append(Environment.NewLine);

                            result = false;
                        }
                        break;

                    case CalibrationType.External:
                        if (this.USDA1Selected == true)
                        {
                            // The negated form makes a null offset fail: null >= min is false, so
                            // the inner test is false and the message is added. In Fahrenheit, 0.5
                            // passes and 0.6 fails.
                            if (!(this.USDA1Offset >= offsetMinValue && this.USDA1Offset <= offsetMaxValue))
                            {
                                msg.Append(MessageResource.PC_InvalidUSDA1OffsetMsg);
                                msg.Append(Environment.NewLine);

                                result = false;
                            }
                        }

                        if (this.USDA2Selected == true)
                        {
                            if (!(this.USDA2Offset >= offsetMinValue && this.USDA2Offset <= offsetMaxValue))
                            {
                                msg.Append(MessageResource.PC_InvalidUSDA2OffsetMsg);
                                msg.Append(Environment.NewLine);

                                result = false;
                            }
                        }

                        if (this.USDA3Selected == true)
                        {
                            if (!(this.USDA3Offset >= offsetMinValue && this.USDA3Offset <= offsetMaxValue))
                            {
                                msg.Append(MessageResource.PC_InvalidUSDA3OffsetMsg);
                                msg.Append(Environment.NewLine);

                                result = false;
                            }
                        }

                        if (this.CargoSelected == true)
                        {
                            if (!(this.CargoOffset >= offsetMinValue && this.CargoOffset <= offsetMaxValue))
                            {
                                msg.Append(MessageResource.PC_InvalidCargoOffsetMsg);
                                msg.Append(Environment.NewLine);

                                result = false;
                            }
                        }

                        break;

                    default:
                        break;
                }
                // strMsg is left untouched when validation passes, so the caller's initial value
                // survives.
                if (!result)
                {
                    strMsg = msg.ToString();
                    this.IsCalibInProgress = false;
                }
            }
            catch (Exception e)
            {
                // A failure here is only logged. The method then returns whatever result was set
                // before the exception.
                MessageLogger.LogMessage(e.ToString());
            }
            return result;
        }

        /// <summary>
        /// Refreshes the page from the controller and keeps the refresh timer running. It returns
        /// false when it skips the load: a request is already running, a connect is in progress,
        /// there is no connection, or the page is gone. A failed timer-driven refresh also returns
        /// false. It returns true once it reaches the load, even if the load throws and is only
        /// logged.
        /// </summary>
        public async Task<bool> LoadData()
        {
            bool isConnected = false;
            bool isIncremented = false;

            if (isRequestInprogress)
            {
                return false;
            }
            try
            {
                // While a connection is being set up, the method only makes sure the timer runs,
                // so the load is retried on a later tick.
                if (DravoVio.OnlineServices.ControllerManager.Instance.IsInProcessOfConnecting)
                {
                    if (!isPageDisappeared && !isTimerTurnedOff && !_timer.Enabled)
                    {
                        _timer.Start();
                    }
                    return false;
                }
                // With no controller connection the timer stops and isTimerTurnedOff is set, which
                // also blocks every restart below. Nothing in this class sets it back to false.
                if (!DravoVio.Common.ApplicationOptions.IsConnectedToController)
                {
                    isTimerTurnedOff = true;
                    _timer.Stop();
                    return false;
                }
                // A false result counts as a failed attempt unless a connect is already under way.
                // With three or more failures on record, the next one tries a full reconnect with
                // the stored credentials. If that also fails, the timer is turned off.
                isConnected = await MLControllerInfo.RefreshSystemType();
                if (!isConnected && CommonData.ConnState != ConnectionState.CONNECTING)
                {
                    if (reattemptCounter >= 3)
                    {
                        var connectResult = await ControllerManager.Instance.ConnectToController(ApplicationOptions.UserName, ApplicationOptions.Password);
                        if (connectResult == null || !connectResult.Item1)
                        {
                            isTimerTurnedOff = true;
                            _timer?.Stop();
                            return false;
                        }
                    }
                    else
                    {
                        // isIncremented keeps the finally block from counting this failure a
                        // second time. A timer-driven refresh gives up here and waits for the next
                        // tick; a manual call goes on and tries to load anyway.
                        isIncremented = true;
                        reattemptCounter++;
                        if (this.isFromTimer)
                        {
                            if (!isPageDisappeared && !isTimerTurnedOff && !_timer.Enabled)
                            {
                                _timer.Start();
                            }
                            return false;
                        }
                    }
                }

                if (isPageDisappeared)
                {
                    return false;
                }
                // The mode list is rebuilt on every load with Auto and External only. GetCalibData
                // adds the supply and return modes afterwards when the firmware supports them.
                this.CalibrationModes.Clear();
                this.CalibrationModes.Add(new CalibrationMode { CalibrationType = "Auto" });
                this.CalibrationModes.Add(new CalibrationMode { CalibrationType = "External" });
                isRequestInprogress = true;
                // The data is reset before reading. Auto is then selected and passed to
                // SetCalibration, so every load leaves the page in Auto mode.
                calibrationData.InitializeProbeCalibrationData();
                isConnected = await GetCalibData();
                this.SelectedCalibrationItem = this.CalibrationModes.FirstOrDefault(item => item.CalibrationType == "Auto");
                await SetCalibration(this.SelectedCalibrationItem);
            }
            catch (Exception e)
            {
                reattemptCounter++;
                LogHelper.WriteLog(LogType.EXCEPTION, "EXIT - ProbeCalibration - LoadData - " + e.Message + "\n" + e.StackTrace, "ProbeCalibrationBaseViewModel.cs");
            }
            finally
            {
                // Worked count: starting from 0, three timer refreshes whose RefreshSystemType
                // fails raise the counter to 3. The fourth failure calls ConnectToController. A
                // load where GetCalibData reports a connection resets the count.
                if (!isConnected && !isIncremented)
                {
                    reattemptCounter++;
                }
                else if (isConnected)
                {
                    // A good load ends the run of failed refreshes.
                    reattemptCounter = 0;
                }
                // The timer restarts only while connected, with the page shown and the timer not
                // turned off. isFromTimer is cleared, so the next call counts as manual until it
                // is set again.
                if (ApplicationOptions.IsConnectedToController && !isPageDisappeared && !isTimerTurnedOff && !_timer.Enabled)
                {
                    _timer.Start();
                }
                isRequestInprogress = false;
                isFromTimer = false;
            }
            return true;
        }

        /// <summary>
        /// Get Data From DC
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GetCalibData()
        {
            // Reads probe data through calibrationData and copies it into the bindable properties.
            // It returns response.IsConnected, or false when no response was obtained. The display
            // steps are skipped once the page has disappeared, and every exception is swallowed.
            ProbeDataResponse response = null;
            try
            {
                if (ApplicationOptions.TemperatureUnit == DravoVio.Common.TemperatureUnits.Celsius)
                {
                    this.IceBathMinValue = ICEBATH_MIN_C;
                    this.IceBathMaxValue = ICEBATH_MAX_C;
                    // An ice bath value above the Celsius maximum is taken to be still in
                    // Fahrenheit and converted, so 32 becomes 0. A null value compares false and
                    // is left as it is.
                    if (this.IceBathTemperature > this.IceBathMaxValue)
                    {
                        this.IceBathTemperature = (float)DravoVio.Utilities.DataConversion.ConvertFtoC(this.IceBathTemperature);
                    }
                }
                else
                {
                    this.IceBathMinValue = ICEBATH_MIN_F;
                    this.IceBathMaxValue = ICEBATH_MAX_F;
                    // Mirror case: a value below 30.2 is taken as Celsius and converted, so 0
                    // becomes 32.
                    if (this.IceBathTemperature < this.IceBathMinValue)
                    {
                        this.IceBathTemperature = (float)DravoVio.Utilities.DataConversion.ConvertCtoF(this.IceBathTemperature);
                    }
                }

                if (calibrationData == null)
                    calibrationData = new CalibrationData();

                // The code below reads calibrationData's properties after this call. The response
                // itself supplies only IsConnected.
                response = await this.calibrationData.ReadProbeData();
                if (!isPageDisappeared)
                {
                    if (response != null)
                    {
                        // IsConnected changes only when a response arrives; a null response keeps
                        // the previous state.
                        this.IsConnected = response.IsConnected;
                    }
                    // The list is cleared even when the response is null, then rebuilt from
                    // calibrationData.Probes.
                    this.ProbeDataCollection.Clear();
                    this.IsNewVersion = this.CheckSoftwareVersion();
                    if (this.IsNewVersion)
                    {
                        // Each mode is added only if absent, so repeated calls do not duplicate
                        // the supply and return entries.
                        var externalColl = (this.CalibrationModes.Where(item => item.CalibrationType == "Calibrate Supply Sensors")).ToList();
                        if (externalColl != null && externalColl.Count == 0)
                            this.CalibrationModes.Add(new CalibrationMode { CalibrationType = "Calibrate Supply Sensors" });
                        var returnColl = (this.CalibrationModes.Where(item => item.CalibrationType == "Calibrate Return Sensors")).ToList();
                        if (returnColl != null && returnColl.Count == 0)
                            this.CalibrationModes.Add(new CalibrationMode { CalibrationType = "Calibrate Return Sensors" });
                    }
                    this.ContainerID = calibrationData.ContainerId;

                    this.DCSerialNo = calibrationData.DCSerialNo;

                    this.DCDateTime = DateTimeHelper.GetDateTimeString(calibrationData.DCDateTime);

                    this.CTRLSerialNo = calibrationData.CTRLSerialNo;

                    this.TemperatureUnits = calibrationData.TempUnits;

                    // The default list holds every probe except the four supply and return
                    // sensors, sorted by position. A selected supply or return mode then replaces
                    // the whole list with its own sensors. If both are set, return wins because it
                    // runs last.
                    foreach (ProbeModel probe in calibrationData.Probes.Where(item => item.Position != ProbePosition.RRS && item.Position != ProbePosition.STS && item.Position != ProbePosition.SRS && item.Position != ProbePosition.RTS).OrderBy(x => x.Position).ToList())
                    {
                        this.ProbeDataCollection.Add(probe);
                    }

                    if (IsSupplySelected)
                    {
                        GetSupplySensorsData();
                    }
                    if (IsReturnSelected)
                    {
                        GetReturnSensorsData();
                    }
                    // Overwrites any unit conversion done at the top of the method with the value
                    // just read.
                    this.IceBathTemperature = calibrationData.IceBathTemp;
                    // Each probe gets the current unit string. The four main probes push their
                    // selection, enabled state and offset into the bound properties, and each
                    // selection assignment also flags external content as changed.
                    foreach (ProbeModel probe in calibrationData.Probes)
                    {
                        probe.TempUnits = this.TemperatureUnits;
                        switch (probe.Position)
                        {
                            case ProbePosition.USDA1:
                                this.USDA1Selected = probe.IsSelected;
                                this.USDA1Enabled = probe.IsEnabled;
                                this.USDA1Offset = probe.Offset;
                                break;

                            case ProbePosition.USDA2:
                                this.USDA2Selected = probe.IsSelected;
                                this.USDA2Enabled = probe.IsEnabled;
                                this.USDA2Offset = probe.Offset;
                                break;

                            case ProbePosition.USDA3:
                                this.USDA3Selected = probe.IsSelected;
                                this.USDA3Enabled = probe.IsEnabled;
                                this.USDA3Offset = probe.Offset;
                                break;

                            case ProbePosition.CARGO:
                                this.CargoSelected = probe.IsSelected;
                                this.CargoEnabled = probe.IsEnabled;
                                this.CargoOffset = probe.Offset;
                                break;

                            case ProbePosition.STS:
                                this.STSOffset = probe.Offset;
                                break;

                            case ProbePosition.SRS:
                                this.SRSOffset = probe.Offset;
                                break;

                            case ProbePosition.RRS:
                                this.RRSOffset = probe.Offset;
                                break;

                            case ProbePosition.RTS:
                                this.RTSOffset = probe.Offset;
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The IsSendEnabled setter ignores the assigned value, so this line forces a
                // recompute after every read, whether it succeeded or failed.
                this.IsSendEnabled = CommonData.ConnState == ConnectionState.CONNECTING;
            }
            if (response != null)
                return response.IsConnected;
            return false;
        }

        /// <summary>
        /// Replaces the displayed list with every probe that is neither a main probe nor a supply
        /// sensor, sorted by position. That leaves RTS, RRS and any other positions the data holds.
        /// </summary>
        public void GetReturnSensorsData()
        {
            this.ProbeDataCollection.Clear();
            var ReturnSensorData = calibrationData.Probes.Where(item => item.Position != ProbePosition.USDA1 && item.Position != ProbePosition.USDA2 && item.Position != ProbePosition.USDA3 && item.Position != ProbePosition.CARGO && item.Position != ProbePosition.SRS && item.Position != ProbePosition.STS).OrderBy(x => x.Position).ToList();
            if (ReturnSensorData != null)
            {
                foreach (ProbeModel item in ReturnSensorData)
                {
                    this.ProbeDataCollection.Add(item);
                }
            }
        }

        /// <summary>
        /// Replaces the displayed list with every probe that is neither a main probe nor a return
        /// sensor, sorted by position. That leaves STS, SRS and any other positions.
        /// </summary>
        public void GetSupplySensorsData()
        {
            this.probeDataCollection.Clear();
            var supplySensorData = calibrationData.Probes.Where(item => item.Position != ProbePosition.USDA1 && item.Position != ProbePosition.USDA2 && item.Position != ProbePosition.USDA3 && item.Position != ProbePosition.CARGO && item.Position != ProbePosition.RRS && item.Position != ProbePosition.RTS).OrderBy(x => x.Position).ToList();
            if (supplySensorData != null)
            {
                foreach (ProbeModel item in supplySensorData)
                {
                    this.ProbeDataCollection.Add(item);
                }
            }
        }

        /// <summary>
        /// Only an AC3000 whose datacorder revision is above 5367 counts as new. Revision 5367
        /// itself and every other system type, CCNMP and CCNMP2 included, give false.
        /// </summary>
        private bool CheckSoftwareVersion()
        {
            SystemType systemType = CommonData.SysType;
            switch (systemType)
            {
                case SystemType.AC3000:
                    if (CommonData.DatacorderSoftwareRev > 5367)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case SystemType.CCNMP:
                    return false;
                case SystemType.CCNMP2:
                    return false;
            }
            return false;
        }
        #endregion

        #region Private APIs

        /// <summary>
        /// Handler for StartCommand. It dispatches on the mode name, sets the in-progress, busy and
        /// cancel states, and awaits the matching Do...Calibration. It then reports cancelled,
        /// success or failure, in that order of precedence. A null argument or one that is not a
        /// CalibrationMode does nothing.
        /// </summary>
        private async void StartCalibration(object obj)
        {
            if (obj == null)
            {
                return;
            }
            var calibrationMode = obj as CalibrationMode;
            if (calibrationMode != null)
            {
                if (calibrationMode.CalibrationType.ToString() == "Auto")
                {
                    // A fresh token source for this run; CancelCalibration cancels this one.
                    tokenSource = new CancellationTokenSource();
                    // For newer firmware the list is narrowed to the four main probes, with their
                    // results set to placeholder text. Each main probe is also marked
                    // Isstartcaldone.
                    if (this.IsNewVersion)
                    {
                        probeDataCollection.Clear();
                        foreach (ProbeModel item in calibrationData.Probes)
                        {
                            if (item.Position == ProbePosition.USDA1 || item.Position == ProbePosition.USDA2 || item.Position == ProbePosition.USDA3 || item.Position == ProbePosition.CARGO)
                            {
                                item.Result = "----";
                                probeDataCollection.Add(item);
                            }
                        }
                        foreach (ProbeModel item in calibrationData.Probes)
                        {
                            #region Switch
                            switch (item.Position)
                            {
                                case ProbePosition.USDA1:
                                    {
                                        item.Isstartcaldone = true;
                                    }
                                    break;

                                case ProbePosition.USDA2:
                                    {
                                        item.Isstartcaldone = true;
                                    }
                                    break;

                                case ProbePosition.USDA3:
                                    {
                                        item.Isstartcaldone = true;
                                    }
                                    break;

                                case ProbePosition.CARGO:
                                    {
                                        item.Isstartcaldone = true;
                                    }
                                    break;
                            }

                            #endregion
                        }
                    }
                    CalibInfo calibInfo = new InternalCalibInfo();
                    calibInfo.CalType = CalibrationType.Auto;
                    calibInfo.Version = this.IsNewVersion;
                    this.ShowBusyIndicator = true;
                    // IsCalibInProgress goes true before IsSendEnabled is assigned, so the
                    // recompute yields false. After the run the reverse order lets the recompute
                    // enable sending again.
                    this.IsCalibInProgress = true;
                    IsSendEnabled = false;
                    IsCancelEnabled = true;
                    bool isCalibCompt = await this.DoAutoCalibration(calibInfo.Version, tokenSource.Token);
                    this.IsCalibInProgress = false;
                    this.ShowBusyIndicator = false;
                    // Cancellation is checked before the result, so a run cancelled after it
                    // completed is still reported as cancelled.
                    if (tokenSource.IsCancellationRequested)
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_ClibCancelledMsg,
                         IconType.Warning);
                    }
                    else if (isCalibCompt)
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_CalibSuccessMsg,
                         IconType.OK);
                    }
                    else
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_CalibFailedMsg,
                            IconType.Error);
                    }
                    // The message is awaited before this point, so sending stays disabled while
                    // the dialog is open.
                    this.IsSendEnabled = true;
                    IsCancelEnabled = false;
                }
                else if (calibrationMode.CalibrationType.ToString() == "External")
                {
                    // External needs at least one selected probe. Otherwise a warning is shown and
                    // no token source is created.
                    if (!this.USDA1Selected && !this.USDA2Selected && !this.USDA3Selected && !this.CargoSelected)
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_NoProbesSelectedMsg,
                         IconType.Warning);
                        return;
                    }

                    tokenSource = new CancellationTokenSource();

                    string msg = string.Empty;
                    // On failure ValidateBeforeCalibration has already cleared IsCalibInProgress,
                    // and the run stops without any write to the DC.
                    if (!this.ValidateBeforeCalibration(CalibrationType.External, ref msg))
                    {
                        return;
                    }

                    this.IsCalibInProgress = true;
                    // The selections and offsets are copied here, so edits made while the run is
                    // awaited do not change what is sent.
                    ExternalCalibInfo calibInfo = new ExternalCalibInfo();
                    calibInfo.CalType = CalibrationType.External;
                    calibInfo.IsUSDA1Selected = this.USDA1Selected;
                    calibInfo.IsUSDA2Selected = this.USDA2Selected;
                    calibInfo.IsUSDA3Selected = this.USDA3Selected;
                    calibInfo.IsCargoSelected = this.CargoSelected;
                    calibInfo.USDA1OffSet = this.USDA1Offset;
                    calibInfo.USDA2OffSet = this.USDA2Offset;
                    calibInfo.USDA3OffSet = this.USDA3Offset;
                    calibInfo.CargoOffSet = this.CargoOffset;
                    calibInfo.Version = this.IsNewVersion;
                    this.ShowBusyIndicator = true;
                    IsSendEnabled = false;
                    IsCancelEnabled = true;

                    bool isCalibCompt = await this.DoExternalCalibration(calibInfo, tokenSource.Token);
                    this.IsCalibInProgress = false;
                    this.ShowBusyIndicator = false;
                    if (tokenSource.IsCancellationRequested)
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_ClibCancelledMsg,
                         IconType.Warning);
                    }
                    else if (isCalibCompt)
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_CalibSuccessMsg,
                         IconType.OK);
                    }
                    else
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_CalibFailedMsg,
                            IconType.Error);
                    }
                    this.IsSendEnabled = true;
                    IsCancelEnabled = false;
                }
                else if (calibrationMode.CalibrationType.ToString() == "Calibrate Supply Sensors")
                {
                    // Supply and Return skip validation and any list setup. The token source is
                    // created after the UI flags are set, before the run starts.
                    this.IsCalibInProgress = true;
                    this.ShowBusyIndicator = true;
                    IsSendEnabled = false;
                    IsCancelEnabled = true;
                    tokenSource = new CancellationTokenSource();
                    bool isCalibCompt = await this.DoSupplySensorsCalibration(tokenSource.Token);
                    this.IsCalibInProgress = false;
                    this.ShowBusyIndicator = false;
                    if (tokenSource.IsCancellationRequested)
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_ClibCancelledMsg,
                         IconType.Warning);
                    }
                    else if (isCalibCompt)
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_CalibSuccessMsg,
                         IconType.OK);
                    }
                    else
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_CalibFailedMsg,
                            IconType.Error);
                    }
                    this.IsSendEnabled = true;
                    IsCancelEnabled = false;
                }
                else if (calibrationMode.CalibrationType.ToString() == "Calibrate Return Sensors")
                {
                    this.IsCalibInProgress = true;
                    this.ShowBusyIndicator = true;
                    IsSendEnabled = false;
                    IsCancelEnabled = true;
                    tokenSource = new CancellationTokenSource();
                    bool isCalibCompt = await this.DoReturnSensorsCalibration(tokenSource.Token);
                    this.IsCalibInProgress = false;
                    this.ShowBusyIndicator = false;
                    if (tokenSource.IsCancellationRequested)
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_ClibCancelledMsg,
                         IconType.Warning);
                    }
                    else if (isCalibCompt)
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_CalibSuccessMsg,
                         IconType.OK);
                    }
                    else
                    {
                        await this.messageService.Show("Probe Calibration", MessageResource.PC_CalibFailedMsg,
                            IconType.Error);
                    }
                    this.IsSendEnabled = true;
                    IsCancelEnabled = false;
                }
            }
        }

        /// <summary>
        /// Writes command 10, then lets CheckResults poll until both supply sensors report a result
        /// or five minutes pass. It returns CalibDone, which becomes true only when IsNewCalibDone
        /// ended up true. On cancellation the finally block sends the cancel command and reloads
        /// the page data.
        /// </summary>
        private async Task<bool> DoSupplySensorsCalibration(CancellationToken cancellationToken)
        {
            byte[] arbyBytes = new byte[1];
            try
            {
                MessageLogger.LogMessage("Starting Supply Sensor Calibration");
                this.CalibDone = false;
                if (!cancellationToken.IsCancellationRequested)
                {
                    arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_10_VALUE;
                    await this.WriteToDC(this.DCAddress, arbyBytes, 1);
                    // A cancel seen right after the write sends the cancel command here. The next
                    // check then throws the sentinel into the catch below.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        await this.DoCancel(true);
                    }
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        await CheckResults(cancellationToken);
                        // CheckResults returns quietly on timeout or cancellation, so the outcome
                        // is read from IsNewCalibDone, which ReadCalibrationAfterInterval sets.
                        if (calibrationData.IsNewCalibDone != true)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        throw (calibCancelledEx);
                    }
                }
                else
                {
                    throw (calibCancelledEx);
                }
                this.CalibDone = true;
                MessageLogger.LogMessage("Supply Sensor Calibration Completed");
            }
            catch (CalibrationCancelledException)
            {
                // A CCNException comes from WriteToDC when a commit fails. Other exception types
                // are not caught here.
                _cancelledByUser = true;
                MessageLogger.LogMessage("Supply Sensor Calibration Cancelled.");
            }
            catch (CCNException cex)
            {
                _cancelledByUser = false;
                MessageLogger.LogMessage("CCNException : " + cex.Message);
            }
            finally
            {
                // Only a cancelled run reloads the page here; a completed or failed run leaves the
                // polled results on screen.
                if (cancellationToken.IsCancellationRequested)
                {
                    if (await DoCancel(true) == StatusCodes.Success)
                    {
                        this.CalibDone = false;
                    }
                    //reset UI
                    await this.GetCalibData();
                }
            }
            return this.CalibDone;
        }

        /// <summary>
        /// Same flow as the supply variant, using command 11 and waiting for RTS and RRS. There is
        /// no extra cancel check right after the write.
        /// </summary>
        private async Task<bool> DoReturnSensorsCalibration(CancellationToken cancellationToken)
        {
            byte[] arbyBytes = new byte[1];
            try
            {
                MessageLogger.LogMessage("Starting Return Sensor Calibration");
                this.CalibDone = false;
                if (!cancellationToken.IsCancellationRequested)
                {
                    arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_11_VALUE;
                    await this.WriteToDC(this.DCAddress, arbyBytes, 1);
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        await CheckResults(cancellationToken);
                        if (calibrationData.IsNewCalibDone != true)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        throw (calibCancelledEx);
                    }
                }
                else
                {
                    throw (calibCancelledEx);
                }
                this.CalibDone = true;
                MessageLogger.LogMessage("Return Sensor Calibration Completed");
            }
            catch (CalibrationCancelledException )
            {
                _cancelledByUser = true;
                MessageLogger.LogMessage("Supply Sensor Calibration Cancelled.");
            }
            catch (CCNException cex)
            {
                _cancelledByUser = false;
                MessageLogger.LogMessage("CCNException : " + cex.Message);
            }
            finally
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    if (await DoCancel(true) == StatusCodes.Success)
                    {
                        this.CalibDone = false;
                    }
                    //reset UI
                    await this.GetCalibData();
                }
            }
            return this.CalibDone;
        }

        /// <summary>
        /// Copies the first DataLength bytes of dataBytes into a new buffer, queues it in the
        /// shared cache for Address, and commits. A status other than Success or BTDIsLoginPending
        /// is thrown as CCNException; otherwise it returns true. Callers reuse one array, so
        /// DataLength decides how much is sent.
        /// </summary>
        private async Task<bool> WriteToDC(byte Address, byte[] dataBytes, int DataLength)
        {

            StatusCodes status = StatusCodes.Success;
            if (_tbcache == null)
                _tbcache = new TableBlockCache();
            byte[] buffer = new byte[DataLength];
            // A DataLength larger than dataBytes.Length makes Array.Copy throw ArgumentException
            // rather than CCNException.
            Array.Copy(dataBytes, 0, buffer, 0, DataLength);
            _tbcache.WriteCacheEntry(Address, 0x08, 0x01, 0, buffer, -1);
            status = await _tbcache.CommitCache();
            if (status != StatusCodes.Success && status != StatusCodes.BTDIsLoginPending)
            {
                throw new CCNException(status, "Error Writing Calibration Data....", LoggingType.Production);
            }
            return true;
        }

        /// <summary>
        /// Sends the cancel command only while CalibDone is false. A finished calibration returns
        /// CancelFailure without writing anything. A write error is logged here and also returns
        /// CancelFailure.
        /// </summary>
        private async Task<StatusCodes> DoCancel(bool _newVersion)
        {
            StatusCodes status = StatusCodes.CancelFailure;
            try
            {
                MessageLogger.LogMessage("Cancelling Calibration");
                if (!CalibDone)
                {
                    byte[] arbyBytes = new byte[1];
                    // The flag selects the code: false writes command 4 and true writes 13.
                    // DoSupplySensorsCalibration, DoReturnSensorsCalibration, CheckResults and
                    // CancelCalibration pass true; DoExternalCalibration and DoAutoCalibration
                    // pass their version flag.
                    if (_newVersion != true)
                    {
                        arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_4_VALUE;
                    }
                    else
                    {
                        arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_13_VALUE;

                    }
                    await this.WriteToDC(this.DCAddress, arbyBytes, 1);
                    status = StatusCodes.Success;
                }
                else
                {
                    status = StatusCodes.CancelFailure;
                }
            }
            catch (CCNException cex)
            {
                MessageLogger.LogMessage("CCNException : " + cex.Message);
            }
            finally
            {
                MessageLogger.LogMessage("Cancelling COmplete " + status.ToString());
            }
            return status;
        }

        /// <summary>
        /// Sends the External sequence with one-second pauses: command 8, then command 3 with a
        /// probe selection byte, then command 9 with four scaled offsets, then command 6.
        /// Cancellation is checked only before the command 3 and command 9 writes. Once command 6
        /// is written, CalibDone becomes true. The finally block always reloads data, first sending
        /// the cancel command if cancellation was requested.
        /// </summary>
        public async Task<bool> DoExternalCalibration(ExternalCalibInfo extCalibInfo, CancellationToken cancellationToken)
        {
            bool isUSDA1Calib = extCalibInfo.IsUSDA1Selected;
            bool isUSDA2Calib = extCalibInfo.IsUSDA2Selected;
            bool isUSDA3Calib = extCalibInfo.IsUSDA3Selected;
            bool isCargoCalib = extCalibInfo.IsCargoSelected;
            // A null offset becomes 0, so a probe with no value sends zero.
            float? fUSDA1OffSet = extCalibInfo.USDA1OffSet ?? 0;
            float? fUSDA2OffSet = extCalibInfo.USDA2OffSet ?? 0;
            float? fUSDA3OffSet = extCalibInfo.USDA3OffSet ?? 0;
            float? fCargoOffSet = extCalibInfo.CargoOffSet ?? 0;
            byte[] arbyBytes = new byte[13];

            try
            {
                MessageLogger.LogMessage("Starting ExternalCalibration");
                this.CalibDone = false;

                // An offset is a temperature difference, so 32 is added before the absolute
                // conversion. If ConvertFtoC applies (F − 32) × 5/9, the result is a Celsius
                // difference: 0.5 °F becomes about 0.278 °C.
                if(ApplicationOptions.TemperatureUnit!=DravoVio.Common.TemperatureUnits.Celsius)
                {
                    fUSDA1OffSet = (float)DataConversion.ConvertFtoC(fUSDA1OffSet + 32);
                    fUSDA2OffSet = (float)DataConversion.ConvertFtoC(fUSDA2OffSet + 32);
                    fUSDA3OffSet = (float)DataConversion.ConvertFtoC(fUSDA3OffSet + 32);
                    fCargoOffSet = (float)DataConversion.ConvertFtoC(fCargoOffSet + 32);
                }
                arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_8_VALUE;
                await this.WriteToDC(this.DCAddress, arbyBytes, 1);
                await this.WaitOneSecond();
                if (!cancellationToken.IsCancellationRequested)
                {
                    arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_3_VALUE;
                    // Selection bits 2 to 5 stand for USDA1, USDA2, USDA3 and Cargo. If XpowerY(2,
                    // n) gives 2 to the n, USDA1 with Cargo gives 4 + 32 = 36. Only bytes 0 and 1
                    // of the array are sent.
                    arbyBytes[1] = (byte)((DataConversion.XpowerY(2, 2) * (isUSDA1Calib ? 1 : 0)) + (DataConversion.XpowerY(2, 3) * (isUSDA2Calib ? 1 : 0)) + (DataConversion.XpowerY(2, 4) * (isUSDA3Calib ? 1 : 0)) + (DataConversion.XpowerY(2, 5) * (isCargoCalib ? 1 : 0)));
                    await this.WriteToDC(this.DCAddress, arbyBytes, 2);
                }
                else
                {
                    throw (calibCancelledEx);
                }
                await this.WaitOneSecond();
                // Payload layout: byte 0 is the command and bytes 1 to 4 are two zero words. The
                // USDA1, USDA2, USDA3 and Cargo offsets follow as 16-bit values at offsets 5, 7, 9
                // and 11, in BitConverter's byte order. Each offset is multiplied by 100 and
                // truncated toward zero: 0.278 gives 27 and −0.3 gives −30.
                arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_9_VALUE;
                Array.Copy(BitConverter.GetBytes((short)(0)), 0, arbyBytes, 1, 2);
                Array.Copy(BitConverter.GetBytes((short)(0)), 0, arbyBytes, 3, 2);
                Array.Copy(BitConverter.GetBytes((short)(fUSDA1OffSet * OFFSET_MULT_FACTOR)), 0, arbyBytes, 5, 2);
                Array.Copy(BitConverter.GetBytes((short)(fUSDA2OffSet * OFFSET_MULT_FACTOR)), 0, arbyBytes, 7, 2);
                Array.Copy(BitConverter.GetBytes((short)(fUSDA3OffSet * OFFSET_MULT_FACTOR)), 0, arbyBytes, 9, 2);
                Array.Copy(BitConverter.GetBytes((short)(fCargoOffSet * OFFSET_MULT_FACTOR)), 0, arbyBytes, 11, 2);
                if (!cancellationToken.IsCancellationRequested)
                {
                    await this.WriteToDC(this.DCAddress, arbyBytes, 13);
                }
                else
                {
                    throw (calibCancelledEx);
                }
                await this.WaitOneSecond();
                // Command 6 reuses the array with length 1, so only the command byte goes out. It
                // is written without a cancellation check.
                arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_6_VALUE;
                await this.WriteToDC(this.DCAddress, arbyBytes, 1);
                this.CalibDone = true;
                MessageLogger.LogMessage("Completed ExternalCalibration");
            }
            catch (CalibrationCancelledException)
            {
                this.CalibDone = false;
                _cancelledByUser = true;
                MessageLogger.LogMessage("ExternalCalibration Cancelled.");
            }
            catch (CCNException cex)
            {
                this.CalibDone = false;
                MessageLogger.LogMessage("CCNException : " + cex.Message);
            }
            finally
            {
                // Unlike the supply and return variants, the reload here runs on every outcome,
                // which also refreshes the offsets shown after a successful send.
                if (cancellationToken.IsCancellationRequested)
                {
                    if (await DoCancel(extCalibInfo.Version) == StatusCodes.Success)
                    {
                        this.CalibDone = false;
                    }
                }
                //reset UI
                await this.GetCalibData();
            }
            return this.CalibDone;
        }

        /// <summary>
        /// Non-blocking pause of CALIB_SLEEP_PERIOD milliseconds. It takes no token, so
        /// cancellation cannot cut it short.
        /// </summary>
        private async Task<bool> WaitOneSecond()
        {
            await Task.Delay(ProbeCalibrationBaseViewModel.CALIB_SLEEP_PERIOD);
            return true;
        }

        /// <summary>
        /// Polls every 15 seconds for up to 300 seconds, calling ReadCalibrationAfterInterval until
        /// calibrationData.IsNewCalibDone turns true. A timeout just ends the loop. Cancellation is
        /// noticed after the current delay, thrown as the sentinel and caught here, and the finally
        /// block writes cancel command 13. Callers read IsNewCalibDone rather than the returned
        /// CalibDone.
        /// </summary>
        private async Task<bool> CheckResults(CancellationToken cancellationToken)
        {
            try
            {
                int pbvalue = 0;
                // The deadline is wall-clock time taken once. Each round waits before it reads, so
                // a round that starts just before the deadline still waits and reads once more,
                // giving about 20 rounds.
                DateTime timeouttime = DateTime.Now.AddSeconds(300);
                while (DateTime.Now <= timeouttime)
                {
                    MessageLogger.LogMessage("Thread before sleep");
                    pbvalue += 5;
                    // The delay takes no token, so a cancel made during the wait is seen only
                    // after the full 15 seconds.
                    await Task.Delay(15000);
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        await this.ReadCalibrationAfterInterval();
                        MessageLogger.LogMessage("Thread After sleep");
                    }
                    else
                    {
                        this.CalibDone = false;
                        throw (calibCancelledEx);
                    }

                    if (calibrationData.IsNewCalibDone == true)
                    {
                        break;
                    }
                }
            }
            catch (CalibrationCancelledException)
            {

            }
            finally
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    if (await DoCancel(true) == StatusCodes.Success)
                    {
                        this.CalibDone = false;
                    }
                }
            }
            return this.CalibDone;
        }

        /// <summary>
        /// Reads post-calibration data, rebuilds the displayed list with the sensors of the active
        /// mode, and sets calibrationData.IsNewCalibDone when each of those sensors reports Passed
        /// or Failed. Supply is tested first, then Return, then Auto. With none set, the list stays
        /// empty and the flag is unchanged. Errors are logged, the ice bath input is reset in every
        /// case, and the method returns CalibDone.
        /// </summary>
        public async Task<bool> ReadCalibrationAfterInterval()
        {
            try
            {
                if (calibrationData == null)
                    calibrationData = new CalibrationData();

                await calibrationData.ReadAfterCalibration();

                if (probeDataCollection != null)
                {
                    this.probeDataCollection.Clear();
                }
                if (this.IsSupplySelected)
                {
                    // These flags start false on each call, so a sensor counts only if this read
                    // reports a result for it.
                    bool isStsChecked = false;
                    bool isSrsChecked = false;
                    foreach (ProbeModel item in calibrationData.Probes)
                    {
                        if (item.Position == ProbePosition.STS || item.Position == ProbePosition.SRS)
                        {
                            if (item.Position == ProbePosition.SRS)
                            {
                                if (item.Result == "Passed" || item.Result == "Failed")
                                {
                                    isSrsChecked = true;
                                }
                            }
                            if (item.Position == ProbePosition.STS)
                            {
                                if (item.Result == "Passed" || item.Result == "Failed")
                                {
                                    isStsChecked = true;
                                }
                            }

                            // The flag is rewritten on each matching probe, so its final value
                            // shows whether both STS and SRS had a result by the last of them. If
                            // neither sensor is present, the flag keeps its previous value.
                            if (isSrsChecked && isStsChecked)
                            {
                                this.calibrationData.IsNewCalibDone = true;
                            }
                            else
                            {
                                this.calibrationData.IsNewCalibDone = false;
                            }
                            if (this.probeDataCollection != null)
                            {
                                this.probeDataCollection.Add(item);
                            }
                        }
                    }
                }
                else if (this.IsReturnSelected)
                {
                    bool isRtsChecked = false;
                    bool isRrsChecked = false;
                    foreach (ProbeModel item in calibrationData.Probes)
                    {
                        if (item.Position == ProbePosition.RTS || item.Position == ProbePosition.RRS)
                        {
                            if (item.Position == ProbePosition.RRS)
                            {
                                if (item.Result == "Passed" || item.Result == "Failed")
                                {
                                    isRrsChecked = true;
                                }
                            }
                            if (item.Position == ProbePosition.RTS)
                            {
                                if (item.Result == "Passed" || item.Result == "Failed")
                                {
                                    isRtsChecked = true;
                                }
                            }

                            // Same rule as the supply case, applied to RTS and RRS.
                            if (isRrsChecked && isRtsChecked)
                            {
                                this.calibrationData.IsNewCalibDone = true;
                            }
                            else
                            {
                                this.calibrationData.IsNewCalibDone = false;
                            }
                            if (this.probeDataCollection != null)
                            {
                                this.probeDataCollection.Add(item);
                            }
                        }
                    }
                }
                else if (this.IsAutoSelected)
                {
                    bool isUSDA1Checked = false;
                    bool isUSDA2Checked = false;
                    bool isUSDA3Checked = false;
                    bool isCARGOChecked = false;
                    foreach (ProbeModel item in this.calibrationData.Probes)
                    {
                        if (item.Position == ProbePosition.USDA1 || item.Position == ProbePosition.USDA2 || item.Position == ProbePosition.USDA3 || item.Position == ProbePosition.CARGO)
                        {
                            if (item.Position == ProbePosition.USDA1)
                            {
                                if (item.Result == "Passed" || item.Result == "Failed")
                                {
                                    isUSDA1Checked = true;
                                }
                            }
                            if (item.Position == ProbePosition.USDA2)
                            {
                                if (item.Result == "Passed" || item.Result == "Failed")
                                {
                                    isUSDA2Checked = true;
                                }
                            }
                            if (item.Position == ProbePosition.USDA3)
                            {
                                if (item.Result == "Passed" || item.Result == "Failed")
                                {
                                    isUSDA3Checked = true;
                                }
                            }
                            if (item.Position == ProbePosition.CARGO)
                            {
                                if (item.Result == "Passed" || item.Result == "Failed")
                                {
                                    isCARGOChecked = true;
                                }
                            }
                            if (this.probeDataCollection != null)
                            {
                                this.probeDataCollection.Add(item);
                            }
                        }
                    }
                    // Auto needs a result from all four main probes. A probe missing from Probes
                    // leaves its local flag false, which keeps IsNewCalibDone false.
                    if (isUSDA1Checked && isUSDA2Checked && isUSDA3Checked && isCARGOChecked)
                    {
                        this.calibrationData.IsNewCalibDone = true;
                    }
                    else
                    {
                        this.calibrationData.IsNewCalibDone = false;
                    }

                }
            }
            catch (Exception e)
            {
                MessageLogger.LogMessage(e.ToString());
            }
            finally
            {
                // Runs even when the read throws, so the ice bath input and internal selections
                // are reset after every poll.
                ResetProbeDataAfterCalibration();
            }
            return this.CalibDone;
        }

        /// <summary>
        /// Handler for CancelCommand. It asks for confirmation; when the dialog returns 0 it
        /// disables the cancel button and clears CalibDone so DoCancel will write. It then cancels
        /// the current token source and writes cancel command 13 at once. The running
        /// Do...Calibration method sees the token at its next check and runs its own cleanup.
        /// </summary>
        private async void CancelCalibration(object obj)
        {
            if (tokenSource == null)
                return;

            var res = await this.messageService.Show("Cancel Operation", MessageResource.PC_ClibCancelPromptMsg,
                IconType.Warning, MessageBoxButtons.YesNo);

            if (res == 0)
            {
                IsCancelEnabled = false;
                this.CalibDone = false;
                _cancelledByUser = true;
                tokenSource.Cancel();
                if (tokenSource.IsCancellationRequested)
                {
                    await this.DoCancel(true);
                }
                // A recompute that stays false while IsCalibInProgress is still true, and becomes
                // true only when the run's own finish sets it.
                IsSendEnabled = true;
            }
        }
        /// <summary>
        /// Returns the ice bath input to the freezing point in the current unit: 0 °C, or its
        /// Fahrenheit equivalent. It also clears the four Int selections; each goes through its
        /// setter, which marks internal content as changed and recomputes the send state.
        /// </summary>
        private void ResetProbeDataAfterCalibration()
        {
            try
            {
                if(ApplicationOptions.TemperatureUnit==DravoVio.Common.TemperatureUnits.Celsius)
                {
                    IceBathTemperature = 0;
                }
                else
                {
                    IceBathTemperature = (float)DataConversion.ConvertCtoF(0);
                }
                this.USDA1IntSelected = this.USDA2IntSelected = this.USDA3IntSelected = this.CargoIntSelected = false;
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
        }

        /// <summary>
        /// Newer firmware writes command 12 and waits for results through CheckResults, returning
        /// false unless all four main probes reported. Older firmware writes command 7, waits one
        /// second and counts that as done. The finally block sends the cancel code for the version
        /// if cancellation was requested, and always reloads the page data.
        /// </summary>
        private async Task<bool> DoAutoCalibration(bool Isversion, CancellationToken cancellationToken)
        {
            byte[] arbyBytes = new byte[1];
            try
            {
                MessageLogger.LogMessage("Starting AutoCalibration");
                this.CalibDone = false;

                if (!cancellationToken.IsCancellationRequested)
                {
                    if (Isversion)
                    {
                        arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_12_VALUE;
                        await this.WriteToDC(this.DCAddress, arbyBytes, 1);
                        if (!cancellationToken.IsCancellationRequested)
                        {
                            await CheckResults(cancellationToken);
                            if (calibrationData.IsNewCalibDone != true)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            throw (calibCancelledEx);
                        }
                    }
                    else
                    {
                        arbyBytes[0] = ProbeCalibrationBaseViewModel.CALIB_COMMAND_7_VALUE;
                        await this.WriteToDC(this.DCAddress, arbyBytes, 1);
                        await this.WaitOneSecond();
                    }
                }
                else
                {
                    this.CalibDone = false;
                    throw (calibCancelledEx);
                }
                this.CalibDone = true;
                MessageLogger.LogMessage("AutoCalibration Completed");
            }
            catch (CalibrationCancelledException)
            {
                _cancelledByUser = true;
                MessageLogger.LogMessage("ExternalCalibration Cancelled.");
            }
            catch (CCNException cex)
            {
                _cancelledByUser = false;
                MessageLogger.LogMessage("CCNException : " + cex.Message);
            }
            finally
            {
                if (cancellationToken.IsCancellationRequested)
                {
                    if (await DoCancel(Isversion) == StatusCodes.Success)
                    {
                        this.CalibDone = false;
                    }
                }
                //reset UI
                await this.GetCalibData();
            }
            return CalibDone;
        }
        #endregion
    }
}
