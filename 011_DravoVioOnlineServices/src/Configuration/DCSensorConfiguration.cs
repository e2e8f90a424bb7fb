/*
 * Holds one data-coder sensor configuration as a data contract and turns its six probe resolution
 * bytes and eight network sensor IDs into a list of DataCoderSensor objects. Both list builders
 * walk the same fixed order, PROBE00 to PROBE05 and then network slots 0 to 7. For each ID they
 * look it up in the shared DataCoderConfiguration.DCSensors catalog and append an adjusted deep
 * copy of every match. GetActiveDataCoderSensors also applies two caller-supplied logging bytes
 * through the bitMasks table, while GetStandardDataCoderSensors uses only the stored bytes. On
 * success both builders store the list in ActiveSensors before returning it.
 */
namespace DravoVio.OnlineServices.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using DravoVio.Common;
    using DravoVio.CommonInterfaces;
    using DravoVio.DomainObjects;
    using DravoVio.Utilities;

    using static DravoVio.OnlineServices.DataCoderConstants;

    /// <summary>
    /// The serializer reads and writes only the DataMember properties. Change notification comes
    /// only from setters that call OnPropertyChanged, so auto-properties such as SupplyRes,
    /// ReturnRes and the NWSensorID bytes change without raising an event.
    /// </summary>
    [DataContract]
    public class DCSensorConfiguration : INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Eight masks indexed by bit position 0 to 7, shared by all instances and built on first
        /// use by GetLocalSensorSample or sbSetUnsetBitsInByte; an index above 7 throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static BitMasks[] bitMasks;

        private byte _uSDA1Res;

        private byte _uSDA2Res;

        private byte _uSDA3Res;

        private byte _cargoRes;

        private byte _loggingInterval;

        private SensorSampleType _dCSensorsSampleType;

        private SensorSampleType _cTRLSensorsSampleType;

        private SensorResolution _resolution;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Leaves every property at its default, and ActiveSensors stays null until one of the list
        /// builders runs.
        /// </summary>
        public DCSensorConfiguration()
        {
        }

        /// <summary>
        /// Each int argument is cast to byte, which outside a checked context keeps only the low 8
        /// bits, so 300 becomes 44. DCSensorCfgNo and CfgOptionNum are int properties but still
        /// receive the truncated value. The USDA and CargoRes assignments raise no event here,
        /// because nothing can have subscribed to PropertyChanged yet.
        /// </summary>
        public DCSensorConfiguration(
            int dCSensorCfgNo,
            int cfgOptionNum,
            string desc,
            int supplyRes,
            int returnRes,
            int uSDA1Res,
            int uSDA2Res,
            int uSDA3Res,
            int cargoRes,
            int localSensor6Res,
            int localSensor7Res,
            int nWSensorID0,
            int nWSensorID1,
            int nWSensorID2,
            int nWSensorID3,
            int nWSensorID4,
            int nWSensorID5,
            int nWSensorID6,
            int nWSensorID7,
            int cfgType)
        {
            this.DCSensorCfgNo = (byte)dCSensorCfgNo;
            this.CfgOptionNum = (byte)cfgOptionNum;
            this.Desc = desc;
            this.SupplyRes = (byte)supplyRes; // Probe00Enable
            this.ReturnRes = (byte)returnRes; //Probe01Enabl
            this.USDA1Res = (byte)uSDA1Res;
            this.USDA2Res = (byte)uSDA2Res;
            this.USDA3Res = (byte)uSDA3Res;
            this.CargoRes = (byte)cargoRes;
            this.LocalSensor6Res = (byte)localSensor6Res; // Probe06Enable
            this.LocalSensor7Res = (byte)localSensor7Res; // Probe07Enable
            this.NWSensorID0 = (byte)nWSensorID0;
            this.NWSensorID1 = (byte)nWSensorID1;
            this.NWSensorID2 = (byte)nWSensorID2;
            this.NWSensorID3 = (byte)nWSensorID3;
            this.NWSensorID4 = (byte)nWSensorID4;
            this.NWSensorID5 = (byte)nWSensorID5;
            this.NWSensorID6 = (byte)nWSensorID6;
            this.NWSensorID7 = (byte)nWSensorID7;
            this.CfgType = (byte)cfgType;
        }

        protected DCSensorConfiguration(object info, StreamingContext ctxt)
        {
        }

        #endregion

        #region Public Properties
        [DataMember]
        public int DCSensorCfgNo { get; set; }

        [DataMember]
        public int CfgOptionNum { get; set; }

        [DataMember]
        public string Desc { get; set; }

        /// <summary>
        /// SupplyRes, ReturnRes, USDA1Res, USDA2Res, USDA3Res and CargoRes are the resolution bytes
        /// for PROBE00 to PROBE05, in that order. For a sensor on the resolution path, ENABLED_OFF
        /// disables it, ENABLED_HIRES or ENABLED_ALARM_HIRES selects HI_RES, and any other value
        /// selects LOW_RES.
        /// </summary>
        [DataMember]
        public byte SupplyRes { get; set; }

        [DataMember]
        public byte ReturnRes { get; set; }

        [DataMember]
        public byte USDA1Res
        {
            get
            {
                return _uSDA1Res;
            }

            set
            {
                _uSDA1Res = value;
                this.OnPropertyChanged("USDA1Res");
            }
        }

        [DataMember]
        public byte USDA2Res
        {
            get
            {
                return _uSDA2Res;
            }

            set
            {
                _uSDA2Res = value;
                this.OnPropertyChanged("USDA2Res");
            }
        }

        [DataMember]
        public byte USDA3Res
        {
            get
            {
                return _uSDA3Res;
            }

            set
            {
                _uSDA3Res = value;
                this.OnPropertyChanged("USDA3Res");
            }
        }

        [DataMember]
        public byte CargoRes
        {
            get
            {
                return _cargoRes;
            }

            set
            {
                _cargoRes = value;
                this.OnPropertyChanged("CargoRes");
            }
        }

        [DataMember]
        public byte LocalSensor6Res { get; set; } // probe 06

        [DataMember]
        public byte LocalSensor7Res { get; set; }//probe 07

        /// <summary>
        /// NWSensorID0 to NWSensorID7 hold catalog sensor IDs for network slots 0 to 7. Both
        /// builders look each ID up in DCSensors and skip the slot when no entry matches. They also
        /// pass the same byte on as that slot's resolution or logging type.
        /// </summary>
        [DataMember]
        public byte NWSensorID0 { get; set; }

        [DataMember]
        public byte NWSensorID1 { get; set; }

        [DataMember]
        public byte NWSensorID2 { get; set; }

        [DataMember]
        public byte NWSensorID3 { get; set; }

        [DataMember]
        public byte NWSensorID4 { get; set; }

        [DataMember]
        public byte NWSensorID5 { get; set; }

        [DataMember]
        public byte NWSensorID6 { get; set; }

        [DataMember]
        public byte NWSensorID7 { get; set; }

        [DataMember]
        public byte CfgType { get; set; }

        [DataMember]
        public byte LoggingInterval
        {
            get
            {
                return _loggingInterval;
            }

            set
            {
                _loggingInterval = value;
                this.OnPropertyChanged("LoggingInterval");
            }
        }

        /// <summary>
        /// Replaced by the list from the latest builder call that finishes without an exception; a
        /// builder that catches one leaves the earlier value in place.
        /// </summary>
        [DataMember]
        public List<DataCoderSensor> ActiveSensors { get; set; }

        // profile
        [DataMember]
        public SensorSampleType DCSensorsSampleType
        {
            get
            {
                return _dCSensorsSampleType;
            }

            set
            {
                _dCSensorsSampleType = value;
                this.OnPropertyChanged("DCSensorsSampleType");
            }
        }

        // profile
        [DataMember]
        public SensorSampleType CTRLSensorsSampleType
        {
            get
            {
                return _cTRLSensorsSampleType;
            }

            set
            {
                _cTRLSensorsSampleType = value;
                this.OnPropertyChanged("CTRLSensorsSampleType");
            }
        }

        // profile
        [DataMember]
        public SensorResolution Resolution
        {
            get
            {
                return _resolution;
            }

            set
            {
                _resolution = value;
                this.OnPropertyChanged("Resolution");
            }
        }

        #endregion

        #region Public Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public Methods and Operators

        public void GetObjectData(object info, StreamingContext context)
        {
        }        

        #endregion

        #region Methods

        /// <summary>
        /// Raises PropertyChanged with this instance as sender, only when a handler is attached.
        /// Each setter passes its own name as a string literal, so renaming a property means
        /// changing that literal too.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns LOG_SAMPLE_RECORD only when localSensorValue shares a bit with bitMasks[bitpos]
        /// and the sensor is PROBE00 or PROBE01. Every other case gives default(SensorSampleType).
        /// GetActiveSensor calls it only for those two probes, with bitpos 0 and 1.
        /// </summary>
        private SensorSampleType GetLocalSensorSample(DataCoderSensor sensor, byte bitpos, byte localSensorValue)
        {
            var sensorLocalSampleType = default(SensorSampleType);

            if (bitMasks == null)
            {
                bitMasks = new[]
                               {
                                   BitMasks.BITMASK_ZERO, BitMasks.BITMASK_ONE, BitMasks.BITMASK_TWO,
                                   BitMasks.BITMASK_THREE, BitMasks.BITMASK_FOUR, BitMasks.BITMASK_FIVE,
                                   BitMasks.BITMASK_SIX, BitMasks.BITMASK_SEVEN
                               };
            }

            // The byte casts keep the AND in byte range; a result above zero means
            // localSensorValue has at least one bit of the mask set.
            if ((byte)(localSensorValue & (byte)bitMasks[bitpos]) > 0)
            {
                if (sensor.SensorID == (byte)Sensors.PROBE00 || sensor.SensorID == (byte)Sensors.PROBE01)
                {
                    sensorLocalSampleType = SensorSampleType.LOG_SAMPLE_RECORD;
                }
            }

            return sensorLocalSampleType;
        }

        /// <summary>
        /// Looks sensorId up in the shared catalog, changes a deep copy and appends it to sensors.
        /// An ID with no catalog entry adds nothing, so the list can hold fewer than fourteen
        /// entries. resolutionType drives Enabled and Resolution, while bitPos together with the
        /// logging bytes drives SampleType.
        /// </summary>
        private void GetActiveSensor(
            byte sensorId,
            ref List<DataCoderSensor> sensors,
            byte resolutionType,
            byte NWSnensorLogging,
            int bitPos,
            byte localSensorValue)
        {
            var sensorFromList = DataCoderConfiguration.DCSensors.Find(item => item.SensorID == sensorId);

            if (sensorFromList != null)
            {
                var sensor = sensorFromList.DeepCopy();
                // A catalog SensorType of 0 takes the resolution path. Any other type keeps the
                // catalog Resolution and takes its sample type from the network logging byte.
                if (sensor.SensorType == 0)
                {
                    if (resolutionType == (byte)ResType.ENABLED_OFF)
                    {
                        sensor.Enabled = false;
                    }
                    else
                    {
                        if (resolutionType == (byte)ResType.ENABLED_HIRES || resolutionType == (byte)ResType.ENABLED_ALARM_HIRES)
                        {
                            sensor.Resolution = SensorResolution.HI_RES;
                        }
                        else
                        {
                            sensor.Resolution = SensorResolution.LOW_RES;
                        }


                        // All other type-0 sensors log records once enabled, whatever the logging
                        // bytes hold; only PROBE00 and PROBE01 consult LocalSensorLogging.
                        if (sensorId != (byte)Sensors.PROBE00 && sensorId != (byte)Sensors.PROBE01)
                        {
                            sensor.SampleType = SensorSampleType.LOG_SAMPLE_RECORD;
                        }
                        else
                        {
                            // we need to account what type of sample (pattern, on/off) is selected for digital sensors.
                            sensor.SampleType = this.GetLocalSensorSample(sensor, (byte)bitPos, localSensorValue);
                        }

                        sensor.Enabled = true;
                    }
                }
                else
                {
                    // Enabled is only ever set true on this path. A resolutionType at or below
                    // ENABLED_OFF keeps the value copied from the catalog rather than setting
                    // false.
                    sensor.SampleType = GetNWSensorSampleType(bitPos, NWSnensorLogging);
                    if (resolutionType > (byte)ResType.ENABLED_OFF)
                    {
                        sensor.Enabled = true;
                    }
                }

                sensors.Add(sensor);
            }
        }

        internal static void sbSetUnsetBitsInByte(ref byte byToModify, int BitPos, bool bSetBit)
        {
            if (bitMasks == null)
            {
                bitMasks = new[]
                               {
                                   BitMasks.BITMASK_ZERO, BitMasks.BITMASK_ONE, BitMasks.BITMASK_TWO,
                                   BitMasks.BITMASK_THREE, BitMasks.BITMASK_FOUR, BitMasks.BITMASK_FIVE,
                                   BitMasks.BITMASK_SIX, BitMasks.BITMASK_SEVEN
                               };
            }

            // When bSetBit is true, the mask for BitPos is ORed into the caller's byte through
            // ref, so bits already set stay set.
            if (bSetBit)
            {
                byToModify = (byte)(byToModify | (byte)bitMasks[BitPos]);
            }
            else
            {
                byToModify = (byte)(byToModify & (byte)bitMasks[BitPos]);
            }
        }

        /// <summary>
        /// Like GetActiveSensor, this adds a deep copy of the catalog entry, so the shared
        /// DataCoderConfiguration.DCSensors entries are not modified between calls.
        /// </summary>
        private void GetStdDCConfigSensor(byte sensorId, ref List<DataCoderSensor> sensors, byte alarmLoggingType)
        {
            // The null-conditional skips DeepCopy when no catalog entry has this ID, and the
            // method then adds nothing.
            var item = DataCoderConfiguration.DCSensors.Find(i => i.SensorID == sensorId)?.DeepCopy();

            if (item != null)
            {
                // it's analog
                if (item.SensorType == SensorTypes.ANALOG)
                {
                    if (alarmLoggingType == (byte)ResType.ENABLED_OFF)
                    {
                        item.Enabled = false;
                    }
                    else
                    {
                        // PROBE00 and PROBE01 are enabled here but keep the Resolution and
                        // SampleType of the catalog copy; only the other analog sensors get those
                        // values from alarmLoggingType.
                        if (sensorId != (byte)Sensors.PROBE00 && sensorId != (byte)Sensors.PROBE01)
                        {
                            if (alarmLoggingType == (byte)ResType.ENABLED_HIRES || alarmLoggingType == (byte)ResType.ENABLED_ALARM_HIRES)
                            {
                                item.Resolution = SensorResolution.HI_RES;
                            }
                            else
                            {
                                item.Resolution = SensorResolution.LOW_RES;
                            }

                            item.SampleType = SensorSampleType.LOG_SAMPLE_RECORD;
                        }

                        item.Enabled = true;
                    }
                }
                else if (alarmLoggingType > (byte)ResType.ENABLED_OFF)
                {
                    item.Enabled = true;
                }

                sensors.Add(item);
            }
        }

        /// <summary>
        /// Builds the list from the stored bytes alone, with no caller logging bytes, in the fixed
        /// order PROBE00 to PROBE05 and then NWSensorID0 to NWSensorID7. Any exception is logged
        /// and swallowed. The caller then receives the entries added before the failure, and
        /// ActiveSensors keeps its old value.
        /// </summary>
        public List<DataCoderSensor> GetStandardDataCoderSensors()
        {
            var sensors = new List<DataCoderSensor>();

            try
            {
                var stdSensors = DataCoderConfiguration.DCSensors;

                this.GetStdDCConfigSensor((byte)Sensors.PROBE00, ref sensors, (byte)this.SupplyRes);
                this.GetStdDCConfigSensor((byte)Sensors.PROBE01, ref sensors, (byte)this.ReturnRes);
                this.GetStdDCConfigSensor((byte)Sensors.PROBE02, ref sensors, (byte)this.USDA1Res);
                this.GetStdDCConfigSensor((byte)Sensors.PROBE03, ref sensors, (byte)this.USDA2Res);
                this.GetStdDCConfigSensor((byte)Sensors.PROBE04, ref sensors, (byte)this.USDA3Res);
                this.GetStdDCConfigSensor((byte)Sensors.PROBE05, ref sensors, (byte)this.CargoRes);
                this.GetStdDCConfigSensor(this.NWSensorID0, ref sensors, this.NWSensorID0);
                this.GetStdDCConfigSensor(this.NWSensorID1, ref sensors, this.NWSensorID1);
                this.GetStdDCConfigSensor(this.NWSensorID2, ref sensors, this.NWSensorID2);
                this.GetStdDCConfigSensor(this.NWSensorID3, ref sensors, this.NWSensorID3);
                this.GetStdDCConfigSensor(this.NWSensorID4, ref sensors, this.NWSensorID4);
                this.GetStdDCConfigSensor(this.NWSensorID5, ref sensors, this.NWSensorID5);
                this.GetStdDCConfigSensor(this.NWSensorID6, ref sensors, this.NWSensorID6);
                this.GetStdDCConfigSensor(this.NWSensorID7, ref sensors, this.NWSensorID7);

                this.ActiveSensors = sensors;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.LOG_ALWAYS);
            }

            return sensors;
        }

        /// <summary>
        /// Uses the same order and exception handling as GetStandardDataCoderSensors, but sample
        /// types also depend on two logging bytes tested with bitMasks. For example, with ReturnRes
        /// set to ENABLED_HIRES and LocalSensorLogging sharing a bit with bitMasks[1], a type-0
        /// PROBE01 comes back enabled, HI_RES and LOG_SAMPLE_RECORD. Without that bit it gets the
        /// default sample type.
        /// </summary>
        public List<DataCoderSensor> GetActiveDataCoderSensors(byte NWSnensorLogging, byte LocalSensorLogging)
        {
            var sensors = new List<DataCoderSensor>();
            try
            {
                var stdSensors = DataCoderConfiguration.DCSensors;
                

                // The six probes pass their own index, 0 to 5, as bitPos. Only PROBE00 and PROBE01
                // test it against LocalSensorLogging; the others use it only if their catalog type
                // sends them down the network-logging path.
                this.GetActiveSensor(
                    (byte)Sensors.PROBE00,
                    ref sensors,
                    (byte)this.SupplyRes,
                    NWSnensorLogging,
                    0,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    (byte)Sensors.PROBE01,
                    ref sensors,
                    (byte)this.ReturnRes,
                    NWSnensorLogging,
                    1,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    (byte)Sensors.PROBE02,
                    ref sensors,
                    (byte)this.USDA1Res,
                    NWSnensorLogging,
                    2,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    (byte)Sensors.PROBE03,
                    ref sensors,
                    (byte)this.USDA2Res,
                    NWSnensorLogging,
                    3,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    (byte)Sensors.PROBE04,
                    ref sensors,
                    (byte)this.USDA3Res,
                    NWSnensorLogging,
                    4,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    (byte)Sensors.PROBE05,
                    ref sensors,
                    (byte)this.CargoRes,
                    NWSnensorLogging,
                    5,
                    LocalSensorLogging);


                // Slot n passes n as bitPos, so when its catalog type is not 0, its sample type
                // depends on the NWSnensorLogging bit at position n.
                this.GetActiveSensor(
                    this.NWSensorID0,
                    ref sensors,
                    this.NWSensorID0,
                    NWSnensorLogging,
                    0,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    this.NWSensorID1,
                    ref sensors,
                    this.NWSensorID1,
                    NWSnensorLogging,
                    1,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    this.NWSensorID2,
                    ref sensors,
                    this.NWSensorID2,
                    NWSnensorLogging,
                    2,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    this.NWSensorID3,
                    ref sensors,
                    this.NWSensorID3,
                    NWSnensorLogging,
                    3,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    this.NWSensorID4,
                    ref sensors,
                    this.NWSensorID4,
                    NWSnensorLogging,
                    4,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    this.NWSensorID5,
                    ref sensors,
                    this.NWSensorID5,
                    NWSnensorLogging,
                    5,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    this.NWSensorID6,
                    ref sensors,
                    this.NWSensorID6,
                    NWSnensorLogging,
                    6,
                    LocalSensorLogging);

                this.GetActiveSensor(
                    this.NWSensorID7,
                    ref sensors,
                    this.NWSensorID7,
                    NWSnensorLogging,
                    7,
                    LocalSensorLogging);
                this.ActiveSensors = sensors;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.LOG_ALWAYS);
            }

            return  sensors;
        }

        /// <summary>
        /// The false branch of sbSetUnsetBitsInByte ANDs the local copy NWbit with
        /// bitMasks[position]. A nonzero result gives LOG_SAMPLE_RECORD, and zero gives
        /// default(SensorSampleType).
        /// </summary>
        private SensorSampleType GetNWSensorSampleType(int position, byte LoggingValue)
        {
            byte NWbit = LoggingValue;

            sbSetUnsetBitsInByte(ref NWbit, position, false);
            if(NWbit != 0) // 1 is On, 0 is Off
            return SensorSampleType.LOG_SAMPLE_RECORD;
            return default(SensorSampleType);
        }

        /// <summary>
        /// Returns the catalog entries whose SysType equals CommonData.SysType, or an empty list.
        /// FindAll builds a new list that holds the shared entries themselves, not deep copies, so
        /// editing one edits the catalog.
        /// </summary>
        public List<DataCoderSensor> GetSensorList()
        {
            var sensors = new List<DataCoderSensor>();
            sensors = DataCoderConfiguration.DCSensors.FindAll(c => c.SysType == CommonData.SysType);
            return sensors;
        }
        #endregion
    }
}
