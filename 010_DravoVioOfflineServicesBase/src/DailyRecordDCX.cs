/*
 * Builds one day's record from a raw DCX message or from a binary record file, and writes it back
 * to such a file. InitFromRawBytes reads the date, setpoint and option number from a fixed block
 * and copies the event bytes unchanged. It then has MakeSensorEvents turn each row of the sensor
 * summary into a pseudo event in a 6500-byte buffer. WriteToFile writes a header, the fixed
 * portion, the sensor bytes and then the event bytes, and frees the buffers. ReadFromFile parses
 * that layout back into two event lists, with 2-byte or 4-byte size fields. Both read paths return
 * InterrConfigError unless the ConfigRecordDCX is valid.
 */
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using System;
using System.Collections.Generic;

namespace DravoVio.OfflineServicesBase
{
    public class DailyRecordDCX : HeaderRecord
    {
        public DailyRecordDCX()
        {
            RecordType = RecTypes.DailyRec;
        }

        /// <summary>
        /// Backing value for SensorBufferSize, set by MakeSensorEvents or ReadFromFile and written
        /// at offset 9 of the fixed portion.
        /// </summary>
        public int _sensorBufferSize;
        public float Setpoint { get; set; }
        public short ConfigOptionNum { get; set; }
        /// <summary>
        /// Reports 0 until a load has succeeded, so a failed or partial load never reports a stale
        /// size.
        /// </summary>
        public int SensorBufferSize
        {
            get
            {
                if (_isValid == true)
                {
                    return _sensorBufferSize;
                }
                return 0;
            }
        }
        public int EventBufferSize { get; set; }
        /// <summary>
        /// Filled only by ReadFromFile, which hands both lists to the shared parser to split sensor
        /// rows from ordinary events.
        /// </summary>
        public List<EventInstance> SensorEventList;
        public List<EventInstance> EventList;
        /// <summary>
        /// Allocated at 6500 bytes by InitFromRawBytes; only the first _sensorBufferSize bytes are
        /// meaningful and written.
        /// </summary>
        private byte[] _sensorsBytes = null;
        private byte[] _eventsBytes = null;
        public ConfigRecordDCX AssociatedConfigRecord { get; set; }

        /// <summary>
        /// True until InitFromRawBytes succeeds, and set again after a successful WriteToFile.
        /// WriteToFile refuses to run while it is true, so each built record is written at most
        /// once.
        /// </summary>
        private bool _isArraysEmpty = true;
        private bool _isValid = false;
        /// <summary>
        /// Static, so every instance shares the same parser object.
        /// </summary>
        public static EventInstanceList eventList = new EventInstanceList();

        /// <summary>
        /// Each catch logs and rethrows, so a failure reaches the caller as an exception rather
        /// than as a returned code.
        /// </summary>
        internal InterrMgrErrCodes InitFromRawBytes(ref byte[] rawBytes, DateTime recordDate, int block3Offset,
            int sensorDataOffset, int sensorDataLength, int eventDataOffset, int eventDataLength,
            ref ConfigRecordDCX configRecord)
        {
            InterrMgrErrCodes resultCode = InterrMgrErrCodes.InterrOther;
            try
            {
                _isArraysEmpty = true;
                _isValid = false;
                // A fresh zeroed buffer per call, so sensor bytes that MakeSensorEvents cannot
                // copy stay zero.
                _sensorsBytes = new byte[6500];

                if (!configRecord.IsValid)
                {
                    return InterrMgrErrCodes.InterrConfigError;
                }
                // A date of 1/1/0001 (DateTime.MinValue's date) means no date was supplied, so the
                // date is parsed from the message, two bytes past the option number.
                if (recordDate.Day == 1 && recordDate.Month == 1 && recordDate.Year == 1)
                {
                    RecordDate = DateTimeHelper.ConvertMMDDYYToDate(ref rawBytes, block3Offset + 2);
                }
                else
                {
                    RecordDate = recordDate;
                }

                ConfigOptionNum = BitConverter.ToInt16(rawBytes, block3Offset);

                //The original extra temperature setpoint of the daily record may not much the setpoint in the config parameters
                short i = (BitConverter.ToInt16(rawBytes, block3Offset + 5));
                // The raw value is hundredths of a degree, e.g. 2150 becomes 21.5 and -305 becomes
                // -3.05.
                Setpoint = (float)Math.Round(i / 100f, 2, MidpointRounding.ToEven);
               

                // The length is cut to its low 16 bits, so 70000 becomes 4464 bytes.
                EventBufferSize = (ushort)eventDataLength;
                if (EventBufferSize > 0)
                {
                    _eventsBytes = new byte[EventBufferSize];
                    Array.Copy(rawBytes, eventDataOffset, _eventsBytes, 0, EventBufferSize);
                }

                resultCode = MakeSensorEvents(ref rawBytes, sensorDataOffset, sensorDataLength,
                    ref configRecord);

                // Flags and the config link are set only on success; MakeSensorEvents returns
                // InterrOther when the config has no sensors, which leaves the record invalid.
                if (resultCode == InterrMgrErrCodes.Success)
                {
                    _isArraysEmpty = false;
                    _isValid = true;
                    AssociatedConfigRecord = configRecord;
                }

            }
            catch (DCXConversionException cnvD)
            {
                MessageLogger.HandleException(cnvD);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            catch (OffLineDataProcessingException oEx)
            {
                MessageLogger.HandleException(oEx);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            return resultCode;
        }

        /// <summary>
        /// Each raw row starts with a time byte followed by sensor values. Each row is rewritten as
        /// a pseudo event at offset k of _sensorsBytes: event id, minutes, hours and line length,
        /// then at EVENTDATA_OVERHEAD a sensor count. Each sensor then gets a format byte at
        /// DCXOffset-1 and its value at DCXOffset. Writing past 6500 bytes throws and is logged and
        /// rethrown.
        /// </summary>
        private InterrMgrErrCodes MakeSensorEvents(ref byte[] rawBytes, int beginOffset,
            int rawDataLength, ref ConfigRecordDCX configRecord)
        {

            InterrMgrErrCodes resultCode = InterrMgrErrCodes.InterrOther;
            DCXSensorCfg sensorCfgMaxOffset;
            int j = 0;
            int k = 0;
            try
            {
                if (configRecord.SensorConfigs.Count == 0)
                {
                    return resultCode;
                }
                // The last config is taken as the one that reaches furthest, both in the output
                // row (DCXOffset+DCXSize) and in the raw row (RawOffset+RawSize).
                sensorCfgMaxOffset = configRecord.SensorConfigs[configRecord.SensorConfigs.Count - 1];
                int maxSensorDataOffset = sensorCfgMaxOffset.DCXOffset + sensorCfgMaxOffset.DCXSize;
                // The raw row length; e.g. a last sensor at RawOffset 10 with RawSize 2 makes each
                // raw row 12 bytes.
                int step = sensorCfgMaxOffset.RawOffset + sensorCfgMaxOffset.RawSize;
                j = beginOffset;
                k = 0; //Offset of the new created sensor data in _sensorsBytes array

                while (j < beginOffset + rawDataLength) //The whole summary event log
                {
                    // The low 7 bits count quarter hours since midnight; the top bit is ignored.
                    byte recMinutes = (byte)(rawBytes[j] & 127);

                    // 96 quarter hours is 24:00, so a larger value ends the rows early, before the
                    // data length is used up.
                    if (recMinutes > 96)
                    {
                        break;
                    }
                    // E.g. 37 quarter hours is 555 minutes, giving hours 9 and minutes 15; 96
                    // gives hours 24 and minutes 0.
                    byte recHours = (byte)(recMinutes * 15 / 60);
                    byte recMins = (byte)(recMinutes * 15 % 60);

                    _sensorsBytes[k] = (byte)Constants.SENSORDATA_PSEUDO_EVENTID; //Event type
                    _sensorsBytes[k + 1] = recMins; //Event minutes
                    _sensorsBytes[k + 2] = recHours;//Event hours
                    // Line length counts the three bytes after the event id plus the sensor area,
                    // and is cut to one byte.
                    _sensorsBytes[k + 3] = (byte)(maxSensorDataOffset + 3);//Event line length

                    _sensorsBytes[k + Constants.EVENTDATA_OVERHEAD] = (byte)configRecord.SensorConfigs.Count;

                    foreach (DCXSensorCfg sensorCfg in configRecord.SensorConfigs)
                    {
                        _sensorsBytes[k + Constants.EVENTDATA_OVERHEAD + sensorCfg.DCXOffset - 1] = sensorCfg.GetDCXFormatWithMult();
                        // A copy that would run past the end of either array is skipped silently.
                        // That sensor's value bytes stay zero and the row still counts.
                        try
                        {
                            Array.Copy(rawBytes, j + sensorCfg.RawOffset, _sensorsBytes,
                            k + Constants.EVENTDATA_OVERHEAD + sensorCfg.DCXOffset, sensorCfg.DCXSize);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    j += step;
                    
                    // Every output row has the same width, EVENTDATA_OVERHEAD plus
                    // maxSensorDataOffset, whatever sensors the raw row held.
                    k = k + maxSensorDataOffset + Constants.EVENTDATA_OVERHEAD;
                }
                // k is the total bytes of pseudo events written, kept to 16 bits to match the
                // 2-byte size field that WriteToFile writes.
                _sensorBufferSize = (ushort) k;

                resultCode = InterrMgrErrCodes.Success;
            }
            #region catch
            catch (DCXConversionException cnvDE)
            {
                MessageLogger.HandleException(cnvDE);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            catch (OffLineDataProcessingException oEx)
            {
                MessageLogger.HandleException(oEx);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            } 
            #endregion
            return resultCode;
        }

        /// <summary>
        /// Reads the record body that follows an already-read header. It does not fill
        /// _sensorsBytes or _eventsBytes, so a record loaded only this way fails WriteToFile with
        /// InterrConfigError.
        /// </summary>
        public InterrMgrErrCodes ReadFromFile(ref IBinaryFile binaryFile, ref RecordHdr recHeader,
            ref ConfigRecordDCX configRecord, bool extendedDailyRecord=false)
        {
            byte[] recData;
            InterrMgrErrCodes resultCode = InterrMgrErrCodes.InterrOther;
            try
            {
                // Cleared first, so any early return leaves SensorBufferSize reporting 0.
                _isValid = false;
                if (!configRecord.IsValid)
                {
                    return InterrMgrErrCodes.InterrConfigError;
                }
                if (recHeader.RecDataSize >= Constants.FIXED_PORTION_SIZE)
                {
                    //read bytes for fixed part - sensor size and event buffer size and setpoint and config option
                    recData = new byte[recHeader.RecDataSize];
                    // The whole body is read at once; the size checks below then work against this
                    // buffer.
                    resultCode = (InterrMgrErrCodes)binaryFile.Read(recHeader.RecDataSize, recData);
                    if (resultCode != InterrMgrErrCodes.Success)
                    {
                        if ((int)resultCode == (int)InterrMgrErrCodes.InterrFileEndReachedInReading)
                        {
                            return InterrMgrErrCodes.InterrFileEndReachedInReading;
                        }
                        else
                        {
                            return InterrMgrErrCodes.InterrFileReading;
                        }
                    }
                    // The fixed portion holds a DDMMYY date at the start, the setpoint in
                    // hundredths at 3, the option number at 5 and the buffer sizes from 7.
                    RecordDate = DateTimeHelper.ConvertDDMMYYToDate(ref recData);

                    short i = (BitConverter.ToInt16(recData, 3));
                    Setpoint = (float)Math.Round(i / 100f, 2, MidpointRounding.ToEven);
                    ConfigOptionNum = BitConverter.ToInt16(recData, 5);

                    // Extended records store the sizes as 4-byte values, the event size at 7 and
                    // the sensor size at 11, with data from offset 15. Legacy records store 2-byte
                    // unsigned sizes at 7 and 9.
                    if (extendedDailyRecord) //DL3.0 and newer
                    {
                        _sensorBufferSize = BitConverter.ToInt32(recData, 11);
                    }
                    else //DL 2.0 and older
                    {
                        _sensorBufferSize = (ushort)BitConverter.ToInt16(recData, 9);
                    }
                    // Only a 4-byte size can be negative here, since the 2-byte sizes are read
                    // unsigned.
                    if (_sensorBufferSize < 0)
                    {
                        _sensorBufferSize = 0;
                    }

                    if (extendedDailyRecord) //DL3.0 and newer
                    {
                        EventBufferSize = BitConverter.ToInt32(recData, 7);
                    }
                    else
                    {
                        EventBufferSize = (ushort)BitConverter.ToInt16(recData, 7);
                    }
                    if (EventBufferSize < 0)
                    {
                        EventBufferSize = 0;
                    }
                    // Rejects a body too short to hold the fixed portion plus both buffers the
                    // sizes declare.
                    if (recHeader.RecDataSize < Constants.FIXED_PORTION_SIZE + EventBufferSize + _sensorBufferSize)
                    {
                        return InterrMgrErrCodes.InterrFileInvalidRecord;
                    }
                    SensorEventList = new List<EventInstance>();
                    EventList = new List<EventInstance>();
                    // Sensor bytes come first and events follow, so one pass parses both. The
                    // pseudo event id that MakeSensorEvents writes is passed as the sensor-row
                    // marker.
                    if (extendedDailyRecord) //DL3.0 and newer
                    {
                        resultCode =
                            eventList.InitiateEventInstanceListFromBytes(recData, 15,
                                _sensorBufferSize + EventBufferSize, 
                                ref SensorEventList,
                                ref EventList,
                                Constants.SENSORDATA_PSEUDO_EVENTID);
                    }
                    else
                    {
                        resultCode =
                            eventList.InitiateEventInstanceListFromBytes(recData, Constants.FIXED_PORTION_SIZE,
                                _sensorBufferSize + EventBufferSize, 
                                ref SensorEventList,
                                ref EventList,
                                Constants.SENSORDATA_PSEUDO_EVENTID);
                    }

                    if (resultCode != InterrMgrErrCodes.Success)
                    {
                        return resultCode;
                    }
                    AssociatedConfigRecord = configRecord;
                    _isValid = true;
                    resultCode = InterrMgrErrCodes.Success;
                }
                else
                {
                    // A body shorter than the fixed portion cannot hold the size fields at all.
                    resultCode = InterrMgrErrCodes.InterrFileInvalidRecord;
                }
            }
            catch (DCXConversionException cnvD)
            {
                MessageLogger.HandleException(cnvD);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            catch (OffLineDataProcessingException oEx)
            {
                MessageLogger.HandleException(oEx);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }

            return resultCode;

        }

        /// <summary>
        /// Needs a successful InitFromRawBytes since the last write. The header, fixed portion,
        /// sensor bytes and event bytes are written in that order, and each write runs only if the
        /// one before succeeded.
        /// </summary>
        public InterrMgrErrCodes WriteToFile(ref IBinaryFile binaryFile)
        {
            InterrMgrErrCodes resultCode = InterrMgrErrCodes.InterrOther;
            try
            {
                if (_isArraysEmpty == false && _isValid)
                {
                    byte[] recData = new byte[Constants.FIXED_PORTION_SIZE];
                    RecordHdr recHeader = new RecordHdr();
                    recHeader.Delimiter = "QQQZZ";
                    recHeader.RecType = RecTypes.DailyRec;
                    // Uses the legacy 2-byte layout, matching ReadFromFile with
                    // extendedDailyRecord false; the total is cut to 16 bits.
                    recHeader.RecDataSize = (ushort)(Constants.FIXED_PORTION_SIZE + EventBufferSize + SensorBufferSize);
                    recHeader.Key = RecordDate;
                    DateTimeHelper.ConvertDateToDDMMYY(RecordDate, ref recData);
                    // Convert.ToInt16 rounds, so 21.5 is stored as 2150. A setpoint beyond the
                    // Int16 range throws OverflowException, which is logged and rethrown.
                    Array.Copy(BitConverter.GetBytes(Convert.ToInt16(Setpoint * 100)), 0, recData, 3, 2);
                    Array.Copy(BitConverter.GetBytes(ConfigOptionNum), 0, recData, 5, 2);
                    // GetBytes of an int gives four bytes, and only the first two are stored in
                    // each size field.
                    Array.Copy(BitConverter.GetBytes(EventBufferSize), 0, recData, 7, 2);
                    Array.Copy(BitConverter.GetBytes(_sensorBufferSize), 0, recData, 9, 2);

                    resultCode = (InterrMgrErrCodes)recHeader.WriteToFile(binaryFile);
                    if (resultCode == InterrMgrErrCodes.Success)
                    {
                        resultCode = (InterrMgrErrCodes)binaryFile.Write(Constants.FIXED_PORTION_SIZE, recData);
                    }

                    if (resultCode == InterrMgrErrCodes.Success && _sensorBufferSize > 0)
                    {
                        resultCode = (InterrMgrErrCodes)binaryFile.Write(_sensorBufferSize, _sensorsBytes);
                    }
                    if (resultCode == InterrMgrErrCodes.Success && EventBufferSize > 0)
                    {
                        resultCode = (InterrMgrErrCodes)binaryFile.Write(EventBufferSize, _eventsBytes);
                    }
                    // Buffers are released only after every write succeeded, so a failed write can
                    // be retried on the same object.
                    if (resultCode == InterrMgrErrCodes.Success)
                    {
                        _eventsBytes = null;
                        _sensorsBytes = null;
                        _isArraysEmpty = true;
                    }
                }
                else
                {
                    return InterrMgrErrCodes.InterrConfigError;
                }
            }
            catch (DCXConversionException cnvD)
            {
                MessageLogger.HandleException(cnvD);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            catch (OffLineDataProcessingException oEx)
            {
                MessageLogger.HandleException(oEx);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                resultCode = InterrMgrErrCodes.InterrCorruptedDCXMessage;
                throw;
            }
            return resultCode;
        }
    }
}
