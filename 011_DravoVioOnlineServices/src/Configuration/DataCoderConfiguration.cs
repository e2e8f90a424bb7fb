using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.DataPlugin;
using DravoVio.DomainObjects;
using DravoVio.Utilities;

namespace DravoVio.OnlineServices.Configuration
{
    /// <summary>
    /// One data-corder configuration, as the recorder holds it in its 24-byte configuration block
    /// (attribute 45, table 5 block 2): controller and CA address, option number, logging
    /// interval, eight local sensor resolutions, eight network sensor IDs, local and network
    /// logging types, and the local alarm flags (big-endian). The static lists hold the recorder
    /// sensors and the sensor configurations that a block is matched against.
    /// </summary>
    [DataContract]
    public class DataCoderConfiguration
    {
        private const int DCConfigAttribute = 45;
        private const int DCConfigLength = 24;

        public static List<DataCoderSensor> DCSensors;
        public static List<DCSensorConfiguration> DCSensorConfigs;

        [DataMember]
        public int DCCfgNumbger { get; set; }
        [DataMember]
        public string ConfigName { get; set; }
        [DataMember]
        public string ConfigDesc { get; set; }
        [DataMember]
        public byte ConfigType { get; set; }
        [DataMember]
        public SystemType SysType { get; set; }
        [DataMember]
        public byte CTRLAddress { get; set; }
        [DataMember]
        public byte CAAddress { get; set; }
        [DataMember]
        public byte LoggingInterval { get; set; }
        [DataMember]
        public byte LocalSensorLoggingTypes { get; set; }
        [DataMember]
        public byte NetworkSensorLoggingTypes { get; set; }
        [DataMember]
        public UInt16 LocalSensorAlarmFlag { get; set; }
        [DataMember]
        public DCSensorConfiguration DCSensorConfig { get; set; }
        [DataMember]
        public List<DataCoderSensor> ConfiguredSensors { get; set; }

        public DataCoderConfiguration()
        {
            DCSensorConfig = new DCSensorConfiguration();
        }

        /// <summary>
        /// A catalogue entry. Its sensor configuration is the one numbered sensorCfgNumber, or a
        /// new one of that number and kind; sysType is the DCX table code.
        /// </summary>
        public DataCoderConfiguration(int dcCfgNumber, int sensorCfgNumber, string configName, string configDesc,
            int ctrlAddress, int caAddress, int loggingInterval, int localSensorLoggingTypes,
            int networkSensorLoggingTypes, int localSensorAlarmFlag, int configType, int sysType)
        {
            DCCfgNumbger = dcCfgNumber;
            ConfigName = configName;
            ConfigDesc = configDesc;
            CTRLAddress = (byte)ctrlAddress;
            CAAddress = (byte)caAddress;
            LoggingInterval = (byte)loggingInterval;
            LocalSensorLoggingTypes = (byte)localSensorLoggingTypes;
            NetworkSensorLoggingTypes = (byte)networkSensorLoggingTypes;
            LocalSensorAlarmFlag = (UInt16)localSensorAlarmFlag;
            ConfigType = (byte)configType;
            SysType = CommonData.GetSystemType(sysType);
            DCSensorConfig = DCSensorConfigs?.Find(item => item.DCSensorCfgNo == sensorCfgNumber)
                ?? new DCSensorConfiguration { DCSensorCfgNo = sensorCfgNumber, Desc = configDesc, CfgType = (byte)configType, LoggingInterval = (byte)loggingInterval };
        }

        /// <summary>
        /// The recorder sensors, from the data plug-in's sensor list; local ones are the recorder's
        /// own inputs.
        /// </summary>
        public void InitializeSensorInfo()
        {
            if (DCSensors != null)
                return;
            DCSensors = new List<DataCoderSensor>();
            foreach (Sensor sensor in DCXDataPlugin.GetSensorList())
            {
                DataCoderSensor dcSensor = new DataCoderSensor(0, sensor.SensorID, sensor.Desc, sensor.Acronym, sensor.DispOrder,
                    (int)sensor.SensorDataType, 0, sensor.LogOfMult, 0, 0, 0);
                dcSensor.SysType = sensor.SysType;
                dcSensor.SensorType = sensor.IsLocal ? SensorTypes.Local : SensorTypes.CTRL;
                DCSensors.Add(dcSensor);
            }
        }

        /// <summary>
        /// The sensor configurations standard blocks are matched against; the first commit ships
        /// no such catalogue, so the list holds what is added to it.
        /// </summary>
        public void InitializeDCSensorConfig()
        {
            InitializeSensorInfo();
            if (DCSensorConfigs == null)
                DCSensorConfigs = new List<DCSensorConfiguration>();
        }

        /// <summary>
        /// Reads the configuration block from the recorder into this object.
        /// </summary>
        public async Task<StatusCodes> Read()
        {
            MLAttribute attribute = MLControllerInfo.GetAttribute(DCConfigAttribute, CommonData.DatacorderSoftwareRev, CommonData.SysType);
            if (attribute == null)
                return StatusCodes.INVALID_OPERATION;
            StatusCodes status = await attribute.Read();
            if (status != StatusCodes.OK)
                return status;
            byte[] block = (byte[])attribute.AttributeValue;
            CTRLAddress = block[0];
            CAAddress = block[1];
            LoggingInterval = block[3];
            DCSensorConfig = new DCSensorConfiguration(0, block[2], null, block[4], block[5], block[6], block[7], block[8], block[9],
                block[10], block[11], block[12], block[13], block[14], block[15], block[16], block[17], block[18], block[19],
                (int)CfgType.StandardCfg) { LoggingInterval = block[3] };
            LocalSensorLoggingTypes = block[20];
            NetworkSensorLoggingTypes = block[21];
            LocalSensorAlarmFlag = (UInt16)(block[22] * 256 + block[23]);
            return status;
        }

        /// <summary>
        /// Writes this configuration's block to the recorder and commits it.
        /// </summary>
        public async Task<StatusCodes> Write()
        {
            MLAttribute attribute = MLControllerInfo.GetAttribute(DCConfigAttribute, CommonData.DatacorderSoftwareRev, CommonData.SysType);
            if (attribute == null)
                return StatusCodes.INVALID_OPERATION;
            DCSensorConfiguration cfg = DCSensorConfig;
            attribute.AttributeValue = new byte[DCConfigLength]
            {
                CTRLAddress, CAAddress, (byte)cfg.CfgOptionNum, LoggingInterval,
                cfg.SupplyRes, cfg.ReturnRes, cfg.USDA1Res, cfg.USDA2Res, cfg.USDA3Res, cfg.CargoRes, cfg.LocalSensor6Res, cfg.LocalSensor7Res,
                cfg.NWSensorID0, cfg.NWSensorID1, cfg.NWSensorID2, cfg.NWSensorID3, cfg.NWSensorID4, cfg.NWSensorID5, cfg.NWSensorID6, cfg.NWSensorID7,
                LocalSensorLoggingTypes, NetworkSensorLoggingTypes, (byte)(LocalSensorAlarmFlag >> 8), (byte)LocalSensorAlarmFlag,
            };
            return await attribute.Write(true);
        }

        /// <summary>
        /// Replaces sensorConfig with the catalogue's configuration of the same resolutions and
        /// network sensors; one whose resolutions are out of range becomes null.
        /// </summary>
        public void FindDataCoderSensorConfig(ref DCSensorConfiguration sensorConfig)
        {
            DCSensorConfiguration cfg = sensorConfig;
            if (cfg == null)
                return;
            DCSensorConfiguration match = DCSensorConfigs?.Find(item =>
                item.SupplyRes == cfg.SupplyRes && item.ReturnRes == cfg.ReturnRes && item.USDA1Res == cfg.USDA1Res &&
                item.USDA2Res == cfg.USDA2Res && item.USDA3Res == cfg.USDA3Res && item.CargoRes == cfg.CargoRes &&
                item.LocalSensor6Res == cfg.LocalSensor6Res && item.LocalSensor7Res == cfg.LocalSensor7Res &&
                item.NWSensorID0 == cfg.NWSensorID0 && item.NWSensorID1 == cfg.NWSensorID1 && item.NWSensorID2 == cfg.NWSensorID2 &&
                item.NWSensorID3 == cfg.NWSensorID3 && item.NWSensorID4 == cfg.NWSensorID4 && item.NWSensorID5 == cfg.NWSensorID5 &&
                item.NWSensorID6 == cfg.NWSensorID6 && item.NWSensorID7 == cfg.NWSensorID7);
            if (match != null)
                sensorConfig = match;
            else if (Array.Exists(new[] { cfg.SupplyRes, cfg.ReturnRes, cfg.USDA1Res, cfg.USDA2Res, cfg.USDA3Res, cfg.CargoRes },
                res => res > (byte)DataCoderConstants.ResType.ENABLED_ALARM_HIRES))
                sensorConfig = null;
        }

        /// <summary>
        /// The local alarm flags: two bits per local probe at the sensor's bit position, holding
        /// its alarm logging.
        /// </summary>
        public int GetLocalSensorAlarmFlagValue(List<DataCoderSensor> sensors)
        {
            int flag = 0;
            if (sensors != null)
            {
                foreach (DataCoderSensor sensor in sensors)
                {
                    if (Enum.IsDefined(typeof(DataCoderSensorIDs), (int)sensor.SensorID))
                        flag |= ((int)sensor.Alarms & 0x03) << sensor.BitPosition;
                }
            }
            return flag;
        }

        /// <summary>
        /// Sets a local probe's alarm logging from its two bits of the alarm flags.
        /// </summary>
        public void GetAlarmLogging(UInt16 alarmFlag, ref DataCoderSensor sensor)
        {
            if (Enum.IsDefined(typeof(DataCoderSensorIDs), (int)sensor.SensorID))
                sensor.Alarms = (AlarmLogging)((alarmFlag >> sensor.BitPosition) & 0x03);
        }
    }
}
