using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DravoVio.Common;
using DravoVio.DataPlugin;
using DravoVio.DomainObjects;
using DravoVio.CommonInterfaces;

using DravoVio.OnlineServices;
using DravoVio.OnlineServices.Configuration;
using DravoVio.Utilities;
using static DravoVio.Common.Constants;


namespace DravoVio.OfflineServicesBase
{
    /// <summary>
    /// Configuration record of a DCX file, filled either from raw block 4 and 5 bytes or from a
    /// stored record, and written back as a record of 32 fixed bytes plus 4 bytes per configured
    /// sensor.
    /// </summary>
    public class ConfigRecordDCX : HeaderRecord
    {
        private const int TYPE_SUPPLYRET = 0x01;
        private const int TYPE_USDA = 0x02;
        private const int TYPE_NETWORK = 0x04;
        /// <summary>
        /// Size of the fixed part of the record; a record shorter than this is rejected on read,
        /// and sensor entries start at this offset.
        /// </summary>
        private const int MIN_RECSIZE = 32;
        /// <summary>
        /// Bytes per sensor entry, so a record with 3 sensors is 32 + 3 * 4 = 44 bytes long.
        /// </summary>
        private const int EACH_SENSOR_INFOSIZE = 4;

        /// <summary>
        /// Byte offsets of the fields inside the record body; ReadFromFile uses them, while
        /// WriteToFile repeats the same numbers as literals, so both must change together.
        /// </summary>
        private enum enuFieldOffsets
        {
            RECOFF_CFGIDX = 0,				// 2 byte value	(no header)
            RECOFF_CFGTYPE = 2,				// 1 byte value	(no header)
            RECOFF_LOGINTRV = 3,			// 1 byte value	
            RECOFF_CONTID = 4,				// char[11] (15)
            RECOFF_CONTSERIAL = 15,			// char[8]		(15)
            RECOFF_CASERIAL = 23,			// char[8]		(15)
            RECOFF_NUMSENSORS = 31,			// 1 byte value	(16)
            RECOFF_SENSORCFG = 32			// 16 x 4 bytes = 64. Total = 95
        }


        private UInt16 _configHeaderIndex;
        private DCXConfigTypes _configType;
        private Byte _loggingInterval;
        private String _containerID;
        private String _controllerSerialNo;
        private String _CASerialNo;
        private Byte _numberOfConfiguredSensors;


        #region Public Properties

        /// <summary>
        /// Flag indicating if this structure was initialized from a valid record
        /// </summary>
        public Boolean IsValid { get; set; }

        /// <summary>
        /// Index to the sensor configuration header (Block 4, offset 0)
        /// </summary>
        public Int32 ConfigHdrAddress
        {
            // Reports 0 rather than the stored index until the record has been decoded
            // successfully.
            get
            {
                if (IsValid)
                {
                    return this._configHeaderIndex;
                }
                else
                {
                    return 0;
                }
            }
        }              

        /// <summary>
        /// The type of configuration this record contains.
        /// </summary>
        public DCXConfigTypes ConfigType
        {
            get { return this._configType; }
            set { this._configType = value; }
        }

        /// <summary>
        /// The logging_interval value stored in the header record
        /// </summary>
        public Int32 LoggingInterval
        {
            get
            {
                return this._loggingInterval;
            }
        }

        /// <summary>
        /// Property to hold the DCX container ID
        /// </summary>
        public String ContainerID
        {
            get
            {
                return this._containerID;
            }
        }

        /// <summary>
        /// Property of the Controller Serial No.
        /// </summary>
        public String ControllerSerial
        {
            get
            {
                return this._controllerSerialNo;
            }
            
        }       

        /// <summary>
        /// Property of the Controller CAHEAT Serial No.
        /// </summary>
        public String CASerial
        {
            get { return this._CASerialNo; }
            set { this._CASerialNo = value; }
        }

        /// <summary>
        /// No of sensors configured
        /// </summary>
        public Int32 NumSensors
        {
            get { return this._numberOfConfiguredSensors; }
            set { this._numberOfConfiguredSensors = (Byte)value; }
        }

        /// <summary>
        /// The various sensor configurations stored in the DCX config record
        /// </summary>
        public List<DCXSensorCfg> SensorConfigs { get; set; }

        /// <summary>
        /// List of all sensor properties
        /// </summary>
        internal static List<SensorProperties> SensorPropertiesList { get; set; }
        internal static List<SensorFormat> SensorFmts { get; set; }
        internal static List<Sensor> Sensors { get; set; }
        private static SystemType? _loadedSysType;
        #endregion

        #region Public methods
        /// <summary>
        /// Initializes the list of sensor configurations.
        /// </summary>
        public ConfigRecordDCX()
        {
            SensorConfigs = new List<DCXSensorCfg>();
            
        }

        /// <summary>
        /// Converts a portion of a byte array to a ASCII string
        /// </summary>
        /// <param name="rawBytes"> The byte array to be converted</param>
        /// <param name="beginOffset"> The offset in the byte array from which conversion should begin</param>
        /// <param name="targetLength"> Max length expected in the target string</param>
        /// <returns> Returns a string containing the converted bytes</returns>
        private String BytesToString(ref Byte[] rawBytes, Int32 beginOffset, Int32 targetLength)
        {
            StringBuilder strBuilder = new StringBuilder();
            int i;

            try
            {
                for (i = 0; i < targetLength; i++)
                {
                    if (rawBytes[beginOffset + i] == 0)
                        break;

                    strBuilder.Append(Convert.ToChar(rawBytes[beginOffset + i]));                    
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                throw;
            }

            return strBuilder.ToString();
        }

        /// <summary>
        /// Format list is reloaded on every call; the property and sensor lists load the first
        /// time and again whenever the system type differs from the one last loaded.
        /// Always returns 0, which callers compare against Success.
        /// </summary>
        public static StatusCodes InitializeSensorData(SystemType sysType)
        {
            SensorFmts = DCXDataPlugin.GetSensorFormat();

            if ((SensorPropertiesList == null) || (Sensors == null) || (_loadedSysType != sysType))
            {
                SensorPropertiesList = DCXDataPlugin.GetSensorFormat(sysType);
                _loadedSysType = sysType;

                Sensors = DCXDataPlugin.GetSensorList();
            }

            return 0;
        }

        /// <summary>
        /// Initializes the structure from raw bytes read from the DCX file.
        /// </summary>
        /// <param name="rawBytes">The block 4 and 5 DCX byte array</param>
        /// <param name="block4Offset">Start offset for block 4</param>
        /// <param name="block5Offset">Start offset for block 5</param>
        /// <returns>InterrMgrErrCodes_e</returns>
        internal InterrMgrErrCodes InitFromRawBytes(ref Byte[] rawBytesr, Int32 block4Offset, Int32 block5Offset, SystemType sysType)
        {
            Byte enCfgSel;
            InterrMgrErrCodes statusCode = (InterrMgrErrCodes)InterrMgrErrCodes.INTERRMGR_OUTOF_BOUNDS;
            Byte[] rawBytes = rawBytesr;

            try
            {
                // Cleared first so that a partly decoded record is never reported valid if a later
                // step throws.
                this.IsValid = false;

                this._configHeaderIndex = (UInt16)(BitConverter.ToInt16(rawBytes, block4Offset + (Int32)enuFieldOffsets.RECOFF_CFGIDX));
                
                // Config option byte, read at block 4 offset 31, picks the enviro sensor type only
                // when a matching entry exists in the data coder configuration; otherwise the type
                // stays SupplyReturn.
                enCfgSel = (Byte)(rawBytes[block4Offset + (Int32)enuFieldOffsets.RECOFF_LOGINTRV + 28]);

                this._configType = DCXConfigTypes.SupplyReturn;
                
                Boolean isEnviroSensorType = DataCoderConfiguration.DCSensorConfigs!= null && DataCoderConfiguration.DCSensorConfigs.Find(item => item.CfgType == (int) DCXConfigTypes.DCXEnviroSensor && item.CfgOptionNum == (int) enCfgSel ) != null;

                if (isEnviroSensorType) {
                    this._configType = DCXConfigTypes.DCXEnviroSensor;
                }

                // Raw block offsets differ from the record layout in enuFieldOffsets: interval is
                // at 32, container ID at 18, controller serial at 2 and CA serial at 10.
                this._loggingInterval = rawBytes[block4Offset + MIN_RECSIZE];
                this._containerID = BytesToString(ref rawBytes, block4Offset + 18, (Int32)MAX_CONTID_LENGTH);
                this._controllerSerialNo = BytesToString(ref rawBytes, block4Offset + 2, (Int32)MAX_CONTSERIAL_LENGTH);
                this._CASerialNo = BytesToString(ref rawBytes, block4Offset + 10, (Int32)MAX_CASERIAL_LENGTH);

                statusCode = MakeSensorCfgPortion(ref rawBytes, block4Offset, block5Offset);
                if (statusCode == (InterrMgrErrCodes)InterrMgrErrCodes.INTERRMGR_SUCCESS)
                {
                    this.IsValid = true;
                }
            }
            catch (DCXConversionException dcxExpt)
            {
                MessageLogger.HandleException(dcxExpt);
                statusCode = InterrMgrErrCodes.DCX_INVALID_FIL_STRUCT;
                throw;
            }
            catch (OffLineDataProcessingException offLineExpt)
            {
                MessageLogger.HandleException(offLineExpt);
                statusCode = InterrMgrErrCodes.DCX_INVALID_FIL_STRUCT;
                throw;
            }
            catch (Exception expt)
            {
                MessageLogger.HandleException(expt);
                statusCode = InterrMgrErrCodes.DCX_INVALID_FIL_STRUCT;
                throw;
            }

            return statusCode;
        }

        /// <summary>
        /// Create a sensor configuration object from the given DCX byte array.
        /// </summary>
        /// <param name="sensorDCX">DCX sensor configuration object to create</param>
        /// <param name="rawBytes">The byte array containing raw bytes from the DCX file</param>
        /// <param name="byte4Offset">The starting location of Block 4 in rawBytes</param>
        /// <param name="byte5Offset">The starting location of Block 5 in rawBytes</param>
        /// <param name="sensorNumber">The sensor number to be created</param>
        /// <param name="byRawOffsetRunning">Running RAW byte offset</param>
        /// <param name="byDCXOffsetRunning">Running DCX byte offset</param>
        /// <returns></returns>
        private InterrMgrErrCodes MakeSensorCfgObj(ref DCXSensorCfg sensorDCX, ref Byte[] rawBytes, Int32 byte4Offset, Int32 byte5Offset, Int32 sensorNumber, ref Byte byRawOffsetRunning, ref Byte byDCXOffsetRunning)
        {
            Byte enCalLogId;                         // Raw DCX Sensor ID
            Byte byFmtByte, byCalLog, byLogging;
            Boolean bLegacySensor, bTempSensor;
            Int32 iSensorType, iSensorOffset, iSensorData;
            
            // Local sensor IDs indexed by sensor number minus 1; for slots 1 to 6 the ID taken
            // from block 4 is replaced by one of these, and slots 7 and 8 keep their block 4 ID.
            Byte[] sensorIds = new Byte[]{(byte)LocalSensorIDs.DCX_LOCALSENSOR_SUPPLYTEMP, (byte)LocalSensorIDs.DCX_LOCALSENSOR_RETURNTEMP,(byte)LocalSensorIDs.DCX_LOCALSENSOR_AMBIENTTEMP ,
                (byte)LocalSensorIDs.DCX_LOCALSENSOR_SETPOINT, (byte)LocalSensorIDs.DCX_LOCALSENSOR_SUPPLYHEATSETPOINT, (byte)LocalSensorIDs.DCX_LOCALSENSOR_SOLARVOLT };


            InterrMgrErrCodes statusCode = InterrMgrErrCodes.INTERRMGR_OUTOF_BOUNDS;
            try
            {
                // get the fmt byte and break it into two pieces.  high 4 bits is the logging multiplier and low 4 bits is the sensor format
                byFmtByte = (byte)rawBytes[byte5Offset + sensorNumber - 1];
                // Bits 4 to 6 give the log multiplier used for sensors with no entry in the sensor
                // list; bit 7 flags a temperature sensor.
                byte bitMask = 0x70;
                byCalLog = (byte)((byFmtByte & bitMask) >> 4);
                bTempSensor = ((byFmtByte & 0x80) > 0) ? true : false;
                
                
                // figure out our sensor configuration type as designated by the spec
                iSensorType = 4;
                // Slots 1 and 2 are type 1, slots 3 to 8 type 2 and slots 9 to 16 type 4. Types 1
                // and 2 read their ID at block 4 offset 33 and their logging bits at 41; type 4
                // uses 42 and 50, so slot 10 reads its ID at offset 43.
                int maxSensorsInFirstRange = 8;
                if (sensorNumber <= maxSensorsInFirstRange)
                {
                    iSensorType = (sensorNumber <= 2) ? 1 : 2;
                }
                // On any normal sensor, the sensor number remains as is (and falls in the first or second range accordingly).
                // If the sensor number is greater than the maximum we are excepting, it will belong to the third sensor range, 
                // and we reduce the sensor number to get the proper calibration sensor ID stored in the byte data. (For the third range, 
                // the calibration sensor ID is stored sequentially starting from the first value, while everything else is ordered by sensor number.)
                sensorNumber = (sensorNumber <= maxSensorsInFirstRange) ? sensorNumber : sensorNumber - maxSensorsInFirstRange;
                
                // set up the calibration offset pointer to be either block 4 or block 5 depending on the type of sensor configuration we are looking at.
                iSensorOffset = (iSensorType == 4) ? 42 : 33;
                // From here sensorNumber is the position within its range, so the logging bit
                // below for slot 11 is bit 2 of the byte at offset 50.
                iSensorOffset += byte4Offset + sensorNumber - 1; 
                
                // also set up the pointer for the bit that tells us legacy sensor formatting.
                iSensorData = byte4Offset + ((iSensorType == 4) ? 50 : 41);                

                // Pull the actual byte from the block 4 or block 5 configuration set
                enCalLogId = (byte)rawBytes[iSensorOffset];
                
                // This is a valid failure round out.  When we are called we don't know if the DCX file we are working on fits the "standard" profile or not,
                // we simply attempt to interpret it to the best stored sensor configuration.  If we are examining a DCX file with contiguous Block 5s, then we 
                // could get a case where we come up empty on our block 4 reference.  Rather that just "pulling" a value and being forced into creating a unknown 
                // sensor, we let the higher layer know we failed.  It can then decide if it wants to try looking a block 5 sensor configuration instead or just 
                // create an unknown.
                if (enCalLogId == 0)
                {
                   return InterrMgrErrCodes.DCX_INVALID_SENSOR_CONFIG;
                }
                // Remap the legacy sensor IDs to their updated name, but try to compensate if we have a really old value.
                
                if (iSensorType == 1)
                {
                    // The legacy flag is set when the ID differs from the legacy calibration ID,
                    // and it then selects the high resolution log multiplier below.
                    bLegacySensor = (enCalLogId != (byte)DCXSensorIDs.DCX_SUPPLY_LEGACY_CAL) ? true : false;
                }
                else if (iSensorType == 2)
                {
                    bLegacySensor = (enCalLogId != (byte)DCXSensorIDs.DCX_SETPOINT_LEGACY_CAL) ? true : false;
                }
                else
                {
                    bLegacySensor = false;
                }

                // legacy style sensor are all local CO2 and each get their own block 4 offset.  CAHEAT returns "type 2" configurations
                // The inner and outer sensors in a compound config are configured as type 1 with the legacy sensor format byte
                //
                if (iSensorType != 4 && sensorNumber <= sensorIds.Length)
                {
                    enCalLogId = (byte)sensorIds[sensorNumber - 1];                    
                }

                if (iSensorType != 2)
                {
                    // Examine the enabled flag bit for the sensor
                    byLogging = (byte)(rawBytes[iSensorData] & (byte)((byte)Math.Pow(2,sensorNumber -1)));
                    // Shift to set low 2 bits
                    byLogging = (byte)(byLogging / (byte)((byte)Math.Pow(2,sensorNumber -1)));
                    // Convert to match HHD's log types
                    byLogging = (byte)((byLogging == 0x01) ? 1 : 0);
                }
                else
                {
                    // Type 2 slots are always marked compound, whatever their logging bits hold.
                    byLogging = (byte)DCXLoggingTypes.Compound;
                }

                byte bitMaskSensorFmt = 0x0f;
                byte rawFmt = (byte)(byFmtByte & bitMaskSensorFmt);
                SensorFormat fmt = SensorFmts.Find(item => item.RawFmt == rawFmt);
                
                SensorProperties props =  SensorPropertiesList.Find(item => item.SensorNum == enCalLogId);

                Sensor senProps = Sensors.Find(item => item.SensorID == enCalLogId);

                sensorDCX.SensorID = enCalLogId;
                sensorDCX.LogType = (DCXLoggingTypes)byLogging;
                sensorDCX.RawFmt = (byte)(byFmtByte & bitMaskSensorFmt);

                // Format not in the format list: sizes fall back to 1 and the raw format code is
                // kept, unless the ID is a local sensor that is not legacy, which takes normal
                // sizes from its properties. props must exist for such an ID, or this throws.
                if (fmt == null)
                {
                    // for cases where format byte is invalid, use default format; unless it is a legacy sensor use default legacy
                    sensorDCX.RawSize = 1;
                    sensorDCX.DCXFmt = sensorDCX.RawFmt;
                    sensorDCX.DCXSize = sensorDCX.RawSize;

                    if (enCalLogId < (byte)DCXSensorIDs.DCX_SENSORNONLOCAL_START && !bLegacySensor)
                    {
                        // not a legacy sensor, update sizes 
                        sensorDCX.RawSize = (byte)props.NRawSize;
                        sensorDCX.DCXFmt = (byte)props.NDCXFmt;
                        sensorDCX.DCXSize = (byte)props.NDCXSize;
                    }
                }
                else
                {
                    sensorDCX.RawSize = (byte)fmt.RawSize;
                    sensorDCX.DCXFmt = (byte)fmt.DCXFmt;
                    sensorDCX.DCXSize = (byte)fmt.DCXSize;
                }

                if (senProps == null)
                {
                    // for non-local sensor, use fixed log multiplier, temperature property from the format byte
                    sensorDCX.DCXLogMult = byCalLog;
                    sensorDCX.IsTemp = bTempSensor;
                }
                else
                {
                    // Post to our local format array
                    senProps.NormalFormat = new SensorFormat((byte)props.NRawFmt, (byte)props.NDCXFmt,
                            (byte)props.NRawSize, (byte)props.NDCXSize, props.NOutRngVal,
                            props.NOFFVal, props.NLogMult);

                    senProps.HighResFormat = new SensorFormat((byte)props.HRawFmt, (byte)props.HDCXFmt,
                            (byte)props.HRawSize, (byte)props.HDCXSize, props.HOutRngVal,
                            props.HOFFVal, props.HLogMult);

                    if (bLegacySensor)
                    {
                        sensorDCX.DCXLogMult = senProps.GetLogMult(DCXSensorResType.HiRes);
                    }
                    else
                    {
                        sensorDCX.DCXLogMult = senProps.GetLogMult(DCXSensorResType.Normal);
                    }

                    sensorDCX.IsTemp = senProps.IsTemp;
                }

                // Raw offsets start where the previous sensor ended; all offsets are bytes, so
                // they wrap past 255.
                sensorDCX.RawOffset = byRawOffsetRunning;
                byRawOffsetRunning = (byte)(sensorDCX.RawOffset + sensorDCX.RawSize);

                // The DCX offset skips one validity byte before each value, so with offsets
                // starting at 1 and a 2-byte first sensor, the next sensor gets DCX offset 5.
                sensorDCX.DCXOffset = (byte)(1 + byDCXOffsetRunning);   // Skip validity byte at start of sensor value
                byDCXOffsetRunning = (byte)(sensorDCX.DCXOffset + sensorDCX.DCXSize);
                statusCode = (InterrMgrErrCodes)InterrMgrErrCodes.INTERRMGR_SUCCESS;
            }
            catch (DCXConversionException expt)
            {
                MessageLogger.HandleException(expt);
                statusCode = InterrMgrErrCodes.DCX_INVALID_FIL_STRUCT;
                throw;
            }
            catch (OffLineDataProcessingException offLineExpt)
            {
                MessageLogger.HandleException(offLineExpt);
                statusCode = InterrMgrErrCodes.DCX_INVALID_FIL_STRUCT;
                throw;
            }
            catch (Exception expt)
            {
                MessageLogger.HandleException(expt);
                statusCode = InterrMgrErrCodes.DCX_INVALID_FIL_STRUCT;
                throw;
            }

            return statusCode;
        }

        /// <summary>
        /// Makes the dcx sensor configurations part of the ConfigRecordDCX
        /// </summary>
        /// <param name="rawBytes">The DCX byte array</param>
        /// <param name="iB4Offset">The starting position in rawBytes for Block 4 </param>
        /// <param name="iB5Offset">The starting position in rawBytes for Block 5 </param>
        /// <returns></returns>
        private InterrMgrErrCodes MakeSensorCfgPortion(ref Byte[] rawBytes, Int32 iB4Offset, Int32 iB5Offset)
        {            
            DCXSensorCfg newSensorCfg = null;
            InterrMgrErrCodes iStatusCode = InterrMgrErrCodes.INTERRMGR_OUTOF_BOUNDS;
            Byte byRawOffsetRunning, byDCXOffsetRunning;
            Int32 i;

            // Both running offsets start at 1, so the first raw value begins at byte 1 and the
            // first DCX value at byte 2, past its validity byte.
            byRawOffsetRunning = 1;
            byDCXOffsetRunning = 1;
            this._numberOfConfiguredSensors = 0;
            
            for (i = 1; i <= 16; i++)
            {
                newSensorCfg = new DCXSensorCfg();

                iStatusCode = MakeSensorCfgObj(ref newSensorCfg, ref rawBytes, iB4Offset,
                                                iB5Offset, i, ref byRawOffsetRunning, ref byDCXOffsetRunning);

                if (iStatusCode == InterrMgrErrCodes.DCX_INVALID_SENSOR_CONFIG)
                {
                    // An empty slot counts as success so that the return value reflects only the
                    // last slot handled.
                    iStatusCode = (InterrMgrErrCodes)InterrMgrErrCodes.INTERRMGR_SUCCESS;
                }
                else
                {
                    if (iStatusCode != (InterrMgrErrCodes)InterrMgrErrCodes.INTERRMGR_SUCCESS)
                    {
                        throw new OffLineDataProcessingException((int)CommonErrorCodes.DCX_CONVERSION_FAILED, "Could not convert DCX record", LoggingType.Error);
                    }

                    //Sensor selected is filled in MakeSensorCfgObj and maintained. Do not override the settings here. 
                    this._numberOfConfiguredSensors++;
                    this.SensorConfigs.Add(newSensorCfg);
                }

            } // for the max_sensor loop
            return iStatusCode;
        }


        /// <summary>
        /// Gets a DCX sensors value from an IBinaryFile
        /// </summary>
        /// <param name="oFile">IBinaryFile to read the sensor value from</param>
        /// <param name="sensorValueOffset">Starting Offset in the file to read the sensor value</param>
        /// <param name="sensor">DCX sensor</param>
        /// <returns></returns>
        private InterrMgrErrCodes GetSensorValue(ref IBinaryFile oFile, ref Int32 sensorValueOffset, ref DCXSensorCfg sensor)
        {
            InterrMgrErrCodes eStatus = InterrMgrErrCodes.INTERRMGR_OUTOF_BOUNDS;
            Byte[] readBuffer;
            Int16 dcxValue;

            if (sensor.DCXSize >= 2)
            {
                readBuffer = new Byte[sensor.DCXSize];
            }
            else
            {
                readBuffer = new Byte[2];
            }


            oFile.MoveTo(sensorValueOffset);
            oFile.Read(sensor.DCXSize, readBuffer);
            dcxValue = BitConverter.ToInt16(readBuffer, 0);

            sensor.SensorValue = DataConversion.ConvertShortToFloat(dcxValue);
            return eStatus;
        }

        /// <summary>
        /// Converts a DCX file record into a ConfigRecordDCX structure instance
        /// </summary>
        /// <param name="dcxFile">File to read the byte array from</param>
        /// <param name="recordHdr">Record Header</param>
        /// <returns>StatusCodes</returns>
        public StatusCodes ReadFromFile(IBinaryFile dcxFile, ref RecordHdr recordHdr, SystemType sysType)
        {
            StatusCodes statusCode = StatusCodes.Default;
            Byte[] rawBytes;
            DCXSensorCfg tempSensorCfg;
            Int32 i;
            Int32 iSensorCount = 0;
            Int32 iSensorValueOffset = 0;
            Int32 iOriginalLocation = 0;

            this.IsValid = false;

            try
            {
                if (InitializeSensorData(sysType) != StatusCodes.Success)
                {
                    throw new DCXConversionException(-1580, "Error Initializing Sensor Data", LoggingType.Error);
                }
                
                if (recordHdr.RecDataSize < MIN_RECSIZE)
                {
                    throw new DCXConversionException((int)CommonErrorCodes.DCX_RECORD_INVALID, "DCX INVALID FIL STRUCT", LoggingType.Warning);
                }

                rawBytes = new Byte[recordHdr.RecDataSize];

                statusCode = (StatusCodes)dcxFile.Read(recordHdr.RecDataSize, rawBytes);
                // Position just after the record body; the sensor value reads below move the file
                // pointer elsewhere, and this is where it is put back.
                iOriginalLocation = dcxFile.GetCurrLocation(iOriginalLocation);
                if (statusCode != StatusCodes.Success)
                {
                    throw new DCXConversionException((int)CommonErrorCodes.DCX_FILE_NOT_OPENED, "Unable to read from DCX file", LoggingType.Warning);
                }
                
                this._configHeaderIndex = (UInt16)(BitConverter.ToInt16(rawBytes, (Int32)enuFieldOffsets.RECOFF_CFGIDX));
                // A config type byte of 0 means enviro sensor; any other value is read as
                // SupplyReturn.
                this._configType = rawBytes[(int)enuFieldOffsets.RECOFF_CFGTYPE] == 0x00 ? DCXConfigTypes.DCXEnviroSensor : DCXConfigTypes.SupplyReturn;
                this._loggingInterval = rawBytes[(Int32)enuFieldOffsets.RECOFF_LOGINTRV];
                this._containerID = BytesToString(ref rawBytes, (Int32)enuFieldOffsets.RECOFF_CONTID, (Int32)MAX_CONTID_LENGTH);
                // On this system type the controller serial is binary: byte 0 is a model number
                // and byte 1 a year, each padded to 2 digits, byte 2 is one character, and bytes 4
                // to 6 form a little-endian number padded to 6 digits. For bytes 5, 9, 'A' and
                // serial 1234 the result is "0509A001234".
                if (sysType == SystemType.Axion)
                {
                    byte[] contbytes = new byte[8];
                    Array.Copy(rawBytes, (Int32)enuFieldOffsets.RECOFF_CONTSERIAL, contbytes, 0, 8);
                    string contserial = string.Empty;
                    byte[] bytes = new byte[4];
                    Array.Copy((Array)contbytes, 4, (Array)bytes, 0, 3);
                    Int64 endserialnumber = BitConverter.ToInt32(bytes, 0);
                    string serialNumberWithzeroespended = string.Empty;
                    if (endserialnumber.ToString().Length < 6)
                    {
                        // left Pad with 0's
                        var zerostopadNumber = 6 - endserialnumber.ToString().Length;
                        serialNumberWithzeroespended = serialNumberWithzeroespended.PadLeft(zerostopadNumber, '0') + endserialnumber.ToString();
                    }
                    else
                    {
                        serialNumberWithzeroespended = endserialnumber.ToString();
                    }


                    //Model number conversion
                    string modelnoWithZeroesPrepended1 = string.Empty;
                    if (contbytes[0].ToString().Length < 2)
                    {
                        var zerostopadNumber = 2 - contbytes[0].ToString().Length;
                        modelnoWithZeroesPrepended1 = modelnoWithZeroesPrepended1.PadLeft(zerostopadNumber, '0') + contbytes[0].ToString();
                    }
                    else
                    {
                        modelnoWithZeroesPrepended1 = contbytes[0].ToString();
                    }

                    //Year conversion
                    string modelnoWithZeroesPrepended2 = string.Empty;
                    if (contbytes[1].ToString().Length < 2)
                    {
                        var zerostopadNumber = 2 - contbytes[1].ToString().Length;
                        modelnoWithZeroesPrepended2 = modelnoWithZeroesPrepended2.PadLeft(zerostopadNumber, '0') + contbytes[1].ToString();
                    }
                    else
                    {
                        modelnoWithZeroesPrepended2 = contbytes[1].ToString();
                    }
                    contserial = modelnoWithZeroesPrepended1 + modelnoWithZeroesPrepended2 + Convert.ToChar(contbytes[2]).ToString() + serialNumberWithzeroespended;
                    this._controllerSerialNo = contserial;
                }
                else
                    this._controllerSerialNo = BytesToString(ref rawBytes, (Int32)enuFieldOffsets.RECOFF_CONTSERIAL, (Int32)MAX_CONTSERIAL_LENGTH);
                this._CASerialNo = BytesToString(ref rawBytes, (Int32)enuFieldOffsets.RECOFF_CASERIAL, (Int32)MAX_CASERIAL_LENGTH);

                // Sensor values are read starting at the config header index, one after another,
                // in entry order.
                iSensorValueOffset = this._configHeaderIndex;

                // Starts at the first sensor entry and steps 4 bytes at a time. The bound lets the
                // loop run once more when the array length is one less than a multiple of 4 past
                // the first entry, so the entry decoder must cope with a short tail.
                for (i = (Int32)enuFieldOffsets.RECOFF_SENSORCFG; i + EACH_SENSOR_INFOSIZE <= rawBytes.Length + 1; i += EACH_SENSOR_INFOSIZE)
                {
                    tempSensorCfg = new DCXSensorCfg();
                    statusCode = (StatusCodes)tempSensorCfg.InitFromDCXBytes(ref rawBytes, i);

                    if (statusCode == StatusCodes.Success)
                    {
                        // Read the sensor value that is saved in the file
                        this.GetSensorValue(ref dcxFile, ref iSensorValueOffset, ref tempSensorCfg);

                        // step to the starting index of the next sensor (DCXOffset refers to 
                        // value's valid flag byte and DCXSize is size of only value)
                        iSensorValueOffset += tempSensorCfg.DCXSize;

                        //Do not use randomly built fields to identify the sensors that are included in the Config. 
                        //Sensor name is read from BLOCK 5 Sensor Config sections. This never populates for sensors 
                        //NOT INCLUDED in the config. Hence Use Acronym field to distinguish the sensors present in config,
                        //we ensure the values in NOT inlcuded in config are intitialized to zero in initfromdcxbytes method
                        if(string.IsNullOrEmpty(tempSensorCfg.Acronym))
                            tempSensorCfg.Selected = false;
                        else
                            tempSensorCfg.Selected = true;

                        
                        this.SensorConfigs.Add(tempSensorCfg);
                        iSensorCount++;
                        // end-if
                    }
                    else if ((int)statusCode == (int)CommonErrorCodes.DCX_CONVERSION_FAILED)
                    {
                        // go for the next sensor
                        continue;
                    }
                    else
                    {
                        throw new DCXConversionException((int)CommonErrorCodes.DCX_RECORD_BYTES_TO_SENSORDATA_FAILED, "Error while Converting the bytes to SensorData", LoggingType.ExternalFileIO);
                    }
                } // for loop

                this._numberOfConfiguredSensors = (Byte)iSensorCount;
                this.IsValid = true;
            }
            finally
            {
                dcxFile.MoveTo(iOriginalLocation);
            }

            return statusCode;
        }

        /// <summary>
        /// Prepares and writes a byte array representation of this configuration to the specified file.
        /// </summary>
        /// <param name="oFile">DCX file to write</param>
        /// <returns>IntrrMgrErrCodes</returns>
        public InterrMgrErrCodes WriteToFile(IBinaryFile oFile)
        {
            RecordHdr record = new RecordHdr();
            Int32 recordLength, cntr;            
            Byte[] recordContent;
            InterrMgrErrCodes statusCode = InterrMgrErrCodes.INTERRMGR_OUTOF_BOUNDS;

            if (this.IsValid)
            {
                // The length counts only configured sensors, but every entry in SensorConfigs is
                // copied below, so the list must not hold more entries than the count or the copy
                // runs past the array.
                recordLength = MIN_RECSIZE + EACH_SENSOR_INFOSIZE * this._numberOfConfiguredSensors;

                record.Delimiter = "QQQZZ";
                record.RecType = RecTypes.DCX;
                record.RecDataSize = (UInt16)recordLength;
                // The record key is the config header index, the same value written into the first
                // two bytes of the body.
                record.Key = this._configHeaderIndex;

                recordContent = new Byte[recordLength];
                Array.Copy(BitConverter.GetBytes(_configHeaderIndex), 0, recordContent, 0, 2);
                recordContent[2] = (byte)_configType;
                recordContent[3] = _loggingInterval;
                recordContent[31] = _numberOfConfiguredSensors;

                // Fixed-length fields are zero padded; a longer string is cut to the field length.
                StringToBytes(this._containerID, ref recordContent, 4, MAX_CONTID_LENGTH);
                StringToBytes(this._controllerSerialNo, ref recordContent, 15, MAX_CONTSERIAL_LENGTH);
                StringToBytes(this._CASerialNo, ref recordContent, 23, MAX_CASERIAL_LENGTH);

                cntr = 1;

                foreach (DCXSensorCfg sensorCfg in SensorConfigs)
                {
                    Array.Copy(sensorCfg.GetDCXFileBytes(), 0, recordContent,
                                    MIN_RECSIZE + (cntr - 1) * EACH_SENSOR_INFOSIZE, EACH_SENSOR_INFOSIZE);
                    cntr++;
                }

                // The body is written only after the header has been written successfully.
                statusCode = (InterrMgrErrCodes)record.WriteToFile(oFile);
                if (statusCode == InterrMgrErrCodes.INTERRMGR_SUCCESS)
                {
                    statusCode = (InterrMgrErrCodes)oFile.Write(recordLength, recordContent);
                }
            } // if dcx is valid
            else
            {
                statusCode = InterrMgrErrCodes.DCX_CONFIG_INVALID;
            }

            return statusCode;
        }

        /// <summary>
        /// Converts a string into a byte array. Array will be cut off if longer than the specified 
        /// target length or padded with spaces (0x20) otherwise (if Pad Spaces is false pad with nulls).
        /// </summary>
        /// <param name="stringToConvert">The string to convert</param>
        /// <param name="rawBytes">The current byte array - new bytes are added into this output array</param>
        /// <param name="startIndex">Index in the byte array at which the string conversion should begin</param>
        /// <param name="targetLength">The number of bytes for the resulting string</param>
        /// <param name="bPadSpaces">If true string is padded with spaces else it is padded with nulls</param>
        /// <returns>StatusCodes</returns>
        private StatusCodes StringToBytes(String stringToConvert, ref Byte[] rawBytes, Int32 startIndex, Int32 targetLength, Boolean bPadSpaces = false)
        {
            Int32 iConvertLength, i;
            Byte byPadding;
            StatusCodes statusCode = StatusCodes.Error;

            try
            {
                iConvertLength = (targetLength < stringToConvert.Length) ? targetLength : stringToConvert.Length;

                Array.Copy(Encoding.UTF8.GetBytes(stringToConvert), 0, rawBytes, startIndex, iConvertLength);

                byPadding = (bPadSpaces == true) ? (byte)0x20 : (byte)0x00;

                for (i = iConvertLength; i < targetLength; i++)
                {
                    rawBytes[startIndex + i] = byPadding;
                }

                statusCode = StatusCodes.Success;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                statusCode = StatusCodes.Error;
                throw;
            }

            return statusCode;
        }

        #endregion
    }
}
