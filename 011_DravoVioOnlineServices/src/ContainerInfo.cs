/*
 * Holds a container's controller and datacorder values as properties that raise PropertyChanged,
 * and moves them to and from the controller through MLAttribute objects. InitializeContainerInfo
 * must run first: it sets the setpoint bounds, builds the Attributes list from MLControllerInfo
 * for the current datacorder revision and system type, prepares the configuration reader and
 * refills the shared static CTRLModes table. Read then reads each readable attribute and routes
 * its value by AttributeID into a property, using CTRLModes to turn the mode byte into text, while
 * ReadForInterrogationManager and ReadDataCorderTime read narrower subsets. Write and
 * WriteDataCorderDateTime copy property values back into attributes, send ReadOnly ones through
 * the active strategy's write-only counterpart, and then commit the data cache. In demo mode the
 * configuration reader and the attribute list stay unset and the mode table stays empty.
 */
using DravoVio.Common;
using DravoVio.DomainObjects;
using static DravoVio.DomainObjects.TBCache;
using System;
using System.Collections.Generic;
using DravoVio.OnlineServices.Configuration;
using DravoVio.Utilities;
using System.Threading.Tasks;

namespace DravoVio.OnlineServices
{
    /// <summary>
    /// ML3 Online Service Container Data
    /// </summary>
    public class ContainerInfo : System.ComponentModel.INotifyPropertyChanged
    {
        #region Container Attribute Constants
        /// <summary>
        /// The IDs below are passed to MLControllerInfo.GetAttribute together with the datacorder
        /// revision and system type. Read and Write match them against each attribute's AttributeID
        /// to decide which property receives or supplies the value. Several other IDs are used as
        /// bare numbers in those methods instead of constants, so a change to an ID must be made in
        /// every switch and condition that uses it.
        /// </summary>
        public const int Container_DCDateTime = 43;     // Datacorder Date based on the Datacorder Software type
        public const int Container_DCConfig = 45;       // Datacorder Config based on the Datacorder Software type
        public const int Container_DCLoggingInterval = 49;      // Datacorder Logging Interval based on the Datacorder Software type
        public const int Container_LastTripStart = 30;      // Last Trip Start based on the Datacorder Software type
        public const int Container_ControllerSerailNum = 29;        // Controller Serial Number Based on the Datacorder Software type
        public const int Container_DataCorderSerialNum = 55;        // Datacorder Serial Number Based on the Datacorder Software type
        public const int Container_Setpoint = 1;
        public const int Container_ReturnTemp = 234;
        public const int Container_SupplyTemp = 233;
        public const int Container_ControlMode = 4;
        public const int Container_ID = 5;
        public const int Container_CompressorHourMeter = 6;
        public const int Container_Configuration = 14;
        public const int Container_Probe = 954;// Number of Container Probe
        #endregion

        #region Private Properties
        /// <summary>
        /// Backing fields for the notifying properties. Each public setter stores the value and
        /// then raises PropertyChanged with the property's name. Assigning a field directly, as
        /// InitializeContainerInfo does for the setpoint bounds, changes the value without
        /// notifying bindings.
        /// </summary>
        private DateTime? _dcDateTime;
        private string _dcSensorConfig;
        private int? _dCLoggingInterval;
        private DateTime? _lastTripStart;
        /// <summary>
        /// The nullable readings stay null until a successful read assigns them, so an unread value
        /// is distinguishable from a real zero.
        /// </summary>
        private float? _setpoint;//2
        /// <summary>
        /// Not nullable: these bounds start at 0 and get their range only when
        /// InitializeContainerInfo runs.
        /// </summary>
        private float _setpointMinValue;//2
        private float _setpointMaxValue;//2
        private string _setpointUnits;//2
        private string _containerId;//3
        private int? _compressorHourMeter;//4
        private string _controllerName;//5
        private string _controllerSerialNumber;//6
        private string _dataCorderSerialNumber;//7
        private string _caSerialNumber;//7
        private string _dataCorderSoftwareRevision;//7
        private float? _returnTemp;//10
        private float? _supplyTemp;//11
        private string _controlMode;//12
        #endregion

        #region Public Properties
        /// <summary>
        /// Containers(s) attributes collection
        /// </summary>
        public List<MLAttribute> Attributes
        {
            // Null until InitializeContainerInfo creates it outside demo mode. The read and write
            // methods all iterate or search this list, so they need initialization first; if they
            // run without it, each catches and logs the resulting exception. Entries may be null
            // when a lookup finds nothing, and every loop skips null entries.
            get;
            set;
        }

        /// <summary>
        /// Date and Time container's DataCorder based on the revision.
        /// </summary>
        public DateTime? DCDateTime
        {
            // When no value is stored, whether before the first read or after ReadDataCorderTime
            // clears it and the read then fails, the getter returns the local device's current
            // time instead of null. Readers and both write methods therefore always see a value.
            get
            {
                if (_dcDateTime != null)
                {
                    return _dcDateTime;
                }
                else
                { return DateTime.Now; }
            }
            set
            {
                _dcDateTime = value;

                // Notification is raised on every assignment, including one that stores the same
                // value again, because no equality check is made.
                OnPropertyChanged("DCDateTime");
            }
        }

        /// <summary>
        /// Container's DataCoder Sensor Configuration based on the revision.
        /// </summary>
        public string DCSensorConfig
        {
            get
            {
                return _dcSensorConfig;
            }
            set
            {
                _dcSensorConfig = value;

                OnPropertyChanged("DCSensorConfig");
            }
        }

        /// <summary>
        /// Container's DataCorder Logging Interval based on the revision.
        /// </summary>
        public int? DCLoggingInterval
        {
            // Read fills this from a single byte that is widened to int, so a value read from the
            // controller lies between 0 and 255.
            get
            {
                return _dCLoggingInterval;
            }
            set
            {
                _dCLoggingInterval = value;

                OnPropertyChanged("DCLoggingInterval");
            }
        }

        /// <summary>
        /// Container's Last trip Start Date and Time.
        /// </summary>
        public DateTime? LastTripStart
        {
            // Read fills this only over a BLE connection. ReadForInterrogationManager clears it
            // first and then reads it on any connection type.
            get
            {
                return _lastTripStart;
            }
            set
            {
                _lastTripStart = value;

                OnPropertyChanged("LastTripStart");
            }
        }

        /// <summary>
        /// Setpoint temperature of the container(s)
        /// </summary>
        public float? Setpoint
        {
            get
            {
                // Filled by Read from the Container_Setpoint attribute and copied back into that
                // attribute by Write, so a value assigned here is sent to the controller on the
                // next Write call.
                return _setpoint;
            }
            set
            {
                _setpoint = value;

                OnPropertyChanged("Setpoint");
            }
        }
        /// <summary>
        /// Setpoint Minimum temperature of the container(s)
        /// </summary>
        public float SetpointMinValue
        {
            // Holds the lower bound set by InitializeContainerInfo in the user's temperature unit;
            // the class does not check Setpoint against it.
            get
            {
                return _setpointMinValue;
            }
            set
            {
                _setpointMinValue = value;

                OnPropertyChanged("SetpointMinValue");
            }
        }

        /// <summary>
        /// Setpoint Maximum temperature of the container(s)
        /// </summary>
        public float SetpointMaxValue
        {
            get
            {
                return _setpointMaxValue;
            }
            set
            {
                _setpointMaxValue = value;

                OnPropertyChanged("SetpointMaxValue");
            }
        }

        /// <summary>
        /// Setpoint Measuring units of the container(s)
        /// </summary>
        public string SetpointUnits
        {
            // Set near the end of Read from the application's temperature unit option rather than
            // from the controller. It stays unset if an exception ends the attribute loop first.
            get
            {
                return _setpointUnits;
            }
            set
            {
                _setpointUnits = value;

                OnPropertyChanged("SetpointUnits");
            }
        }
        /// <summary>
        /// ContainerId of the container(s)
        /// </summary>
        public string ContainerId
        {
            // Used by Read, ReadForInterrogationManager and Write. The static GetContainerID reads
            // the ID separately and stores it in ApplicationOptions, not in this property.
            get
            {
                return _containerId;
            }
            set
            {
                _containerId = value;

                OnPropertyChanged("ContainerId");
            }
        }

        /// <summary>
        /// Compressor HourMeter of the container(s)
        /// </summary>
        public int? CompressorHourMeter
        {
            get
            {
                return _compressorHourMeter;
            }
            set
            {
                _compressorHourMeter = value;

                OnPropertyChanged("CompressorHourMeter");
            }
        }

        /// <summary>
        /// ControllerName(Configuration) of the container(s)
        /// </summary>
        public string ControllerName
        {
            // Read can set this twice: first from the configuration model's ModelName, then again
            // from the Container_Configuration attribute when that attribute reads successfully.
            get
            {
                return _controllerName;
            }
            set
            {
                _controllerName = value;

                OnPropertyChanged("ControllerName");
            }
        }

        /// <summary>
        /// ControllerSerialNumber of the container(s)
        /// </summary>
        public string ControllerSerialNumber
        {
            get
            {
                return _controllerSerialNumber;
            }
            set
            {
                _controllerSerialNumber = value;

                OnPropertyChanged("ControllerSerialNumber");
            }
        }

        /// <summary>
        /// DataCorderSerialNumber of the container(s)
        /// </summary>
        public string DataCorderSerialNumber
        {
            get
            {
                return _dataCorderSerialNumber;
            }
            set
            {
                _dataCorderSerialNumber = value;

                OnPropertyChanged("DataCorderSerialNumber");
            }
        }

        /// <summary>
        /// CASerialNumber of the containerno
        /// </summary>
        public string CASerialNumber
        {
            // Filled from the attribute with ID 28 in Read and ReadForInterrogationManager; that
            // ID has no named constant.
            get
            {
                return _caSerialNumber;
            }
            set
            {
                _caSerialNumber = value;

                OnPropertyChanged("CASerialNumber");
            }
        }

        /// <summary>
        /// DataCorderSoftwareRevision of the container(s)
        /// </summary>
        public string DataCorderSoftwareRevision
        {
            // Set in InitializeContainerInfo from CommonData.DatacorderSoftwareRev, which is the
            // same revision used to look up every attribute. Read does not refresh it from the
            // controller.
            get
            {
                return _dataCorderSoftwareRevision;
            }
            set
            {
                _dataCorderSoftwareRevision = value;

                OnPropertyChanged("DataCorderSoftwareRevision");
            }
        }

        /// <summary>
        /// ReturnTemp of the container(s)
        /// </summary>
        public float? ReturnTemp
        {
            get
            {
                return _returnTemp;
            }
            set
            {
                _returnTemp = value;

                OnPropertyChanged("ReturnTemp");
            }
        }

        /// <summary>
        /// SupplyTemp of the container(s)
        /// </summary>
        public float? SupplyTemp
        {
            get
            {
                return _supplyTemp;
            }
            set
            {
                _supplyTemp = value;

                OnPropertyChanged("SupplyTemp");
            }
        }

        /// <summary>
        /// ControlMode of the container(s)
        /// </summary>
        public string ControlMode
        {
            get
            {
                // Holds the Description of the CTRLModes entry whose ModeID matches the
                // controller's mode byte. A byte that matches no entry leaves the previous text in
                // place.
                return _controlMode;
            }
            set
            {
                _controlMode = value;

                OnPropertyChanged("ControlMode");
            }
        }

        /// <summary>
        /// Read sets this from the Container_Configuration attribute and copies it into
        /// ControllerName. This auto-property and the flags below it raise no PropertyChanged,
        /// unlike the properties above.
        /// </summary>
        public String ContainerConfiguration { get; set; }

        /// <summary>
        /// IsAutomaticColdTreatment
        /// </summary>
        public bool IsAutomaticColdTreatment { get; set; }

        /// <summary>
        /// IsAutomaticSetPointChange
        /// </summary>
        public bool IsAutomaticSetPointChange { get; set; }

        /// <summary>
        /// IsEconomyModeEnabled
        /// </summary>
        public bool IsEconomyModeEnabled { get; set; }

        /// <summary>
        /// IsBulbModeEnabled
        /// </summary>
        public bool IsBulbModeEnabled { get; set; }

        /// <summary>
        /// IsXtendfreshEnabled
        /// </summary>
        public bool IsXtendfreshEnabled { get; set; }

        /// <summary>
        /// IsFuelwiseEnabled
        /// </summary>
        public bool IsFuelwiseEnabled { get; set; }

        /// <summary>
        /// IsQuestModeEnabled
        /// </summary>
        public bool IsQuestModeEnabled { get; set; }

        /// <summary>
        /// IsDehumidification
        /// </summary>
        public bool IsDehumidification { get; set; }

        /// <summary>
        /// IsEverFresh
        /// </summary>
        public bool IsEverFresh { get; set; }

        /// <summary>
        /// IsInRange
        /// </summary>
        public bool IsInRange { get; internal set; }

        /// <summary>
        /// Gets the container probe.
        /// </summary>
        /// <value>
        /// The container probe.
        /// </value>
        public int ContainerProbe { get; set; } = -1;

        #region Is Tripwise Enabled
        /// <summary>
        /// Gets or sets a value indicating whether this is tripwise enabled.
        /// </summary>
        /// <value>
        /// true if this is tripwise enabled; otherwise, false.
        /// </value>
        public bool IsTripWiseEnable { get; set; }
        #endregion Is Tripwise Enabled

        #region Tripwise Status
        /// <summary>
        /// Gets or sets the tripwise status.
        /// </summary>
        /// <value>
        /// The tripwise status.
        /// </value>
        public uint TripWiseStatus { get; set; }
        #endregion Tripwise Status

        /// <summary>
        /// Reads the controller's configuration model and the datacorder sensor configuration. The
        /// constructor creates it only when demo mode is off.
        /// </summary>
        ConfigurationData _configData;
        #endregion

        #region Control Modes
        /// <summary>
        /// Static and shared by every instance. Each call to InitializeControllerModes replaces the
        /// list, and Read looks up modes in whichever list was built last, for the SysType that was
        /// current then.
        /// </summary>
        public static List<ControllerMode> CTRLModes;
        #endregion

        #region Public Methods
        /// <summary>
        /// Initialize value of Container info
        /// </summary>
        /// <returns>Boolean</returns>
        public ContainerInfo()
        {
            //Do not load the configuration in demo mode
            if (_configData == null && !ApplicationOptions.IsDemoMode)
                _configData = new ConfigurationData();
        }

        /// <summary>
        /// Initializes the container information.
        /// </summary>
        /// <param name="fromStatusPage">if set to <c>true</c> [from status page].</param>
        public void InitializeContainerInfo(bool fromStatusPage = false)
        {
            // The bounds are set before the demo-mode return, so they hold in demo mode as well.
            // Each call starts again from -30 and 30, so calling the method repeatedly never
            // converts the bounds twice.
            _setpointMinValue = -30;
            _setpointMaxValue = 30;

            // With the Fahrenheit option the Celsius bounds pass through
            // DataConversion.ConvertCtoF and are narrowed back to float; with Celsius they stay at
            // -30 and 30.
            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
            {
                _setpointMinValue = (float)DataConversion.ConvertCtoF(_setpointMinValue);
                _setpointMaxValue = (float)DataConversion.ConvertCtoF(_setpointMaxValue);
            }

            //If Demo mode is selected, skip rest of the initialization steps
            if (ApplicationOptions.IsDemoMode)
                return;

            // A new list is created on every call, so calling again discards the previous
            // attribute objects instead of appending duplicates.
            Attributes = new List<MLAttribute>();

            
            //Dowanld Datacorder Software Revision in CommonData - CommonData.DatacorderSoftwareRev
            MLControllerInfo.GetAttribute(Container_DCDateTime, CommonData.DatacorderSoftwareRev, CommonData.SysType);

            // Taken from the revision already stored in CommonData and converted with ToString; no
            // controller read happens here.
            DataCorderSoftwareRevision = CommonData.DatacorderSoftwareRev.ToString();
            // Each entry is looked up by ID for the current datacorder revision and system type.
            // The order of the Add calls is the order in which Read later reads the attributes,
            // one awaited read after another. When a lookup returns null, the null entry is kept
            // and the loops skip it.
            Attributes.Add(MLControllerInfo.GetAttribute(Container_DCDateTime, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_DCConfig, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_DCLoggingInterval, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_LastTripStart, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_Setpoint, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_ID, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_CompressorHourMeter, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_ControllerSerailNum, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_DataCorderSerialNum, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_ReturnTemp, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_SupplyTemp, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_ControlMode, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_Configuration, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            Attributes.Add(MLControllerInfo.GetAttribute(Container_Probe, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            // The IDs 955 to 962 have no named constants. Read's switch matches them by number to
            // the feature flags, so both places must change together.
            Attributes.Add(MLControllerInfo.GetAttribute(955, CommonData.DatacorderSoftwareRev, CommonData.SysType)); // AutomaticColdTreatment
            Attributes.Add(MLControllerInfo.GetAttribute(956, CommonData.DatacorderSoftwareRev, CommonData.SysType)); // AutomaticSetPointChange
            Attributes.Add(MLControllerInfo.GetAttribute(957, CommonData.DatacorderSoftwareRev, CommonData.SysType)); // EconomyMode
            Attributes.Add(MLControllerInfo.GetAttribute(958, CommonData.DatacorderSoftwareRev, CommonData.SysType)); // BulbMode
            Attributes.Add(MLControllerInfo.GetAttribute(959, CommonData.DatacorderSoftwareRev, CommonData.SysType)); // Xtendfresh
            Attributes.Add(MLControllerInfo.GetAttribute(960, CommonData.DatacorderSoftwareRev, CommonData.SysType)); // Fuelwise
            Attributes.Add(MLControllerInfo.GetAttribute(961, CommonData.DatacorderSoftwareRev, CommonData.SysType)); // Eferfresh
            Attributes.Add(MLControllerInfo.GetAttribute(962, CommonData.DatacorderSoftwareRev, CommonData.SysType)); // Dehumidification
            // These two attributes are added only when the caller comes from the status page. Read
            // maps 509 to IsInRange and 963 to TripWiseStatus, so without this flag those
            // properties keep their defaults.
            if (fromStatusPage == true)
            {
                Attributes.Add(MLControllerInfo.GetAttribute(509, CommonData.DatacorderSoftwareRev, CommonData.SysType));
                Attributes.Add(MLControllerInfo.GetAttribute(963, CommonData.DatacorderSoftwareRev, CommonData.SysType));
            }
            // On Android or iOS, only tablets initialize the configuration reader, using the ML5
            // variant, and phones skip it. Every other platform uses InitializeConfiguration.
            if (Xamarin.Forms.Device.RuntimePlatform == "Android" || Xamarin.Forms.Device.RuntimePlatform == "iOS")
            {
                if (Xamarin.Forms.Device.Idiom == Xamarin.Forms.TargetIdiom.Tablet)
                {
                    _configData.InitializeConfigurationForML5();
                }
            }
            else
            {
                _configData.InitializeConfiguration(); //Pocket PC
            }
           
            // Runs last so that the shared mode table matches the SysType used for the attribute
            // lookups above. Read needs this table to turn the control mode byte into text.
            InitializeControllerModes();

        }

        /// <summary>
        /// Initializes the controller modes.
        /// </summary>
        /// <returns>Collection of controller modes</returns>
        public static List<ControllerMode> InitializeControllerModes()
        {
            // The list is replaced before the demo check, so in demo mode both CTRLModes and the
            // returned value are an empty list.
            CTRLModes = new List<ControllerMode>();

            //Do not load the controller modes in demo mode
            if (ApplicationOptions.IsDemoMode)
                return CTRLModes;

            // Every branch adds modes with consecutive IDs starting at 0, using the same names in
            // the same order. Only the second constructor argument differs by system type, and the
            // MX2500 branch stops after ID 9.
            switch (CommonData.SysType)
            {
                // MX3500 uses 5 as the second argument for all thirteen modes.
                case SystemType.MX3500:
                    CTRLModes.Add(new ControllerMode(0, 5, "Startup"));
                    CTRLModes.Add(new ControllerMode(1, 5, "Pretrip"));
                    CTRLModes.Add(new ControllerMode(2, 5, "Shutdown"));
                    CTRLModes.Add(new ControllerMode(3, 5, "Cooling"));
                    CTRLModes.Add(new ControllerMode(4, 5, "Heating"));
                    CTRLModes.Add(new ControllerMode(5, 5, "Defrost"));
                    CTRLModes.Add(new ControllerMode(6, 5, "Idle"));
                    CTRLModes.Add(new ControllerMode(7, 5, "Config or Battery"));
                    CTRLModes.Add(new ControllerMode(8, 5, "Probe Check"));
                    CTRLModes.Add(new ControllerMode(9, 5, "Snap Freeze"));
                    CTRLModes.Add(new ControllerMode(10, 5, "All Off"));
                    CTRLModes.Add(new ControllerMode(11, 5, "LS Fans"));
                    CTRLModes.Add(new ControllerMode(12, 5, "Cooling LS Fans"));
                    break;
                // MX3300 and the default branch both use 6, so a system type not listed in this
                // switch gets the same table as MX3300.
                case SystemType.MX3300:
                    CTRLModes.Add(new ControllerMode(0, 6, "Startup"));
                    CTRLModes.Add(new ControllerMode(1, 6, "Pretrip"));
                    CTRLModes.Add(new ControllerMode(2, 6, "Shutdown"));
                    CTRLModes.Add(new ControllerMode(3, 6, "Cooling"));
                    CTRLModes.Add(new ControllerMode(4, 6, "Heating"));
                    CTRLModes.Add(new ControllerMode(5, 6, "Defrost"));
                    CTRLModes.Add(new ControllerMode(6, 6, "Idle"));
                    CTRLModes.Add(new ControllerMode(7, 6, "Config or Battery"));
                    CTRLModes.Add(new ControllerMode(8, 6, "Probe Check"));
                    CTRLModes.Add(new ControllerMode(9, 6, "Snap Freeze"));
                    CTRLModes.Add(new ControllerMode(10, 6, "All Off"));
                    CTRLModes.Add(new ControllerMode(11, 6, "LS Fans"));
                    CTRLModes.Add(new ControllerMode(12, 6, "Cooling LS Fans"));
                    break;
                // Only IDs 0 to 9 are added here, so a mode byte of 10, 11 or 12 finds no entry
                // and Read leaves ControlMode unchanged.
                case SystemType.MX2500:
                    CTRLModes.Add(new ControllerMode(0, 7, "Startup"));
                    CTRLModes.Add(new ControllerMode(1, 7, "Pretrip"));
                    CTRLModes.Add(new ControllerMode(2, 7, "Shutdown"));
                    CTRLModes.Add(new ControllerMode(3, 7, "Cooling"));
                    CTRLModes.Add(new ControllerMode(4, 7, "Heating"));
                    CTRLModes.Add(new ControllerMode(5, 7, "Defrost"));
                    CTRLModes.Add(new ControllerMode(6, 7, "Idle"));
                    CTRLModes.Add(new ControllerMode(7, 7, "Config or Battery"));
                    CTRLModes.Add(new ControllerMode(8, 7, "Probe Check"));
                    CTRLModes.Add(new ControllerMode(9, 7, "Snap Freeze"));
                    break;
                // X430 uses 10 as the second argument.
                case SystemType.X430:
                    CTRLModes.Add(new ControllerMode(0, 10, "Startup"));
                    CTRLModes.Add(new ControllerMode(1, 10, "Pretrip"));
                    CTRLModes.Add(new ControllerMode(2, 10, "Shutdown"));
                    CTRLModes.Add(new ControllerMode(3, 10, "Cooling"));
                    CTRLModes.Add(new ControllerMode(4, 10, "Heating"));
                    CTRLModes.Add(new ControllerMode(5, 10, "Defrost"));
                    CTRLModes.Add(new ControllerMode(6, 10, "Idle"));
                    CTRLModes.Add(new ControllerMode(7, 10, "Config or Battery"));
                    CTRLModes.Add(new ControllerMode(8, 10, "Probe Check"));
                    CTRLModes.Add(new ControllerMode(9, 10, "Snap Freeze"));
                    CTRLModes.Add(new ControllerMode(10, 10, "All Off"));
                    CTRLModes.Add(new ControllerMode(11, 10, "LS Fans"));
                    CTRLModes.Add(new ControllerMode(12, 10, "Cooling LS Fans"));
                    break;
                // ML2 and ML3 build identical tables with 11 as the second argument.
                case SystemType.ML2:
                    CTRLModes.Add(new ControllerMode(0, 11, "Startup"));
                    CTRLModes.Add(new ControllerMode(1, 11, "Pretrip"));
                    CTRLModes.Add(new ControllerMode(2, 11, "Shutdown"));
                    CTRLModes.Add(new ControllerMode(3, 11, "Cooling"));
                    CTRLModes.Add(new ControllerMode(4, 11, "Heating"));
                    CTRLModes.Add(new ControllerMode(5, 11, "Defrost"));
                    CTRLModes.Add(new ControllerMode(6, 11, "Idle"));
                    CTRLModes.Add(new ControllerMode(7, 11, "Config or Battery"));
                    CTRLModes.Add(new ControllerMode(8, 11, "Probe Check"));
                    CTRLModes.Add(new ControllerMode(9, 11, "Snap Freeze"));
                    CTRLModes.Add(new ControllerMode(10, 11, "All Off"));
                    CTRLModes.Add(new ControllerMode(11, 11, "LS Fans"));
                    CTRLModes.Add(new ControllerMode(12, 11, "Cooling LS Fans"));
                    break;
                case SystemType.ML3:
                    CTRLModes.Add(new ControllerMode(0, 11, "Startup"));
                    CTRLModes.Add(new ControllerMode(1, 11, "Pretrip"));
                    CTRLModes.Add(new ControllerMode(2, 11, "Shutdown"));
                    CTRLModes.Add(new ControllerMode(3, 11, "Cooling"));
                    CTRLModes.Add(new ControllerMode(4, 11, "Heating"));
                    CTRLModes.Add(new ControllerMode(5, 11, "Defrost"));
                    CTRLModes.Add(new ControllerMode(6, 11, "Idle"));
                    CTRLModes.Add(new ControllerMode(7, 11, "Config or Battery"));
                    CTRLModes.Add(new ControllerMode(8, 11, "Probe Check"));
                    CTRLModes.Add(new ControllerMode(9, 11, "Snap Freeze"));
                    CTRLModes.Add(new ControllerMode(10, 11, "All Off"));
                    CTRLModes.Add(new ControllerMode(11, 11, "LS Fans"));
                    CTRLModes.Add(new ControllerMode(12, 11, "Cooling LS Fans"));
                    break;
                // Any SysType without its own case falls through to this table.
                default:
                    CTRLModes.Add(new ControllerMode(0, 6, "Startup"));
                    CTRLModes.Add(new ControllerMode(1, 6, "Pretrip"));
                    CTRLModes.Add(new ControllerMode(2, 6, "Shutdown"));
                    CTRLModes.Add(new ControllerMode(3, 6, "Cooling"));
                    CTRLModes.Add(new ControllerMode(4, 6, "Heating"));
                    CTRLModes.Add(new ControllerMode(5, 6, "Defrost"));
                    CTRLModes.Add(new ControllerMode(6, 6, "Idle"));
                    CTRLModes.Add(new ControllerMode(7, 6, "Config or Battery"));
                    CTRLModes.Add(new ControllerMode(8, 6, "Probe Check"));
                    CTRLModes.Add(new ControllerMode(9, 6, "Snap Freeze"));
                    CTRLModes.Add(new ControllerMode(10, 6, "All Off"));
                    CTRLModes.Add(new ControllerMode(11, 6, "LS Fans"));
                    CTRLModes.Add(new ControllerMode(12, 6, "Cooling LS Fans"));
                    break;
            }

            // Returns the same list object that CTRLModes now holds, so a caller's changes to it
            // also affect Read's lookups.
            return CTRLModes;
        }

        /// <summary>
        /// Reads data using DataCorder interface
        /// </summary>
        /// <returns>Boolean</returns>
        public async Task<bool> Read()
        {
            //Return immediately in demo mode
            if (ApplicationOptions.IsDemoMode)
                return false;

            // Logs the start with a timestamp down to ten-thousandths of a second; together with
            // the matching end entry, this shows how long the read took.
            MessageLogger.LogMessage(String.Format("Read() Start - {0}", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
            try
            {
                if (Attributes != null)
                {
                    MessageLogger.LogMessage(String.Format("ContainerInfo Attribute Count - {0}", Attributes.Count));

                }
                // The model starts as null and is passed to ReadCurrentModel. The Model in the
                // result may still be null, in which case ControllerName and IsTripWiseEnable keep
                // their earlier values.
                ControllerConfigurationModel model = null;
                // The method returns false only in demo mode or when the connection state is not
                // Connected. Once past this check it reports true, and later failures are handled
                // by logging.
                if (CommonData.ConnState != ConnectionState.Connected)
                {
                    MessageLogger.LogMessage("Currently not connected to the controller... returning from DCInfo.read...");
                    return false;
                }

                // _configData exists here whenever demo mode was off when the object was
                // constructed, because the demo case returned above.
                var configRes = await _configData.ReadCurrentModel(model);
                model = configRes.Model;
                if (model != null)
                {
                    ControllerName = model.ModelName;

                    // The trip flag is bit 1, mask 0x02, of the second byte that BitConverter
                    // returns for word 5. On a little-endian platform that is the
                    // second-lowest-order byte. For example, a byte of 0x03 gives 0x03 & 0x02 = 2,
                    // so IsTripWiseEnable becomes true; a byte of 0x01 makes it false.
                    byte[] bytes = BitConverter.GetBytes(model.Words[5]);
                    byte tripWISEENABLE = bytes[1];
                    IsTripWiseEnable = IsBitSet(tripWISEENABLE, 1);
                }

                // Attributes are read one at a time in list order, each awaited before the next. A
                // failure for one attribute is logged or ignored and does not stop the loop.
                foreach (MLAttribute attr in Attributes)
                {
                    // Write-only attributes are skipped with a log message. Null entries also
                    // reach that branch and are logged with an empty name.
                    if (attr != null && attr.ReadWrite != Accessbility.Write)
                    {
                        // Starts at UnknownError so that a skipped or throwing read counts as not
                        // OK and assigns no property.
                        StatusCodes findStatCode = StatusCodes.UnknownError;
                        //In TS modetemperatures can not be Read using DC Read
                        try
                        {
                            // The last trip start is read only over BLE. On other connection types
                            // the attribute is skipped entirely and LastTripStart keeps its value.
                            if (attr.AttributeID == Container_LastTripStart && ApplicationOptions.SelectedConnType != ConnectionType.BLE)
                            {
                                continue;
                            }

                            findStatCode = await attr.Read(); // Give preference to this attribute which we updated!
                        }
                        catch (Exception findEx)
                        {
                            // A read that throws is logged here and leaves findStatCode at
                            // UnknownError, so the value handling below is skipped for that
                            // attribute.
                            MessageLogger.HandleException(findEx);
                        }

                        // Only an OK status updates a property, so a failed read leaves the
                        // previous value in place rather than clearing it.
                        if (findStatCode == StatusCodes.OK)
                        {
                            try
                            {
                                // IDs without a case here are read, but their values are dropped.
                                // Each cast unboxes AttributeValue and throws when the boxed type
                                // differs from the target; the empty catch below swallows that, so
                                // only that one property stays unchanged.
                                switch (attr.AttributeID)
                                {
                                    case Container_Setpoint:
                                        Setpoint = (float)attr?.AttributeValue;
                                        break;
                                    case Container_ReturnTemp:
                                        ReturnTemp = (float)attr?.AttributeValue;
                                        break;
                                    case Container_SupplyTemp:
                                        SupplyTemp = (float)attr?.AttributeValue;
                                        break;
                                    case Container_ControlMode:
                                        // The mode is unboxed as a byte and matched against ModeID
                                        // in CTRLModes, which must already be built. For example,
                                        // a byte of 3 finds "Cooling" in every table.
                                        byte mode = (byte)attr?.AttributeValue;
                                        ControllerMode ctrlmode = CTRLModes.Find(item => item.ModeID == mode);
                                        if (ctrlmode != null)
                                            ControlMode = ctrlmode.Description;
                                        break;
                                    case Container_ID:
                                        ContainerId = (string)attr?.AttributeValue;
                                        break;
                                    case Container_CompressorHourMeter:
                                        CompressorHourMeter = (int)attr?.AttributeValue;
                                        break;
                                    case Container_Configuration:
                                        ContainerConfiguration = (string)attr?.AttributeValue;

                                        // Overwrites the ModelName set from the configuration
                                        // model earlier, because this attribute is handled after
                                        // the model read.
                                        ControllerName = ContainerConfiguration;
                                        break;
                                    case 28:
                                        CASerialNumber = (string)attr?.AttributeValue;
                                        break;
                                    case Container_ControllerSerailNum:
                                        ControllerSerialNumber = (string)attr?.AttributeValue;
                                        break;
                                    case Container_LastTripStart:
                                        LastTripStart = (DateTime)attr?.AttributeValue;
                                        break;
                                    case Container_DCDateTime:
                                        DCDateTime = (DateTime)attr?.AttributeValue;
                                        break;
                                    case Container_DCConfig:
                                        // This case ignores the attribute's own value. It reads
                                        // the sensor configuration through _configData.DCConfig
                                        // and then resolves it with FindDataCoderSensorConfig,
                                        // which receives the reference by ref and can replace it.
                                        await _configData.DCConfig.Read();
                                        DCSensorConfiguration datacoderinfo = _configData.DCConfig.DCSensorConfig;
                                        //If DC Sensor Configuration exceeds valid range of values
                                        _configData.DCConfig.FindDataCoderSensorConfig(ref datacoderinfo);
                                        // When the lookup leaves no configuration object, the text
                                        // "CUSTOM" is shown instead of a description.
                                        if (datacoderinfo != null)
                                        {
                                            DCSensorConfig = datacoderinfo.Desc;
                                        }
                                        else
                                        {
                                            DCSensorConfig = "CUSTOM";
                                        }
                                        MessageLogger.LogMessage(String.Format("ContainerInfo - DCConfig : {0}", DCSensorConfig));
                                        break;
                                    case Container_DCLoggingInterval:
                                        // The value is unboxed as a byte and then widened, so the
                                        // interval lies between 0 and 255.
                                        DCLoggingInterval = (int?)((byte)attr?.AttributeValue);
                                        break;
                                    case Container_DataCorderSerialNum:
                                        DataCorderSerialNumber = (string)attr?.AttributeValue;
                                        break;
                                    case 954:
                                        // Replaces the default of -1, which remains whenever the
                                        // probe attribute has not been read successfully.
                                        ContainerProbe = (byte)attr.AttributeValue;
                                        break;
                                    case 955:
                                        // Convert.ToBoolean treats a nonzero number as true and
                                        // zero as false, and a null value gives false. A value it
                                        // cannot convert throws, and the empty catch swallows it.
                                        IsAutomaticColdTreatment = Convert.ToBoolean(attr?.AttributeValue);
                                        if (IsAutomaticColdTreatment)
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "AutomaticColdTreatment is Turned ON");
                                        }
                                        else
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "AutomaticColdTreatment is Turned OFF");
                                        }
                                        break;
                                    case 956:
                                        IsAutomaticSetPointChange = Convert.ToBoolean(attr?.AttributeValue);
                                        if (IsAutomaticSetPointChange)
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "AutomaticSetpointChange is Turned ON");
                                        }
                                        else
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "AutomaticSetpointChange is Turned OFF");
                                        }
                                        break;
                                    case 957:
                                        IsEconomyModeEnabled = Convert.ToBoolean(attr?.AttributeValue);
                                        if (IsEconomyModeEnabled)
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "EconomyMode is Turned ON");
                                        }
                                        else
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "EconomyMode is Turned OFF");
                                        }
                                        break;
                                    case 958:
                                        IsBulbModeEnabled = Convert.ToBoolean(attr?.AttributeValue);
                                        if (IsBulbModeEnabled)
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "BulbMode is Turned ON");
                                        }
                                        else
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "BulbMode is Turned OFF");
                                        }
                                        break;
                                    case 959:
                                        // Only the values 3, 4 and 5 count as enabled: for
                                        // example, 2 gives false and 4 gives true. Unlike the
                                        // other flags, this result is not logged.
                                        Int16 XtendfreshMode = Convert.ToInt16(attr?.AttributeValue);
                                        if (XtendfreshMode == 3 || XtendfreshMode == 4 || XtendfreshMode == 5)
                                        {
                                            IsXtendfreshEnabled = true;
                                        }
                                        else
                                        {
                                            IsXtendfreshEnabled = false;
                                        }
                                        break;
                                    case 960:
                                        IsFuelwiseEnabled = Convert.ToBoolean(attr?.AttributeValue);
                                        if (IsFuelwiseEnabled)
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "FuelWiseEnabled is Turned ON");
                                        }
                                        else
                                        {
                                            LogHelper.WriteLog(LogType.Normal, "FuelWiseEnabled is Turned OFF");
                                        }
                                        break;
                                    case 961:
                                        Int16 EverFreshMode = Convert.ToInt16(attr?.AttributeValue);
                                        // Only 3 and 4 count as enabled here, so 5 gives false,
                                        // unlike in the Xtendfresh case above.
                                        if (EverFreshMode == 3 || EverFreshMode == 4)
                                        {
                                            IsEverFresh = true;
                                        }
                                        else
                                        {
                                            IsEverFresh = false;
                                        }
                                        break;
                                    case 962:
                                        IsDehumidification = Convert.ToBoolean(attr?.AttributeValue);
                                        LogHelper.WriteLog(LogType.Normal, "QuestEnabled is Turned {0}", (IsDehumidification == true) ? "On" : "Off");
                                        break;
                                    case 509:
                                        // Reached only when InitializeContainerInfo ran with
                                        // fromStatusPage set to true, because only then is ID 509
                                        // in the list.
                                        IsInRange = Convert.ToBoolean(attr?.AttributeValue);
                                        LogHelper.WriteLog(LogType.Normal, "In-Range is Turned {0}", (IsInRange == true) ? "On" : "Off");
                                        break;
                                    case 963:
                                        // Likewise present only for status-page initialization;
                                        // the byte value is widened to uint.
                                        TripWiseStatus = (byte)attr?.AttributeValue;
                                        break;
                                }
                                // An empty log line follows every successfully read attribute that
                                // gets past the switch, which separates the entries in the log.
                                MessageLogger.LogMessage("");
                            }
                            catch (Exception)
                            {
                            }

                        }
                    }
                    else
                        MessageLogger.LogMessage(String.Format("Unable to read Write-Only attribute ({0})", attr == null ? String.Empty : attr.AttributeName));
                }

                //Set the Setpoint Units
                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius)
                    SetpointUnits = "°C";
                else
                    SetpointUnits = "°F";
            }
            catch (Exception ex)
            {
                // Exceptions outside the per-attribute handlers, such as one from the model read
                // or from a null Attributes list, end the loop here. They are logged, and the
                // method still returns true below.
                MessageLogger.HandleException(ex);
            }

            MessageLogger.LogMessage(String.Format("Read() End - {0}", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));

            return true;
        }
        /// <summary>
        /// Method to Check Bit is set or Not
        /// </summary>
        /// <param name="b"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool IsBitSet(byte b, int pos)
        {
            // Shifts 1 left by pos to build a mask and tests it against b. For pos 1 the mask is
            // 0x02, so b = 0x06 gives 0x02, which is nonzero, and the result is true. For pos 8 or
            // more the mask lies beyond the byte and the result is always false.
            return (b & (1 << pos)) != 0;
        }

        /// <summary>
        /// Reads only the identity attributes. Because it returns void, callers cannot await it or
        /// observe its errors, which are only logged here.
        /// </summary>
        public async void ReadForInterrogationManager()
        {
            try
            {
                // The five identity fields are cleared before the connection check, so after a
                // failed or disconnected call they are null instead of stale.
                ContainerId = null;
                CASerialNumber = null;
                ControllerSerialNumber = null;
                LastTripStart = null;
                DataCorderSerialNumber = null;
                if (Attributes != null)
                {
                    MessageLogger.LogMessage(String.Format("ContainerInfo Attribute Count - {0}", Attributes.Count));

                }
                if (CommonData.ConnState != ConnectionState.Connected)
                {
                    MessageLogger.LogMessage("Currently not connected to the controller... returning from DCInfo.ReadForInterrogationManager()...");
                    return;
                }
                foreach (MLAttribute attr in Attributes)
                {
                    if (attr != null && attr.ReadWrite != Accessbility.Write)
                    {
                        // Reads only the container ID, ID 28, the controller serial number, the
                        // last trip start and the datacorder serial number. Other readable
                        // attributes fall to the else branch below.
                        if (attr.AttributeID == Container_ID || attr.AttributeID == 28 || attr.AttributeID == Container_ControllerSerailNum || attr.AttributeID == Container_LastTripStart || attr.AttributeID == Container_DataCorderSerialNum)
                        {
                            // Unlike in Read, an exception from this read is not caught for each
                            // attribute; it goes to the outer catch and ends the method.
                            StatusCodes findStatCode = await attr.Read();
                            if (findStatCode == StatusCodes.OK)
                            {
                                switch (attr.AttributeID)
                                {
                                    case Container_ID:
                                        ContainerId = (string)attr.AttributeValue;
                                        break;
                                    case 28:
                                        CASerialNumber = (string)attr.AttributeValue;
                                        break;
                                    case Container_ControllerSerailNum:
                                        ControllerSerialNumber = (string)attr.AttributeValue;
                                        break;
                                    case Container_LastTripStart:
                                        LastTripStart = (DateTime)attr.AttributeValue;
                                        break;
                                    case Container_DataCorderSerialNum:
                                        DataCorderSerialNumber = (string)attr.AttributeValue;
                                        break;
                                }
                                MessageLogger.LogMessage(String.Format("ContainerInfo - {0} : {1}", attr.AttributeName, attr.AttributeValue));
                            }
                            else
                            {
                                // The first read that is not OK stops the whole loop. Attributes
                                // later in the list are not tried and keep the null set at the
                                // start.
                                break;
                            }
                        }
                        else
                            MessageLogger.LogMessage(String.Format("Unable to read Write-Only attribute ({0})", attr == null ? String.Empty : attr.AttributeName));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
            }
        }

        /// <summary>
        /// Reads only the datacorder clock attribute. It clears DCDateTime first, so after any
        /// failure the property's getter returns the local time. The boolean result tells whether
        /// the controller's value was actually obtained.
        /// </summary>
        public async Task<bool> ReadDataCorderTime()
        {
            MessageLogger.LogMessage(String.Format("ReadDataCorderTime() Start - {0}", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));
            try
            {
                DCDateTime = null;
                if (Attributes != null)
                {
                    MessageLogger.LogMessage(String.Format("ContainerInfo Attribute Count - {0}", Attributes.Count));

                }
                if (CommonData.ConnState != ConnectionState.Connected)
                {
                    MessageLogger.LogMessage("Currently not connected to the controller... returning from DCInfo.read...");
                    return false;
                }
                // The value read is stored in DCDateTime. If the attribute is not in the list, Find
                // returns null and the call throws into the catch.
                MLAttribute dcTimeAttr = Attributes.Find(x => x.AttributeID == Container_DCDateTime);
                // A status other than OK returns false without writing the end log entry.
                if (await dcTimeAttr.Read() != StatusCodes.OK)
                    return false;
                // This is an unboxing cast, so a value of another type throws; the catch below
                // logs it and returns false.
                DCDateTime = (DateTime)dcTimeAttr.AttributeValue;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                return false;
            }
            MessageLogger.LogMessage(String.Format("ReadDataCorderTime() End - {0}", DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss:ffff")));

            return true;
        }

        /// <summary>
        /// Write Container configuration to the Unit using DataCorder Interface
        /// </summary>
        /// <returns>Boolean</returns>
        public async Task<bool> Write()
        {
            // Becomes false only when the cache commit is not OK or an exception is thrown. The
            // statuses of the individual attribute writes are not checked.
            Boolean isSuccess = true;
            try
            {
                // For each matching attribute, the current property value is copied into it and
                // its write is awaited. CommitCache is awaited after the loop, and its status
                // decides the result.
                foreach (MLAttribute attr in Attributes)
                {
                    if (attr != null)
                    {
                        // Only the setpoint, container ID, compressor hour meter and datacorder
                        // time are considered. Other properties, such as ControlMode, are never
                        // written back.
                        if (attr.AttributeID == Container_Setpoint || attr.AttributeID == Container_ID ||
                            attr.AttributeID == Container_CompressorHourMeter || attr.AttributeID == Container_DCDateTime)
                        {
                            //Update value from container info to MLILibrary class
                            switch (attr.AttributeID)
                            {
                                case Container_Setpoint:

                                    // Setpoint is nullable, so an unset setpoint stores null in
                                    // the attribute before the write.
                                    attr.AttributeValue = Setpoint;
                                    break;
                                case Container_ID:
                                    attr.AttributeValue = ContainerId;
                                    break;
                                case Container_CompressorHourMeter:
                                    attr.AttributeValue = CompressorHourMeter;
                                    break;
                                case Container_DCDateTime:
                                    // For the datacorder time, only the attribute's value is
                                    // updated, and continue skips the write below;
                                    // WriteDataCorderDateTime is the method that sends it. The
                                    // value is never null, because the getter falls back to the
                                    // current time.
                                    attr.AttributeValue = DCDateTime;
                                    continue;
                            }

                            //If the attribute is ReadOnly, write through its Write-only counterpart
                            if (attr.ReadWrite == Accessbility.ReadOnly)
                            {
                                // A ReadOnly attribute is written through the write-only
                                // attribute with the same ID in the active strategy. If no such
                                // attribute exists, the value is only logged and is not sent.
                                MLAttribute controllerAttribute = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeID == attr.AttributeID && item.ReadWrite == Accessbility.Write);
                                if (controllerAttribute != null)
                                {
                                    controllerAttribute.AttributeValue = attr.AttributeValue;
                                    // The write-only attribute comes from
                                    // ServiceFactory.ActiveStrategy's list, not from Attributes,
                                    // so its value is copied over before every write.
                                    await controllerAttribute.Write();
                                }
                                else
                                {
                                    MessageLogger.LogMessage(String.Format("Could not find Write attribute for Readonly Attribute - {0}({1})", attr.AttributeName, attr.AttributeID));
                                }
                            }
                            else
                            {
                                await attr.Write();
                            }
                        }
                    }
                }
                // The commit runs even when every write was skipped or no write-only counterpart
                // was found.
                if (await DataCache.CommitCache() != StatusCodes.OK)
                    isSuccess = false;
            }
            catch (Exception ex)
            {
                isSuccess = false;
                MessageLogger.HandleException(ex);
            }

            return isSuccess;
        }

        /// <summary>
        /// Static and independent of any instance. It looks up the container ID attribute again for
        /// the current revision and system type, reads it, and stores the result in
        /// ApplicationOptions.ContainerID, which it also returns. A missing attribute and a failed
        /// read both produce "Not Connected", while a successful read of a null value stores null.
        /// </summary>
        public static async Task<string> GetContainerID()
        {
            MLAttribute containerAttribute = MLControllerInfo.GetAttribute(Container_ID, CommonData.DatacorderSoftwareRev, CommonData.SysType);
            if (containerAttribute == null)
            {
                ApplicationOptions.ContainerID = "Not Connected";
            }
            else
            {
                if (await containerAttribute.Read() == StatusCodes.OK)
                    ApplicationOptions.ContainerID = containerAttribute.AttributeValue?.ToString();
                else
                    ApplicationOptions.ContainerID = "Not Connected";
            }

            return ApplicationOptions.ContainerID;
        }

        /// <summary>
        /// Uses the same copying and ReadOnly routing as Write, but only for the datacorder time.
        /// The DCDateTime getter supplies the current local time when no value is stored, so a time
        /// is always sent. The result depends only on the cache commit and on exceptions.
        /// </summary>
        public async Task<bool> WriteDataCorderDateTime()
        {
            Boolean isSuccess = true;
            try
            {
                foreach (MLAttribute attr in Attributes)
                {
                    if (attr != null)
                    {
                        if (attr.AttributeID == Container_DCDateTime)
                        {
                            //Update value from container info to MLILibrary class
                            if (attr.AttributeID == Container_DCDateTime)
                            {
                                attr.AttributeValue = DCDateTime;
                            }

                            //If the attribute is ReadOnly, write through its Write-only counterpart
                            if (attr.ReadWrite == Accessbility.ReadOnly)
                            {
                                // This is the same write-only lookup as in Write. When no
                                // counterpart exists, only a log entry is made, and the commit
                                // still runs.
                                MLAttribute controllerAttribute = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeID == attr.AttributeID && item.ReadWrite == Accessbility.Write);
                                if (controllerAttribute != null)
                                {
                                    controllerAttribute.AttributeValue = attr.AttributeValue;
                                    await controllerAttribute.Write();
                                }
                                else
                                {
                                    MessageLogger.LogMessage(String.Format("Could not find Write attribute for Readonly Attribute - {0}({1})", attr.AttributeName, attr.AttributeID));
                                }
                            }
                            else
                            {
                                await attr.Write();
                            }
                        }
                    }
                }
                if (await DataCache.CommitCache() != StatusCodes.OK)
                    isSuccess = false;
            }
            catch (Exception ex)
            {
                isSuccess = false;
                MessageLogger.HandleException(ex);
            }

            return isSuccess;
        }

        #endregion
        #region Property Change Notifier
        /// <summary>
        /// Occurs when a property in class is changed.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event is copied to a local first, so a handler removed on another thread between the
        /// null check and the call cannot cause a NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
