/*
 * Turns lists of DataCoder sensors into sensor configurations, keeps the shared custom
 * configuration lists, saves them to file and writes configurations to the device.
 * GetDCSensorConfigFromSensorList builds a DCSensorConfiguration from enabled sensors: local
 * sensors set resolution fields through GetSampleTypeValue, and network sensors fill up to eight
 * ID slots through AddNetworkSensor. The Save methods merge the result into
 * ControllerConfigurationModel.DCConfigs or CTRLConfigModels and then persist every custom entry
 * together. The Write methods translate the USDA and cargo resolution codes, compute the logging
 * bitmasks, call Write, and then restore the original codes. The standard queries make sure
 * DCSensorConfigs is initialized and that Read has finished before they filter and de-duplicate by
 * CfgOptionNum.
 */
using System;
using System.Collections.Generic;
using DravoVio.Common;
using DravoVio.DataPlugin;
using System.Threading.Tasks;
using DravoVio.Utilities;
using DravoVio.CommonInterfaces;
using Xamarin.Forms;
using DravoVio.DomainObjects;

namespace DravoVio.OnlineServices.Configuration
{
    public partial class ConfigurationData
    {
        /// <summary>
        /// Builds a new custom model from baseModel and the modified options, adds it to
        /// CTRLConfigModels, and saves all custom models to file. The returned flag is the result
        /// of SaveCustomControllerConfiguration. Without overWrite, a second model with the same
        /// name is added next to the existing one.
        /// </summary>
        public async Task<bool> SaveCustomCTRLModel(ControllerConfigurationModel baseModel, 
            List<ConfigOption> modifiedOptions, string customModelName, bool overWrite = false)
        {
            bool saveResult = false;
            List<ControllerConfigurationModel> customConfigs = new List<ControllerConfigurationModel>();
            ControllerConfigurationModel newModel = new ControllerConfigurationModel();
            ControllerConfigurationModel tempModel = new ControllerConfigurationModel();
            newModel.AssociatedDCCfg = baseModel.AssociatedDCCfg;
            newModel.CfgType = (byte)CfgType.CustomCfg;
            newModel.ModelName = customModelName;
            newModel.ModelNumber = baseModel.ModelNumber;
            newModel.SysType = baseModel.SysType;
            // When the base model's SupportedPlatform equals 0x80, the new model takes the base
            // model's SysType as its platform; otherwise the platform is copied unchanged.
            newModel.SupportedPlatform = (baseModel.SupportedPlatform == 0x80)? (int)baseModel.SysType : baseModel.SupportedPlatform;
            newModel.Words = GetWordsFromOptions(modifiedOptions);

            if (overWrite)
            {
                // Finds the first custom model whose name matches, ignoring case. If nothing
                // matches, Find returns null and Remove leaves the list unchanged.
                CTRLConfigModels.Remove(CTRLConfigModels.Find(item => item.CfgType == (byte)CfgType.CustomCfg && item.ModelName.ToLower() == customModelName.ToLower()));
            }

            CTRLConfigModels.Add(newModel);
            // The whole set of custom models is rewritten on each save, not only the one just
            // added.
            customConfigs = CTRLConfigModels.FindAll(item => item.CfgType == (byte)CfgType.CustomCfg);

            saveResult = await SaveCustomControllerConfiguration(ConfigSource.File, customConfigs);

            return saveResult;
        }
        /// <summary>
        /// Detects a duplicate by name only, case-insensitively, among the custom DataCoder
        /// configs. On a match, the ref argument is replaced with the stored spelling, so "pump"
        /// becomes "Pump" if that is the saved name, and the method returns true.
        /// </summary>
        public bool CheckDuplicateDCConfig(List<DataCoderSensor> sensors, ref string existingConfigName)
        {
            bool isDuplicated = false;

            DCSensorConfiguration newDCSensorConfig = GetDCSensorConfigFromSensorList(sensors);

            DataCoderConfiguration customDCConfig = FindDataCoderConfigbyName(existingConfigName);
            if (customDCConfig != null)
            {
                existingConfigName = customDCConfig.ConfigName;
                isDuplicated = true;
            }

            return isDuplicated;
        }

        /// <summary>
        /// Updates the custom config with this name, or creates one if none exists, then saves
        /// every custom DataCoder config. An existing config is the same object held in DCConfigs,
        /// so the field changes below alter the stored entry directly.
        /// </summary>
        public async Task<bool> SaveCustomDCConfig(List<DataCoderSensor> sensors, byte loggingInterval, string customDCConfigName, 
            bool isOverWriteExisting, bool resolution)
        {
            bool mNewConfig = false;

            List<DataCoderConfiguration> customDCConfigs = null;
            DCSensorConfiguration newDCSensorConfig = GetDCSensorConfigFromSensorList(sensors);
            DataCoderConfiguration customDCConfig = FindDataCoderConfigbyName(customDCConfigName);

            if (customDCConfig == null)
            {
                customDCConfig = new DataCoderConfiguration();
                // A newly created config gets the same controller and CA addresses used by every
                // other creation path in this class.
                customDCConfig.CTRLAddress = 0x30;
                customDCConfig.CAAddress = 0x28;

                mNewConfig = true;
                customDCConfig.ConfigName = customDCConfigName;
            }
            customDCConfig.ConfigDesc = "Custom";
            customDCConfig.ConfigType = (byte)CfgType.CustomCfg;
            customDCConfig.LoggingInterval = loggingInterval;
            customDCConfig.DCSensorConfig = newDCSensorConfig;
            // A true resolution flag selects LowResolution, and false selects HighResolution.
            if (resolution)
            {
                customDCConfig.DCSensorConfig.Resolution = SensorResolution.LowResolution;

            }
            else
            {
                customDCConfig.DCSensorConfig.Resolution = SensorResolution.HighResolution;

            }
            customDCConfig.DCSensorConfig.CfgType = (byte)CfgType.CustomCfg;
            // Normalizes the UI codes 1/2 to 3/4. GetUSDASensorValue maps 3 and 4 to themselves,
            // so values that are already translated are unchanged.
            customDCConfig.DCSensorConfig.USDA1Res = GetUSDASensorValue(customDCConfig.DCSensorConfig.USDA1Res);
            customDCConfig.DCSensorConfig.USDA2Res = GetUSDASensorValue(customDCConfig.DCSensorConfig.USDA2Res);
            customDCConfig.DCSensorConfig.USDA3Res = GetUSDASensorValue(customDCConfig.DCSensorConfig.USDA3Res);
            customDCConfig.DCSensorConfig.CargoRes = GetUSDASensorValue(customDCConfig.DCSensorConfig.CargoRes);

            // When the built config has no ActiveSensors, the input list becomes both
            // ActiveSensors and ConfiguredSensors. Otherwise ConfiguredSensors keeps its previous
            // value, which is the stored one for an existing config.
            if (newDCSensorConfig.ActiveSensors == null)
            {
                customDCConfig.DCSensorConfig.ActiveSensors = sensors;
                customDCConfig.ConfiguredSensors = sensors;
            }
            // The alarm flag and local logging types come from ConfiguredSensors, while the
            // network logging byte comes from the sensors argument.
            customDCConfig.LocalSensorAlarmFlag = (UInt16)customDCConfig.GetLocalSensorAlarmFlagValue(customDCConfig.ConfiguredSensors);
            customDCConfig.LocalSensorLoggingTypes = GetLocalSensorLoggingTypes(customDCConfig.ConfiguredSensors);
            customDCConfig.NetworkSensorLoggingTypes = GetNWSensorLogging(sensors);

            if (isOverWriteExisting)
            {
                customDCConfig.ConfigName = customDCConfigName;
                // Uses the same predicate as FindDataCoderConfigbyName, so it finds the entry
                // located earlier. Removing it and adding it again moves it to the end of the
                // list. If no entry matches, a newly created config is not added on this path.
                int i = ControllerConfigurationModel.DCConfigs.FindIndex(item => item.ConfigType == (byte)CfgType.CustomCfg && item.ConfigName.ToLower() == customDCConfigName.ToLower());

                if (i >= 0)
                {
                    ControllerConfigurationModel.DCConfigs.RemoveAt(i);
                    ControllerConfigurationModel.DCConfigs.Add(customDCConfig);
                }
            }
            else
            {
                // Only a new config needs adding here, because an existing one was already edited
                // in place.
                if(mNewConfig)
                    ControllerConfigurationModel.DCConfigs.Add(customDCConfig);
            }

            customDCConfigs = ControllerConfigurationModel.DCConfigs.FindAll(item => item.ConfigType == (byte)CfgType.CustomCfg);
            
            var myConfigMgr = new CustomConfiguration();
            // Saves all custom entries, with ConfigurationType.DataCoder cast to ConfigSource to
            // select the DataCoder store.
            return await myConfigMgr.SaveCustomConfig(string.Empty, customDCConfigs,(ConfigSource)ConfigurationType.DataCoder);
        }

        /// <summary>
        /// Reads the custom controller models from ConfigSource.File, whatever cfgSource is passed.
        /// Returns null if the read or the cast throws; the exception is logged.
        /// </summary>
        public async Task<List<ControllerConfigurationModel>>  ReadCustomCTRLConfigsFromFile(ConfigSource cfgSource)
        {
            // _readCustomConfigsDone is false while the read runs and becomes true afterwards,
            // even when an exception was caught.
            _readCustomConfigsDone = false;
            List<ControllerConfigurationModel> customModels = null;

            try
            {
                CustomConfiguration customCfg = new CustomConfiguration();
                var result = await customCfg.ReadCustomConfigs(string.Empty,ConfigSource.File);
                // If the returned object is not a List<ControllerConfigurationModel>, the cast
                // throws and the catch below handles it.
                customModels = (List<ControllerConfigurationModel>)result;

                List<ControllerConfigurationModel> standardModels = new List<ControllerConfigurationModel>();
            }
            catch(Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.Event);
            }
            _readCustomConfigsDone = true;
            return customModels;
        }

        /// <summary>
        /// Returns the standard sensor configurations with one entry per CfgOptionNum, together
        /// with the DataCoderConfiguration that was read. A new DataCoderConfiguration is created
        /// when none is passed.
        /// </summary>
        public async Task<ConfigurationResponse> GetStandardSensorConfiguration(DataCoderConfiguration dcConfig)
        {
            // DCSensorConfigs must be initialized before the read and the filter below use it.
            if (DataCoderConfiguration.DCSensorConfigs == null)
            {
                DCConfig.InitializeDCSensorConfig(); // Load the DataCoder Sensor Config from plugin
            }
            if(dcConfig == null)
            {
                dcConfig = new DataCoderConfiguration();
            }
            await dcConfig.Read(); // Read the DataCoder Sensor Config from plugin
            List<DCSensorConfiguration> standardDCConfigs = DataCoderConfiguration.DCSensorConfigs.FindAll(item => item.CfgType == (byte)CfgType.StandardCfg);
            List<DCSensorConfiguration> finalConfigs = new List<DCSensorConfiguration>();
            foreach(DCSensorConfiguration item in standardDCConfigs)
            {
                // Keeps the first entry for each CfgOptionNum. For example, standard entries with
                // options 5, 5 and 7 produce two results.
                if(!finalConfigs.Exists (sensorCfg => sensorCfg.CfgOptionNum == item.CfgOptionNum))
                {
                    // A SupplyRes of 0 or 1 means low resolution and any other value means high.
                    // The shared item is changed in place, along with its logging interval of 60
                    // and the sensors filled in by GetStandardDataCoderSensors.
                    item.Resolution = (item.SupplyRes == 0) || (item.SupplyRes == 1) ? SensorResolution.LowResolution : SensorResolution.HighResolution;
                    item.LoggingInterval = 60;
                    item.GetStandardDataCoderSensors();
                    finalConfigs.Add(item);
                }
            }
            return new ConfigurationResponse { Configurations = finalConfigs, DCConfiguration = dcConfig };
        }

        /// <summary>
        /// Synchronous version that filters ControllerConfigurationModel.DCConfigs instead of
        /// DCSensorConfigs. It matches on the sensor config's CfgType and keeps the first entry per
        /// CfgOptionNum. The items are changed in place and returned by reference; dcConfig is
        /// never reassigned.
        /// </summary>
        public List<DataCoderConfiguration> GetStandardDataCoderConfiguration(ref DataCoderConfiguration dcConfig)
        {
            if (DataCoderConfiguration.DCSensorConfigs == null)
            {
                DCConfig.InitializeDCSensorConfig(); // Load the DataCoder Sensor Config from plugin
            }
            // The read completes before DCConfigs is filtered.
            Task.Run(dcConfig.Read).GetAwaiter().GetResult(); // Read the DataCoder Sensor Config from plugin
            // Every entry must have a non-null DCSensorConfig, because the predicate dereferences
            // it.
            List<DataCoderConfiguration> standardDCConfigs = ControllerConfigurationModel.DCConfigs.FindAll(item => item.DCSensorConfig.CfgType == (byte)CfgType.StandardCfg);
            List<DataCoderConfiguration> finalConfigs = new List<DataCoderConfiguration>();
            foreach (DataCoderConfiguration item in standardDCConfigs)
            {
                if (!finalConfigs.Exists(sensorCfg => sensorCfg.DCSensorConfig.CfgOptionNum == item.DCSensorConfig.CfgOptionNum))
                {
                    item.DCSensorConfig.Resolution = (item.DCSensorConfig.SupplyRes == 0) || (item.DCSensorConfig.SupplyRes == 1) ? SensorResolution.LowResolution : SensorResolution.HighResolution;
                    item.DCSensorConfig.LoggingInterval = 60;
                    finalConfigs.Add(item);
                }
            }
            return finalConfigs;
        }

        /// <summary>
        /// Returns the first DataCoder config of any type whose sensor config matches on all 16
        /// compared fields: the two supply/return resolutions, the USDA1–3 and cargo resolutions,
        /// the two local sensor resolutions, and the eight network sensor IDs. Returns null if none
        /// matches.
        /// </summary>
        private DataCoderConfiguration FindDataCoderConfigbySensorConfig(DCSensorConfiguration sensorConfig)
        {

            // This call may replace sensorConfig through ref, and the comparison below uses
            // whatever it leaves.
            DCConfig.FindDataCoderSensorConfig(ref sensorConfig);

            DataCoderConfiguration dcConfig = ControllerConfigurationModel.DCConfigs.Find(item =>
                item.DCSensorConfig.ReturnRes == sensorConfig.ReturnRes &&
                item.DCSensorConfig.SupplyRes == sensorConfig.SupplyRes &&
                item.DCSensorConfig.USDA1Res == sensorConfig.USDA1Res &&
                item.DCSensorConfig.USDA2Res == sensorConfig.USDA2Res &&
                item.DCSensorConfig.USDA3Res == sensorConfig.USDA3Res &&
                item.DCSensorConfig.CargoRes == sensorConfig.CargoRes &&
                item.DCSensorConfig.LocalSensor6Res == sensorConfig.LocalSensor6Res &&
                item.DCSensorConfig.LocalSensor7Res == sensorConfig.LocalSensor7Res &&
                item.DCSensorConfig.NWSensorID0 == sensorConfig.NWSensorID0 &&
                item.DCSensorConfig.NWSensorID1 == sensorConfig.NWSensorID1 &&
                item.DCSensorConfig.NWSensorID2 == sensorConfig.NWSensorID2 &&
                item.DCSensorConfig.NWSensorID3 == sensorConfig.NWSensorID3 &&
                item.DCSensorConfig.NWSensorID4 == sensorConfig.NWSensorID4 &&
                item.DCSensorConfig.NWSensorID5 == sensorConfig.NWSensorID5 &&
                item.DCSensorConfig.NWSensorID6 == sensorConfig.NWSensorID6 &&
                item.DCSensorConfig.NWSensorID7 == sensorConfig.NWSensorID7);
            return dcConfig;
        }

        /// <summary>
        /// Same 16-field match as FindDataCoderConfigbySensorConfig, restricted to entries whose
        /// ConfigType is CustomCfg. Any exception raised during the search is discarded, and null
        /// is returned.
        /// </summary>
        private DataCoderConfiguration FindCustomDataCoderConfigbySensorConfig(DCSensorConfiguration sensorConfig)
        {

            DCConfig.FindDataCoderSensorConfig(ref sensorConfig);

            DataCoderConfiguration dcConfig = null;

            try
            {
                dcConfig = ControllerConfigurationModel.DCConfigs.Find(item =>
                   item.DCSensorConfig.ReturnRes == sensorConfig.ReturnRes &&
                   item.DCSensorConfig.SupplyRes == sensorConfig.SupplyRes &&
                   item.DCSensorConfig.USDA1Res == sensorConfig.USDA1Res &&
                   item.DCSensorConfig.USDA2Res == sensorConfig.USDA2Res &&
                   item.DCSensorConfig.USDA3Res == sensorConfig.USDA3Res &&
                   item.DCSensorConfig.CargoRes == sensorConfig.CargoRes &&
                   item.DCSensorConfig.LocalSensor6Res == sensorConfig.LocalSensor6Res &&
                   item.DCSensorConfig.LocalSensor7Res == sensorConfig.LocalSensor7Res &&
                   item.DCSensorConfig.NWSensorID0 == sensorConfig.NWSensorID0 &&
                   item.DCSensorConfig.NWSensorID1 == sensorConfig.NWSensorID1 &&
                   item.DCSensorConfig.NWSensorID2 == sensorConfig.NWSensorID2 &&
                   item.DCSensorConfig.NWSensorID3 == sensorConfig.NWSensorID3 &&
                   item.DCSensorConfig.NWSensorID4 == sensorConfig.NWSensorID4 &&
                   item.DCSensorConfig.NWSensorID5 == sensorConfig.NWSensorID5 &&
                   item.DCSensorConfig.NWSensorID6 == sensorConfig.NWSensorID6 &&
                   item.DCSensorConfig.NWSensorID7 == sensorConfig.NWSensorID7 &&
                   item.ConfigType == (byte)CfgType.CustomCfg);
            }
            catch (Exception ex) { }
            return dcConfig;
        }

        /// <summary>
        /// Returns the first custom config whose name equals the argument, ignoring case through
        /// ToLower on both sides, or null if none does. A null name or stored name would throw.
        /// </summary>
        private DataCoderConfiguration FindDataCoderConfigbyName(string customDCSensorConfigName)
        {

            DataCoderConfiguration dcConfig = ControllerConfigurationModel.DCConfigs.Find(item =>
                item.ConfigType == (byte)CfgType.CustomCfg &&
                item.ConfigName.ToLower() == customDCSensorConfigName.ToLower());

            return dcConfig;
        }

        /// <summary>
        /// Resolves the active sensors for a sensor configuration and applies the alarm logging
        /// state to each one. Types numerically below CustomCfg search all configs; CustomCfg and
        /// above search only custom ones.
        /// </summary>
        public List<DataCoderSensor> GetDCSensorConfig(DCSensorConfiguration sensorConfig, int configType)
        {
            DataCoderConfiguration customDCConfig = new DataCoderConfiguration();
            if (configType < (byte)CfgType.CustomCfg)
            {
                customDCConfig = FindDataCoderConfigbySensorConfig(sensorConfig);
            }
            else
            {
                customDCConfig = FindCustomDataCoderConfigbySensorConfig(sensorConfig);
            }
            // When no stored config matches, a temporary config is built around sensorConfig, with
            // its logging bytes and alarm flag computed from sensorConfig.ActiveSensors.
            if (customDCConfig == null)
            {
                customDCConfig = new DataCoderConfiguration();
                customDCConfig.CTRLAddress = 0x30;
                customDCConfig.CAAddress = 0x28;
                customDCConfig.DCSensorConfig = sensorConfig;

                customDCConfig.LocalSensorLoggingTypes = GetLocalSensorLoggingTypes(sensorConfig.ActiveSensors);
                customDCConfig.LocalSensorAlarmFlag = (UInt16)customDCConfig.GetLocalSensorAlarmFlagValue(sensorConfig.ActiveSensors);
                customDCConfig.NetworkSensorLoggingTypes = GetNWSensorLogging(sensorConfig.ActiveSensors);
            }
            // Rebuilds ActiveSensors from the network and local logging bytes before the alarm
            // pass below reads them.
            customDCConfig.DCSensorConfig.GetActiveDataCoderSensors(customDCConfig.NetworkSensorLoggingTypes, customDCConfig.LocalSensorLoggingTypes);

            foreach (DataCoderSensor dcSensor in customDCConfig.DCSensorConfig.ActiveSensors)
            {
                // A foreach variable cannot be passed by ref, so a copy is passed instead. Changes
                // to the sensor object persist, but a replaced reference does not reach the list.
                DataCoderSensor tmpDCSensor = dcSensor;
                customDCConfig.GetAlarmLogging(customDCConfig.LocalSensorAlarmFlag, ref tmpDCSensor);
            }
            return customDCConfig.DCSensorConfig.ActiveSensors;
        }

        /// <summary>
        /// Writes a standard configuration to the device. It reuses a stored config with matching
        /// sensor fields or creates one with the default addresses. OnlyAlarmConfigFailed also
        /// counts as success.
        /// </summary>
        public async Task<bool> WriteStandardDCConfig(DCSensorConfiguration sensorConfig)
        {
            byte logInterval = sensorConfig.LoggingInterval;
            DataCoderConfiguration dcConfig = FindDataCoderConfigbySensorConfig(sensorConfig);
            if (dcConfig == null)
            {
                dcConfig = new DataCoderConfiguration();
                dcConfig.CTRLAddress = 0x30;
                dcConfig.CAAddress = 0x28;
            }
            dcConfig.LoggingInterval = logInterval;
            dcConfig.DCSensorConfig = sensorConfig;

            // Saves the UI resolution codes so they can be restored once the translated values
            // have been written. If Write throws, the translated values stay in place.
            byte usda1Res = dcConfig.DCSensorConfig.USDA1Res;
            byte usda2Res = dcConfig.DCSensorConfig.USDA2Res;
            byte usda3Res = dcConfig.DCSensorConfig.USDA3Res;
            byte cargo = dcConfig.DCSensorConfig.CargoRes;

            dcConfig.LoggingInterval = sensorConfig.LoggingInterval;
            dcConfig.DCSensorConfig.USDA1Res = GetUSDASensorValue(dcConfig.DCSensorConfig.USDA1Res);
            dcConfig.DCSensorConfig.USDA2Res = GetUSDASensorValue(dcConfig.DCSensorConfig.USDA2Res);
            dcConfig.DCSensorConfig.USDA3Res = GetUSDASensorValue(dcConfig.DCSensorConfig.USDA3Res);
            dcConfig.DCSensorConfig.CargoRes = GetUSDASensorValue(dcConfig.DCSensorConfig.CargoRes);

            dcConfig.ConfiguredSensors = sensorConfig.ActiveSensors;
            dcConfig.LocalSensorAlarmFlag = (UInt16)dcConfig.GetLocalSensorAlarmFlagValue(dcConfig.ConfiguredSensors);
            dcConfig.LocalSensorLoggingTypes = GetLocalSensorLoggingTypes(dcConfig.ConfiguredSensors);
            dcConfig.NetworkSensorLoggingTypes = GetNWSensorLogging(sensorConfig.ActiveSensors);

            var returnMsg = await dcConfig.Write();

            bool isSuccessful = (returnMsg == StatusCodes.CommandSuccessful || (int)returnMsg == (int)StatusCodes.OnlyAlarmConfigFailed);

            // Restores the saved codes, so the caller's sensorConfig, now shared with dcConfig,
            // keeps its UI codes after the write.
            dcConfig.DCSensorConfig.USDA1Res = usda1Res;
            dcConfig.DCSensorConfig.USDA2Res = usda2Res;
            dcConfig.DCSensorConfig.USDA3Res = usda3Res;
            dcConfig.DCSensorConfig.CargoRes = cargo;

            return isSuccessful;
        }

        /// <summary>
        /// Builds the network high-speed logging byte. The position passed for each sensor is its
        /// index among non-local sensors in list order, and only HighSpeed sensors set a bit. A
        /// null or empty list gives 0.
        /// </summary>
        private byte GetNWSensorLogging(List<DataCoderSensor> sensors)
        {
            byte byteValue = 0;
            int sensorCount = 0;
            if (sensors != null)
            {
                foreach (DataCoderSensor sensor in sensors)
                {
                    if (sensor.SensorType != SensorTypes.Local)
                    {
                        if (sensor.SampleType == SensorSampleType.HighSpeed)
                        {
                            // Local sensors do not advance sensorCount, so they never take up a
                            // network bit position.
                            DCSensorConfiguration.sbSetUnsetBitsInByte(ref byteValue, sensorCount, true);
                        }
                        sensorCount++;
                    }
                }
            }
            return byteValue;
        }


        /// <summary>
        /// Writes a configuration built from the user's sensor selection, using the same translate,
        /// write and restore steps as WriteStandardDCConfig. The result is not added to DCConfigs
        /// or saved to file.
        /// </summary>
        public async Task<bool> WriteCustomDCConfig(List<DataCoderSensor> selectedSensors, byte loggingInterval)
        {
            DCSensorConfiguration dcSensorConfig = GetDCSensorConfigFromSensorList(selectedSensors);

            DataCoderConfiguration customDCConfig = FindDataCoderConfigbySensorConfig(dcSensorConfig);
            if (customDCConfig == null)
            {
                // The default interval of 60 set here is always replaced by loggingInterval on the
                // next line.
                customDCConfig = new DataCoderConfiguration
                {
                    CTRLAddress = 0x30,
                    CAAddress = 0x28,
                    LoggingInterval = 60
                };
            }
            customDCConfig.LoggingInterval = loggingInterval;
            customDCConfig.DCSensorConfig = dcSensorConfig;

            byte usda1Res = customDCConfig.DCSensorConfig.USDA1Res;
            byte usda2Res = customDCConfig.DCSensorConfig.USDA2Res;
            byte usda3Res = customDCConfig.DCSensorConfig.USDA3Res;
            byte cargo = customDCConfig.DCSensorConfig.CargoRes;

            customDCConfig.DCSensorConfig.USDA1Res = GetUSDASensorValue(customDCConfig.DCSensorConfig.USDA1Res);
            customDCConfig.DCSensorConfig.USDA2Res = GetUSDASensorValue(customDCConfig.DCSensorConfig.USDA2Res);
            customDCConfig.DCSensorConfig.USDA3Res = GetUSDASensorValue(customDCConfig.DCSensorConfig.USDA3Res);
            customDCConfig.DCSensorConfig.CargoRes = GetUSDASensorValue(customDCConfig.DCSensorConfig.CargoRes);

            customDCConfig.ConfiguredSensors = selectedSensors;
            customDCConfig.LocalSensorAlarmFlag = (UInt16)customDCConfig.GetLocalSensorAlarmFlagValue(customDCConfig.ConfiguredSensors);
            customDCConfig.LocalSensorLoggingTypes = GetLocalSensorLoggingTypes(customDCConfig.ConfiguredSensors);
            customDCConfig.NetworkSensorLoggingTypes = GetNWSensorLogging(selectedSensors);
            
            var returnMsg = await customDCConfig.Write();
            bool isSuccessful = (returnMsg == StatusCodes.CommandSuccessful || (int)returnMsg == (int)StatusCodes.OnlyAlarmConfigFailed);
            customDCConfig.DCSensorConfig.USDA1Res = usda1Res;
            customDCConfig.DCSensorConfig.USDA2Res = usda2Res;
            customDCConfig.DCSensorConfig.USDA3Res = usda3Res;
            customDCConfig.DCSensorConfig.CargoRes = cargo;
            return isSuccessful;
        }

        /// <summary>
        /// Builds the local high-speed logging byte from local sensors only. Each HighSpeed sensor
        /// adds XpowerY(2, DispOrder - 1), so DispOrder 3 contributes XpowerY(2, 2). A null list
        /// gives 0.
        /// </summary>
        private byte GetLocalSensorLoggingTypes(List<DataCoderSensor> sensors)
        {
            byte byteValue = 0;
            if (sensors != null)
            {
                foreach (DataCoderSensor sensor in sensors)
                {
                    if (sensor.SensorType == SensorTypes.Local)
                    {
                        // These four local inputs are always forced to HighSpeed, which changes
                        // the caller's sensor objects before their bit is added.
                        if ((sensor.SensorID == (ushort)DataCoderSensorIDs.PressureSwitchInput3) || (sensor.SensorID == (ushort)DataCoderSensorIDs.DigitalInput) || (sensor.SensorID == (ushort)DataCoderSensorIDs.PressureSwitchInput4) || (sensor.SensorID == (ushort)DataCoderSensorIDs.CargoPressureInput))
                        {
                            sensor.SampleType = SensorSampleType.HighSpeed;
                        }
                        if (sensor.SampleType == SensorSampleType.HighSpeed)
                        {
                            byteValue = (byte)(byteValue + DataConversion.XpowerY(2, sensor.DispOrder - 1));
                        }
                    }
                }
            }
            return byteValue;
        }

        /// <summary>
        /// Maps 0 to 0, 1 and 3 to 3, and 2 and 4 to 4; any other value gives 0. Because 3 and 4
        /// map to themselves, applying it twice gives the same result.
        /// </summary>
        private byte GetUSDASensorValue(byte originalValue)
        {
            byte newValue = 0;

            switch (originalValue)
            {
                case 0:
                    newValue = 0;
                    break;
                case 1:
                case 3:
                    newValue = 3;
                    break;
                case 2:
                case 4:
                    newValue = 4;
                    break;
            }
            return newValue;
        }

        public List<DataCoderConfiguration> GetCustomDCConfigList()
        {
            return ControllerConfigurationModel.DCConfigs.FindAll(item => item.ConfigType == (byte)CfgType.CustomCfg);
        }

        /// <summary>
        /// Same mapping as GetUSDASensorValue, used when reading resolutions off individual
        /// sensors.
        /// </summary>
        private byte GetUSDAAcutalResolution(byte uiResolution)
        {
            byte newValue = 0;


            switch (uiResolution)
            {
                case 0:
                    newValue = 0;
                    break;
                case 1:
                case 3:
                    newValue = 3;
                    break;
                case 2:
                case 4:
                    newValue = 4;
                    break;
            }
            return newValue;
        }

        /// <summary>
        /// Reverse of GetUSDAAcutalResolution: 3 gives 1 and 4 gives 2, so UI 1 becomes 3 and then
        /// 1 again. An input of 1 or 2 is accepted as already being a UI code, and other values
        /// give 0.
        /// </summary>
        private byte GetUSDAUIResolution(byte actualResolution)
        {
            byte uiValue = 0;
            switch (actualResolution)
            {
                case 0:
                    uiValue = 0;
                    break;
                case 1:
                case 3:
                    uiValue = 1;
                    break;
                case 2:
                case 4:
                    uiValue = 2;
                    break;
            }
            return uiValue;
        }

        /// <summary>
        /// For a local sensor, stores its resolution in the configuration field tied to its ID and
        /// returns that slot's weight, XpowerY(2, k) with k from 0 to 5, when SampleType is
        /// nonzero. Non-local sensors and unlisted IDs return 0 and change nothing.
        /// </summary>
        private byte GetSampleTypeValue(DataCoderSensor sensor, ref DCSensorConfiguration dcSensorCfg)
        {
            byte sampleType = 0;
            if (sensor.SensorType == SensorTypes.Local)
            {
                switch (sensor.SensorID)
                {
                    case (byte)DataCoderSensorIDs.AnalogInput1:
                        if (sensor.SampleType != 0)
                        {
                            sampleType = (byte)DataConversion.XpowerY(2, 0);
                        }
                        // A NotApplicable resolution is written back to the sensor as
                        // LowResolution before it is stored as SupplyRes.
                        if (sensor.Resolution == SensorResolution.NotApplicable)
                        {
                            sensor.Resolution = SensorResolution.LowResolution;
                        }
                        dcSensorCfg.SupplyRes = (byte)sensor.Resolution;
                        break;
                    case (byte)DataCoderSensorIDs.PressureSwitchInput2:
                        if (sensor.SampleType != 0)
                        {
                            sampleType = (byte)DataConversion.XpowerY(2, 1);
                        }
                        if (sensor.Resolution == SensorResolution.NotApplicable)
                        {
                            sensor.Resolution = SensorResolution.LowResolution;
                        }
                        dcSensorCfg.ReturnRes = (byte)sensor.Resolution;
                        break;
                    case (byte)DataCoderSensorIDs.PressureSwitchInput3:
                        if (sensor.SampleType != 0)
                        {
                            sampleType = (byte)DataConversion.XpowerY(2, 2);
                        }
                        // The USDA and cargo slots store the translated value, so UI 1 is stored
                        // as 3.
                        dcSensorCfg.USDA1Res = GetUSDAAcutalResolution((byte)sensor.Resolution);
                        break;
                    case (byte)DataCoderSensorIDs.DigitalInput:
                        if (sensor.SampleType != 0)
                        {
                            sampleType = (byte)DataConversion.XpowerY(2, 3);
                        }
                        dcSensorCfg.USDA2Res = GetUSDAAcutalResolution((byte)sensor.Resolution);
                        break;
                    case (byte)DataCoderSensorIDs.PressureSwitchInput4:
                        if (sensor.SampleType != 0)
                        {
                            sampleType = (byte)DataConversion.XpowerY(2, 4);
                        }
                        dcSensorCfg.USDA3Res = GetUSDAAcutalResolution((byte)sensor.Resolution);
                        break;
                    case (byte)DataCoderSensorIDs.CargoPressureInput:    //CargoPress
                        if (sensor.SampleType != 0)
                        {
                            sampleType = (byte)DataConversion.XpowerY(2, 5);
                        }
                        dcSensorCfg.CargoRes = GetUSDAAcutalResolution((byte)sensor.Resolution);
                        break;
                }
            }
            return sampleType;
        }

        /// <summary>
        /// Stores the sensor ID in the slot numbered by sensorCount and advances the count. At 8 or
        /// above nothing is stored and the count stays the same, so at most eight network sensors
        /// are kept.
        /// </summary>
        private void AddNetworkSensor(DataCoderSensor sensor, ref DCSensorConfiguration dcSensorCfg, ref int sensorCount)
        {
            switch (sensorCount)
            {
                case 0:
                    dcSensorCfg.NWSensorID0 = sensor.SensorID;
                    sensorCount++;
                    break;
                case 1:
                    dcSensorCfg.NWSensorID1 = sensor.SensorID;
                    sensorCount++;
                    break;
                case 2:
                    dcSensorCfg.NWSensorID2 = sensor.SensorID;
                    sensorCount++;
                    break;
                case 3:
                    dcSensorCfg.NWSensorID3 = sensor.SensorID;
                    sensorCount++;
                    break;
                case 4:
                    dcSensorCfg.NWSensorID4 = sensor.SensorID;
                    sensorCount++;
                    break;
                case 5:
                    dcSensorCfg.NWSensorID5 = sensor.SensorID;
                    sensorCount++;
                    break;
                case 6:
                    dcSensorCfg.NWSensorID6 = sensor.SensorID;
                    sensorCount++;
                    break;
                case 7:
                    dcSensorCfg.NWSensorID7 = sensor.SensorID;
                    sensorCount++;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a fresh custom sensor configuration from the enabled sensors. Fields that no
        /// enabled sensor sets keep their default values. selectedSensors must not be null, because
        /// foreach would throw.
        /// </summary>
        private DCSensorConfiguration GetDCSensorConfigFromSensorList(List<DataCoderSensor> selectedSensors)
        {
            DCSensorConfiguration dcSensorConfig = new DCSensorConfiguration();
            dcSensorConfig.Desc = "0=Custom";
            dcSensorConfig.DCSensorsSampleType = SensorSampleType.LowSpeed;

            int networkSensorCount = 0;

            foreach (DataCoderSensor sensor in selectedSensors)
            {
                // Disabled sensors are skipped entirely, so they take neither a resolution field
                // nor a network slot.
                if (sensor.Enabled)
                {
                    if (sensor.SensorType == SensorTypes.Local)
                    {
                        // Only the side effects on dcSensorConfig are used here; the returned
                        // sample-type weight is discarded.
                        GetSampleTypeValue(sensor, ref dcSensorConfig);
                    }
                    else if (networkSensorCount <= 7)
                    {
                        // Enabled network sensors fill slots 0–7 in list order, and any after the
                        // eighth are ignored.
                        AddNetworkSensor(sensor, ref dcSensorConfig, ref networkSensorCount);
                    }
                }
            }

            return dcSensorConfig;
        }


    }

    /// <summary>
    /// Holds a list of ConfigOption values together with a ControllerConfigurationModel as a single
    /// return value.
    /// </summary>
    public class ReadCurrentModelResponse
    {
        public List<ConfigOption> ConfigOptions { get; set; }
        public ControllerConfigurationModel Model { get; set; }
    }

    /// <summary>
    /// Result of GetStandardSensorConfiguration: the de-duplicated standard sensor configurations,
    /// plus the DataCoderConfiguration that was read, which is newly created when the caller passed
    /// null.
    /// </summary>
    public class ConfigurationResponse
    {
        public List<DCSensorConfiguration> Configurations { get; set; }

        public DataCoderConfiguration DCConfiguration { get; set; }
    }
}
