/*
 * LoadInitialData reads the recorder's configuration and fills both tabs. The standard side lists
 * the configurations and copies the running one's settings into the bound properties; the custom
 * side lists saved configurations and switches on the recorder's active sensors. Selecting a
 * configuration or toggling a sensor switch sets _isCustomSelected, which decides whether OnSend
 * writes the custom sensors or a standard configuration rebuilt from the shown settings.
 * ContentChanged tracks unsent edits: it gates Send and keeps a reload from overwriting the
 * screen. OnSave stores the enabled custom sensors and refreshes the saved list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;
using DravoVio.OnlineServices;
using DravoVio.OnlineServices.Configuration;
using Xamarin.Forms;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// The DataCorder configuration shared by the Standard and Custom tabs: the standard sensor
    /// configurations with the recorder's current one selected, and the custom configurations with
    /// their sensors. Send writes the configuration last chosen on either tab to the recorder; Save
    /// stores the custom sensors under ConfigurationName.
    /// </summary>
    public class DataCorderConfigurationBaseViewModel : ViewModelBase
    {
        // The sample types in the order the pickers list them.
        static readonly SensorSampleType[] DataCorderSampleTypes = { SensorSampleType.AveragedUSDA, SensorSampleType.Average, SensorSampleType.Snapshot };
        /// <summary>
        /// Picker indexes map to sample types by position here, so this array must stay in the same
        /// order as ControllerSampleTypeCollection, just as DataCorderSampleTypes matches
        /// DataCorderSampletypeCollection.
        /// </summary>
        static readonly SensorSampleType[] ControllerSampleTypes = { SensorSampleType.Average, SensorSampleType.Snapshot };

        readonly IMessageBoxService _messageBoxService;
        readonly ConfigurationData _configurationData;
        /// <summary>
        /// The configuration last read from the recorder. It is null in demo mode, and then no
        /// custom sensor starts switched on and the first standard entry is shown.
        /// </summary>
        DataCoderConfiguration _recorderConfiguration;
        DCSensorConfiguration _selectedDCSensorConfiguration;
        DataCoderConfiguration _selectedSavedConfiguration;
        DataCoderSensor _selectedSensor;
        /// <summary>
        /// These are picker indexes into the sample type arrays. SelectedCustomSampleType is only
        /// ever copied from the controller index within this class.
        /// </summary>
        int _selectedDCSampleType, _selectedControllerSampleType, _selectedCustomSampleType;
        /// <summary>
        /// Probe resolutions held as picker indexes into SensorsCollection (0 off, 1 low, 2 high),
        /// as produced by ToDisplayResolution.
        /// </summary>
        int _usda1Res, _usda2Res, _usda3Res, _cargoRes;
        /// <summary>
        /// The interval is shared by both tabs: Send writes it for a standard or a custom
        /// configuration, and Save stores it.
        /// </summary>
        byte _loggingInterval;
        /// <summary>
        /// _isCustomSelected records whether the user last acted on the Custom tab or the Standard
        /// tab; OnSend branches on it.
        /// </summary>
        bool _standardResolution, _contentChanged, _enableSendButton, _enableSaveButton, _isCustomSelected;
        string _configurationName;

        public DataCorderConfigurationBaseViewModel(IMessageBoxService messageBoxService)
        {
            _messageBoxService = messageBoxService;
            _configurationData = new ConfigurationData();
            DCStandardSensorConfigurations = new ObservableCollection<DCSensorConfiguration>();
            // OnSend turns the picker index into a sample type by position in
            // DataCorderSampleTypes, so these labels must stay aligned with that array.
            DataCorderSampletypeCollection = new ObservableCollection<string> { "2 Averaged 3-USDA", "All Averaged", "All Snapshot" };
            ControllerSampleTypeCollection = new ObservableCollection<string> { "Averaged", "Snapshot" };
            // These are the only intervals offered. ShowStandardSettings shows any other interval
            // read from a configuration as 60.
            LoggingIntervals = new ObservableCollection<byte> { 15, 30, 60, 120 };
            // A USDA or cargo probe's resolution: off, low or high.
            SensorsCollection = new ObservableCollection<string> { "Off", "Low Resolution", "High Resolution" };
            CustomDataCorderSensors = new ObservableCollection<DataCoderSensor>();
            CustomControllerSensors = new ObservableCollection<DataCoderSensor>();
            CustomDataCorderConfigurations = new ObservableCollection<DataCoderConfiguration>();
            SendCommand = new DelegateCommand(OnSend);
            SaveCommand = new DelegateCommand(OnSave);
        }

        #region Properties

        public ObservableCollection<DCSensorConfiguration> DCStandardSensorConfigurations { get; }
        public ObservableCollection<string> DataCorderSampletypeCollection { get; }
        public ObservableCollection<string> ControllerSampleTypeCollection { get; }
        public ObservableCollection<byte> LoggingIntervals { get; }
        public ObservableCollection<string> SensorsCollection { get; }
        /// <summary>
        /// Local sensors go into CustomDataCorderSensors and all others into
        /// CustomControllerSensors. SelectedCustomSensors joins both lists, so Send and Save treat
        /// them as one.
        /// </summary>
        public ObservableCollection<DataCoderSensor> CustomDataCorderSensors { get; }
        public ObservableCollection<DataCoderSensor> CustomControllerSensors { get; }
        public ObservableCollection<DataCoderConfiguration> CustomDataCorderConfigurations { get; }
        public ICommand SendCommand { get; }
        public ICommand SaveCommand { get; }

        /// <summary>
        /// Choosing a standard configuration shows its settings; it is what Send writes.
        /// </summary>
        public DCSensorConfiguration SelectedDCSensorConfiguration
        {
            get { return _selectedDCSensorConfiguration; }
            set
            {
                _selectedDCSensorConfiguration = value;
                NotifyPropertyChanged(nameof(SelectedDCSensorConfiguration));
                // Setting null only raises the notification; the shown settings, ContentChanged
                // and the Send target stay as they were.
                if (value != null)
                {
                    // Picking a standard configuration makes Send write the standard one, even if
                    // custom switches were toggled before.
                    _isCustomSelected = false;
                    ShowStandardSettings(value, value.LoggingInterval);
                    // Marks the choice as unsent. This enables Send when connected and writable,
                    // and it stops a refresh from overwriting the choice.
                    ContentChanged = true;
                }
            }
        }

        /// <summary>
        /// Choosing a saved custom configuration shows its sensors; it is what Send writes.
        /// </summary>
        public DataCoderConfiguration SelectedSavedConfiguration
        {
            get { return _selectedSavedConfiguration; }
            set
            {
                _selectedSavedConfiguration = value;
                NotifyPropertyChanged(nameof(SelectedSavedConfiguration));
                if (value != null)
                {
                    _isCustomSelected = true;
                    // Prefills the name field, so Save uses this name unless the user edits it.
                    ConfigurationName = value.ConfigName;
                    // Expands the saved configuration's stored sensor config, for its config type,
                    // into a sensor list; the matching catalogue copies are then switched on.
                    ShowCustomSensors(_configurationData.GetDCSensorConfig(value.DCSensorConfig, value.ConfigType));
                    // The saved interval is shown as stored, without the fallback to 60 that
                    // ShowStandardSettings applies.
                    LoggingInterval = value.LoggingInterval;
                    ContentChanged = true;
                }
            }
        }

        public DataCoderSensor SelectedSensor
        {
            get { return _selectedSensor; }
            set { _selectedSensor = value; NotifyPropertyChanged(nameof(SelectedSensor)); }
        }

        public int SelectedDCSampleType
        {
            get { return _selectedDCSampleType; }
            set { _selectedDCSampleType = value; NotifyPropertyChanged(nameof(SelectedDCSampleType)); }
        }

        public int SelectedControllerSampleType
        {
            get { return _selectedControllerSampleType; }
            set { _selectedControllerSampleType = value; NotifyPropertyChanged(nameof(SelectedControllerSampleType)); }
        }

        public int SelectedCustomSampleType
        {
            get { return _selectedCustomSampleType; }
            set { _selectedCustomSampleType = value; NotifyPropertyChanged(nameof(SelectedCustomSampleType)); }
        }

        public byte LoggingInterval
        {
            get { return _loggingInterval; }
            set { _loggingInterval = value; NotifyPropertyChanged(nameof(LoggingInterval)); }
        }

        /// <summary>
        /// True is low resolution, as ConfigurationData.SaveCustomDCConfig reads the flag.
        /// </summary>
        public bool StandardResolution
        {
            get { return _standardResolution; }
            set { _standardResolution = value; NotifyPropertyChanged(nameof(StandardResolution)); }
        }

        public int USDA1Res
        {
            get { return _usda1Res; }
            set { _usda1Res = value; NotifyPropertyChanged(nameof(USDA1Res)); }
        }

        public int USDA2Res
        {
            get { return _usda2Res; }
            set { _usda2Res = value; NotifyPropertyChanged(nameof(USDA2Res)); }
        }

        public int USDA3Res
        {
            get { return _usda3Res; }
            set { _usda3Res = value; NotifyPropertyChanged(nameof(USDA3Res)); }
        }

        public int CargoRes
        {
            get { return _cargoRes; }
            set { _cargoRes = value; NotifyPropertyChanged(nameof(CargoRes)); }
        }

        public string ConfigurationName
        {
            get { return _configurationName; }
            set { _configurationName = value; NotifyPropertyChanged(nameof(ConfigurationName)); }
        }

        /// <summary>
        /// Set by an edit; Send is offered only while connected and not read-only.
        /// </summary>
        public bool ContentChanged
        {
            get { return _contentChanged; }
            set
            {
                _contentChanged = value;
                // Send needs all three: unsent edits, a live controller connection and a writable
                // session. Clearing ContentChanged therefore always disables Send.
                EnableSendButton = value && ApplicationOptions.IsConnectedToController && !ApplicationOptions.IsReadOnly;
                NotifyPropertyChanged(nameof(ContentChanged));
            }
        }

        public bool EnableSendButton
        {
            get { return _enableSendButton; }
            set { _enableSendButton = value; NotifyPropertyChanged(nameof(EnableSendButton)); }
        }

        public bool EnableSaveButton
        {
            get { return _enableSaveButton; }
            set { _enableSaveButton = value; NotifyPropertyChanged(nameof(EnableSaveButton)); }
        }

        #endregion

        #region Loading

        /// <summary>
        /// Reads the recorder's configuration and fills both tabs. Unsent edits are kept: while
        /// ContentChanged is set, a refresh leaves the screen as it is.
        /// </summary>
        public async Task<bool> LoadInitialData(bool showBusyIndicator = true, bool showError = false, bool shouldRefreshController = false)
        {
            // While edits are pending and the list is already filled, a reload returns true and
            // leaves the screen alone. On a first load the list is empty, so it loads anyway.
            if (ContentChanged && DCStandardSensorConfigurations.Count > 0)
                return true;
            try
            {
                ShowBusyIndicator = showBusyIndicator;
                if (!ApplicationOptions.IsDemoMode && shouldRefreshController)
                {
                    // The controller's system type is read again only when the caller asks for it
                    // and the app is not in demo mode.
                    await MLControllerInfo.RefreshSystemType();
                }
                // If the page went away during the await, nothing is filled and false is returned.
                // The finally block still hides the busy indicator.
                if (IsPageDisappeared)
                    return false;
                // The standard side must run first, because it sets _recorderConfiguration, which
                // the custom side reads to switch on the active sensors.
                await PopulateStandardDataCorderConfigurations();
                PopulateCustomDataCorderConfigurations();
                // Freshly loaded data counts as unchanged, which also disables Send.
                ContentChanged = false;
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged. The user is told only when showError is set, and false is
                // returned either way.
                LogHelper.WriteLog(LogType.Error, "DataCorder configuration - LoadInitialData - " + ex.Message);
                if (showError)
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Status_UnableToConnected, IconType.Error);
                }
                return false;
            }
            finally
            {
                ShowBusyIndicator = false;
            }
        }

        /// <summary>
        /// Fills the standard configurations and selects the one the recorder runs; in demo mode
        /// the recorder is not read.
        /// </summary>
        public async Task PopulateStandardDataCorderConfigurations()
        {
            List<DCSensorConfiguration> configurations;
            if (ApplicationOptions.IsDemoMode)
            {
                // No recorder is read in demo mode, so the static catalogue
                // DataCoderConfiguration.DCSensorConfigs is built locally instead.
                _configurationData.DCConfig.InitializeDCSensorConfig();
                // Keeps one standard entry per CfgOptionNum. For example, two entries with option
                // 5 and one with option 7 give a list of two, keeping the first option-5 entry.
                configurations = DataCoderConfiguration.DCSensorConfigs
                    .Where(item => item.CfgType == (byte)CfgType.StandardCfg)
                    .GroupBy(item => item.CfgOptionNum).Select(group => group.First()).ToList();
                _recorderConfiguration = null;
            }
            else
            {
                ConfigurationResponse response = await _configurationData.GetStandardSensorConfiguration(null);
                configurations = response.Configurations;
                // Keeps the recorder's running configuration, which is used to pick the matching
                // standard entry and the custom tab's active sensors.
                _recorderConfiguration = response.DCConfiguration;
            }

            // The collection is refilled in place, so bindings to it stay attached.
            DCStandardSensorConfigurations.Clear();
            foreach (DCSensorConfiguration configuration in configurations)
            {
                DCStandardSensorConfigurations.Add(configuration);
            }

            DCSensorConfiguration current = null;
            if (_recorderConfiguration?.DCSensorConfig != null)
            {
                current = _recorderConfiguration.DCSensorConfig;
                // current is passed by ref so the call can replace it with its catalogue match
                // before CfgOptionNum is compared below.
                _configurationData.DCConfig.FindDataCoderSensorConfig(ref current);
            }
            // Matches on CfgOptionNum and falls back to the first entry when there is no recorder
            // configuration or no match. The field is set directly, not through the setter, so
            // loading neither sets ContentChanged nor changes _isCustomSelected.
            _selectedDCSensorConfiguration = DCStandardSensorConfigurations.FirstOrDefault(item => item.CfgOptionNum == current?.CfgOptionNum)
                ?? DCStandardSensorConfigurations.FirstOrDefault();
            NotifyPropertyChanged(nameof(SelectedDCSensorConfiguration));
            // When the recorder's configuration and interval are known they are shown instead of
            // the matched entry's own, so the tab shows what the recorder runs.
            if (_recorderConfiguration?.DCSensorConfig != null)
                ShowStandardSettings(_recorderConfiguration.DCSensorConfig, _recorderConfiguration.LoggingInterval);
            else if (_selectedDCSensorConfiguration != null)
                ShowStandardSettings(_selectedDCSensorConfiguration, _selectedDCSensorConfiguration.LoggingInterval);
        }

        /// <summary>
        /// Fills the saved custom configurations, and the recorder's sensors with the ones it logs
        /// switched on.
        /// </summary>
        void PopulateCustomDataCorderConfigurations()
        {
            // The saved list is refreshed first. The sensor switches then reflect the recorder,
            // not any saved configuration.
            RefreshCustomConfigurationList();
            List<DataCoderSensor> active = new List<DataCoderSensor>();
            if (_recorderConfiguration?.DCSensorConfig != null)
            {
                // The recorder's sensor config is expanded as a standard-type config. A null
                // result keeps the empty list, which leaves every sensor switched off.
                active = _configurationData.GetDCSensorConfig(_recorderConfiguration.DCSensorConfig, (int)CfgType.StandardCfg) ?? active;
            }
            ShowCustomSensors(active);
        }

        void RefreshCustomConfigurationList()
        {
            CustomDataCorderConfigurations.Clear();
            foreach (DataCoderConfiguration configuration in _configurationData.GetCustomDCConfigList())
            {
                CustomDataCorderConfigurations.Add(configuration);
            }
        }

        void ShowStandardSettings(DCSensorConfiguration configuration, byte loggingInterval)
        {
            // An interval not in LoggingIntervals shows as 60; for example, 45 becomes 60 while 30
            // stays 30.
            LoggingInterval = LoggingIntervals.Contains(loggingInterval) ? loggingInterval : (byte)60;
            // The resolution shows as low if either the overall resolution or the supply
            // resolution is low.
            StandardResolution = configuration.Resolution == SensorResolution.LowResolution
                || configuration.SupplyRes == (byte)SensorResolution.LowResolution;
            // IndexOf returns -1 for a sample type not in the array, and Math.Max turns that into
            // 0, the first picker entry. For example, Snapshot gives 2 on the DataCorder picker
            // and 1 on the controller picker.
            SelectedDCSampleType = Math.Max(0, Array.IndexOf(DataCorderSampleTypes, configuration.DCSensorsSampleType));
            SelectedControllerSampleType = Math.Max(0, Array.IndexOf(ControllerSampleTypes, configuration.CTRLSensorsSampleType));
            // The custom sample type follows the controller picker's index.
            SelectedCustomSampleType = SelectedControllerSampleType;
            USDA1Res = ToDisplayResolution(configuration.USDA1Res);
            USDA2Res = ToDisplayResolution(configuration.USDA2Res);
            USDA3Res = ToDisplayResolution(configuration.USDA3Res);
            CargoRes = ToDisplayResolution(configuration.CargoRes);
        }

        /// <summary>
        /// The recorder's sensors for the unit's system type (the catalogue lists them once per
        /// type), those in activeSensors switched on; local ones are the recorder's own inputs, the
        /// others come from the controller.
        /// </summary>
        void ShowCustomSensors(List<DataCoderSensor> activeSensors)
        {
            // Initialises the static catalogue that is read just below.
            _configurationData.DCConfig.InitializeSensorInfo();
            CustomDataCorderSensors.Clear();
            CustomControllerSensors.Clear();
            // A null catalogue gives an empty sensor list on both tabs.
            var catalogue = DataCoderConfiguration.DCSensors ?? new List<DataCoderSensor>();
            // Takes the sensors of the current SysType. If none match, one entry per SensorID from
            // the whole catalogue is used; for example, IDs 3, 3 and 4 across two types give two
            // sensors.
            var sensors = catalogue.Where(item => item.SysType == CommonData.SysType).ToList();
            if (sensors.Count == 0)
                sensors = catalogue.GroupBy(item => item.SensorID).Select(group => group.First()).ToList();
            foreach (DataCoderSensor catalogueSensor in sensors)
            {
                // Each sensor is copied so that toggling or editing it on screen leaves the shared
                // catalogue entry unchanged.
                DataCoderSensor sensor = catalogueSensor.DeepCopy();
                // Matched by SensorID. A sensor missing from activeSensors, or any sensor when
                // activeSensors is null, stays off and keeps the catalogue's resolution and sample
                // type.
                DataCoderSensor active = activeSensors?.Find(item => item.SensorID == sensor.SensorID);
                sensor.Enabled = active != null && active.Enabled;
                if (active != null)
                {
                    sensor.Resolution = active.Resolution;
                    sensor.SampleType = active.SampleType;
                }
                if (sensor.SensorType == SensorTypes.Local)
                    CustomDataCorderSensors.Add(sensor);
                else
                    CustomControllerSensors.Add(sensor);
            }
        }

        /// <summary>
        /// A probe's resolution byte as the picker lists it: 0 off, 1 or 3 low, 2 or 4 high.
        /// </summary>
        static int ToDisplayResolution(byte resolution)
        {
            // For example, 3 maps to 1 (Low Resolution), 4 maps to 2 (High Resolution), and 0 or
            // any value above 4 maps to 0 (Off).
            switch (resolution)
            {
                case 1:
                case 3:
                    return 1;
                case 2:
                case 4:
                    return 2;
                default:
                    return 0;
            }
        }

        #endregion

        #region Editing

        /// <summary>
        /// A sensor's switch on the Custom tab turns its logging on or off.
        /// </summary>
        public void OnCustomDataCorderItemsChecked(object sender)
        {
            // Senders that are not a Switch bound to a DataCoderSensor are ignored. Toggling a
            // sensor makes the Custom tab the one Send writes.
            if (sender is Switch sensorSwitch && sensorSwitch.BindingContext is DataCoderSensor sensor)
            {
                sensor.Enabled = sensorSwitch.IsToggled;
                _isCustomSelected = true;
                ContentChanged = true;
            }
        }

        List<DataCoderSensor> SelectedCustomSensors()
        {
            // Local sensors come before controller sensors, each in catalogue order, and only
            // switched-on sensors are included.
            return CustomDataCorderSensors.Concat(CustomControllerSensors).Where(item => item.Enabled).ToList();
        }

        async void OnSend(object context)
        {
            bool isSent = false;
            ShowBusyIndicator = true;
            try
            {
                // Writes whichever tab was chosen last. With no custom action and no standard
                // selection, nothing is written and the failure message is shown.
                if (_isCustomSelected)
                {
                    isSent = await _configurationData.WriteCustomDCConfig(SelectedCustomSensors(), LoggingInterval);
                }
                else if (SelectedDCSensorConfiguration != null)
                {
                    isSent = await _configurationData.WriteStandardDCConfig(StandardConfigurationToSend());
                }
            }
            catch (Exception ex)
            {
                // An exception leaves isSent false, so the user sees the failure message below.
                LogHelper.WriteLog(LogType.Error, "DataCorder configuration - Send - " + ex.Message);
            }
            ShowBusyIndicator = false;
            if (isSent)
            {
                // Cleared before the reload below, because LoadInitialData skips reloading while
                // ContentChanged is set.
                ContentChanged = false;
                await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.ST_DCCfgSuccessMsg, IconType.Info);
                // Reloads with the busy indicator, no error box and no system type refresh, so the
                // screen shows what the recorder now runs.
                await LoadInitialData(true, false, false);
            }
            else
            {
                await _messageBoxService.Show(MessageResource.MessageBoxTitle, "Unable to send the DataCorder configuration.", IconType.Error);
            }
        }

        /// <summary>
        /// The selected standard configuration with the interval, resolution, sample types and
        /// probe resolutions shown on the tab.
        /// </summary>
        DCSensorConfiguration StandardConfigurationToSend()
        {
            DCSensorConfiguration selected = SelectedDCSensorConfiguration;
            // One byte serves as both the probe and the supply resolution, to match
            // ShowStandardSettings, which reads low from either.
            byte probeResolution = (byte)(StandardResolution ? SensorResolution.LowResolution : SensorResolution.HighResolution);
            // Only the interval, resolutions and sample types come from the screen, with the USDA
            // and cargo resolutions passed as picker indexes 0 to 2. The IDs, local sensor
            // resolutions and network sensor IDs are copied from the selected entry, and Math.Max
            // turns a -1 picker index into the first sample type.
            var configuration = new DCSensorConfiguration(selected.DCSensorCfgNo, selected.CfgOptionNum, selected.Desc,
                probeResolution, probeResolution, USDA1Res, USDA2Res, USDA3Res, CargoRes,
                selected.LocalSensor6Res, selected.LocalSensor7Res, selected.NWSensorID0, selected.NWSensorID1,
                selected.NWSensorID2, selected.NWSensorID3, selected.NWSensorID4, selected.NWSensorID5,
                selected.NWSensorID6, selected.NWSensorID7, selected.CfgType)
            {
                LoggingInterval = LoggingInterval,
                Resolution = StandardResolution ? SensorResolution.LowResolution : SensorResolution.HighResolution,
                DCSensorsSampleType = DataCorderSampleTypes[Math.Max(0, SelectedDCSampleType)],
                CTRLSensorsSampleType = ControllerSampleTypes[Math.Max(0, SelectedControllerSampleType)],
            };
            configuration.GetStandardDataCoderSensors();
            return configuration;
        }

        /// <summary>
        /// Saves the Custom tab's sensors under ConfigurationName; an existing name is overwritten
        /// only when the user agrees.
        /// </summary>
        async void OnSave(object context)
        {
            // A blank or whitespace-only name saves nothing and shows no message.
            string name = ConfigurationName?.Trim();
            if (string.IsNullOrEmpty(name))
                return;
            List<DataCoderSensor> sensors = SelectedCustomSensors();
            string existingName = name;
            bool overwrite = false;
            // existingName is passed by ref, so the check can replace it. On a duplicate, the user
            // must confirm, and the save then overwrites under the name the check returned.
            if (_configurationData.CheckDuplicateDCConfig(sensors, ref existingName))
            {
                int answer = await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                    MessageResource.ST_CustomNameDuplicateMsg + Environment.NewLine + MessageResource.DM_DoYouWantoOverWriteMessage,
                    IconType.Question, MessageBoxButtons.YesNo);
                // An answer of 0 is taken as Yes; any other answer cancels the save.
                if (answer != 0)
                    return;
                overwrite = true;
                name = existingName;
            }
            bool isSaved = await _configurationData.SaveCustomDCConfig(sensors, LoggingInterval, name, overwrite, StandardResolution);
            // Save is disabled after every attempt, whether it succeeded or failed.
            EnableSaveButton = false;
            await _messageBoxService.Show(MessageResource.MessageBoxTitle,
                isSaved ? MessageResource.ST_CustomConfigSavedSuccessMessage : MessageResource.ST_FaildToSaveCustomConfig,
                isSaved ? IconType.Info : IconType.Error);
            // The list is refreshed even after a failed save, so it matches what ConfigurationData
            // holds.
            RefreshCustomConfigurationList();
        }

        #endregion
    }
}
