/*
 * Turns a raw record file into a DCX file, and parses event bytes into objects.
 * RawToDCXConverter.ConvertToDCX opens the raw file and a sibling .dcx file, reads the standard
 * and enhanced headers to learn the system type, and writes those headers out. It then reopens the
 * raw file and copies each daily record as config, set point and data records. RecordHdr holds the
 * fixed header in front of each raw record and is read again after every daily record to decide
 * whether the loop goes on. EventInstance decodes one event from a byte buffer, and
 * EventInstanceList walks a buffer of back-to-back events, sorting them into a requested-id list
 * and an optional list of other supported ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.DataPlugin;
using DravoVio.OnlineServices.Configuration;
using DravoVio.Utilities;
using Xamarin.Forms;

namespace DravoVio.OfflineServicesBase
{
    /// <summary>
    /// Holds one event decoded from a raw byte buffer; fields keep their constructor values (ID -1,
    /// DataLen -1, IsValid false) until InitFromBytes runs.
    /// </summary>
    public class EventInstance
    {
        #region Instance variables

        #endregion

        /// <summary>Event ids the report graphs look for: 1 is the set point change, 31 the power loss ("OFF").</summary>
        public enum EventID { OFFSET_VALU = 1, SYST_DESR_OFF = 31 }

        /// <summary>Graph series ids: 0 is the set point pseudo-sensor, 999 the series of OFF markers.</summary>
        public enum SensorID { SP = 0, BAK_EV = 999 }

        #region Instance Properties
        public int ID { get; set; }
        public int DataLen { get; set; }

        /// <summary>
        /// 1-based position of this event within its buffer, set by EventInstanceList as it walks
        /// the events.
        /// </summary>
        public byte EventOrder { get; set; }

        /// <summary>
        /// Number of bytes the event takes in the buffer, which EventInstanceList uses to step to
        /// the next event: the trimmed DataLen plus the fixed overhead, or 0 before a successful
        /// parse. For an event whose length byte is 0 this is just the overhead.
        /// </summary>
        public int EventLength
        {
            get
            {
                if (!IsValid)
                    return 0;

                return (DataLen  + Constants.EVENTDATA_OVERHEAD);
            }
        }

        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Hour and minute bytes joined as two-digit decimal text, so hour 9 and minute 5 become
        /// "09" + "05" = 905.
        /// </summary>
        public int TimeStampOrder { get; set; }

        public int Hour { get; set; }
        public int Minute { get; set; }
        public byte[] Data { get; set; }

        public bool IsParsed { get; set; }

        public string EventText;

        public bool IsValid { get; set; }

        /// <summary>
        /// True for the ids whose length and time bytes use the reversed layout decoded in
        /// InitFromBytes.
        /// </summary>
        public bool IsReverse {get;set;}

        #endregion

        #region Constructors
        public EventInstance()
        {
            // A one-byte array, so InitFromBytes can clear Data[0] when an event turns out to
            // carry no data.
            Data = new byte[1];
            
            this.ID = -1;
            this.DataLen = -1;
            IsValid = false;
            IsReverse = false;
            TimeStamp = DateTime.Now;
        }
        /// <summary>
        /// Decodes the event that starts at eventBeginOffset. Byte 0 is the id; in the usual layout
        /// byte 1 is the length, byte 2 the hour and byte 3 the minute, while the reversed ids keep
        /// the length in byte 3, the minute in byte 1 and the hour in byte 2. Returns NoError
        /// whenever it completes; a buffer too short for these bytes throws from the array access
        /// instead.
        /// </summary>
        public InterrMgrErrCodes InitFromBytes(ref byte[] rawBytes, int eventBeginOffset)
        {
            IsValid = false;

            int idPos = 1;
            int tmPosSignificant = 2;
            int tmPosInsignificant = 3;
            ID = rawBytes[eventBeginOffset];
            // The sensor-data pseudo event and ids 101 to 103 use the reversed byte order.
            if (ID == Constants.SENSORDATA_PSEUDO_EVENTID
                || ID == 101
                || ID == 102
                || ID == 103)
            {
                IsReverse = true;
                idPos = 3;
                tmPosInsignificant = 1;
                tmPosSignificant = 2;
            }

            DataLen = rawBytes[eventBeginOffset + idPos];

            TimeStampOrder = Convert.ToInt32(rawBytes[eventBeginOffset + tmPosSignificant].ToString("00")
                + rawBytes[eventBeginOffset + tmPosInsignificant].ToString("00"));

            // Hour and Minute are the raw byte values; the ToString and Convert round trip leaves
            // them unchanged.
            Hour = Convert.ToInt32(rawBytes[eventBeginOffset + tmPosSignificant].ToString("00"));
            Minute = Convert.ToInt32(rawBytes[eventBeginOffset + tmPosInsignificant].ToString("00"));
            // TimeStamp is built from the same two bytes by DateTimeHelper; no date bytes are
            // taken from the buffer.
            TimeStamp = DateTimeHelper.GetEventTimeHHMM((byte)rawBytes[eventBeginOffset + tmPosSignificant], (byte)rawBytes[eventBeginOffset + tmPosInsignificant]);

            // A length byte of 0 leaves DataLen at 0 and Data as the constructor's one-byte array.
            if (DataLen > 0)
            {

                // When the stated length runs past the buffer end, the event is treated as the
                // last one and DataLen becomes every byte after its header. Otherwise the length
                // byte counts the header too and is trimmed to data bytes: with an overhead of H,
                // a length byte L gives L - H + 1.
                if (DataLen > (rawBytes.Length - eventBeginOffset + 1 - Constants.EVENTDATA_OVERHEAD))
                {
                    DataLen = rawBytes.Length - eventBeginOffset - Constants.EVENTDATA_OVERHEAD; // Last Event

                }
                else
                {
                    DataLen = DataLen - Constants.EVENTDATA_OVERHEAD + 1;
                }

                // A trimmed length of zero or less keeps the old Data array and zeroes its first
                // byte instead of copying.
                if (DataLen > 0)
                {
                    Data = new byte[DataLen];
                    // Data bytes start right after the header, at eventBeginOffset +
                    // EVENTDATA_OVERHEAD.
                    Array.Copy(rawBytes, eventBeginOffset + Constants.EVENTDATA_OVERHEAD, 
                        Data, 0, DataLen);
                }
                else
                    Data[0] = 0;
            }

            // IsValid is set only here, so an exception above leaves the instance invalid with
            // EventLength 0.
            IsValid = true;

            return InterrMgrErrCodes.NoError;
        }

        #endregion

        #region Private functions



        #endregion

    }

    /// <summary>
    /// Splits a buffer of consecutive events into lists, using the static event tables to decide
    /// which ids count as other supported events.
    /// </summary>
    public class EventInstanceList
    {
        #region instance variables
        /// <summary>
        /// All known event acronyms from DCXUtils.EventList, shared by every instance.
        /// </summary>
        private static  List<EventAcronym> availableEvents;
        /// <summary>
        /// Subset of availableEvents whose SysType is Sys5; consulted for events taken from an
        /// extended record.
        /// </summary>
        private static  List<EventAcronym> ml5SupportedEvents;
        #endregion

        #region Instance Properties
        /// <summary>
        /// Is event list valid
        /// </summary>
        public bool IsValid { get; set; }
        #endregion

        #region Static Constructors

        /// <summary>
        /// Runs once before first use; ml5SupportedEvents is a filtered copy made from
        /// DCXUtils.EventList at that moment.
        /// </summary>
        static EventInstanceList()
        {
            availableEvents = new List<EventAcronym>();
            ml5SupportedEvents = new List<EventAcronym>();
            availableEvents = DCXUtils.EventList;

            ml5SupportedEvents = availableEvents.Where(item => (int)item.SysType == (int)SystemType.Sys5)
                .ToList();

        }

        #endregion

        #region Constructors
        public EventInstanceList()
        {
            
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Parses events from beginOffset onward and appends them to sensorEvts: every event when
        /// eventNum is -1, otherwise only those whose ID equals eventNum, which also sets IsValid.
        /// Non-matching events go to otherEvents only when a filter id is given and the caller
        /// passed a non-null list. Returns NoError for a non-positive buffer length, UNEXPECTED_EOF
        /// when beginOffset + eventBufferLength exceeds dataBytes.Length + 1, and any parse error
        /// as is.
        /// </summary>
        public InterrMgrErrCodes InitiateEventInstanceListFromBytes(byte[] dataBytes, int beginOffset,
            int eventBufferLength, ref List<EventInstance> sensorEvts, ref List<EventInstance> otherEvents,
            int eventNum = -1, bool isFromextendRecord = false)
        {
            EventInstance eventInstance = null;
            int currentOffset, recordLength;
            bool extractOtherEvents;
            InterrMgrErrCodes err = unchecked((InterrMgrErrCodes)(-1));

            // recordLength sets both the bounds check below and the loop's stop point;
            // eventBufferLength is only checked up front and does not limit how far the walk goes.
            recordLength = dataBytes.Length + 1;
            
            if (eventBufferLength <= 0)
                return InterrMgrErrCodes.NoError;

            if (eventBufferLength + beginOffset > recordLength)
                return InterrMgrErrCodes.UNEXPECTED_EOF;

            extractOtherEvents = false;
            // Whether to collect other events is decided from the caller's list before that list
            // is replaced below.
            if (eventNum != -1
                && otherEvents != null)
                extractOtherEvents = true;

            // The caller's otherEvents is always replaced through the ref with a new empty list,
            // so events already in it are dropped and a null list comes back empty.
            otherEvents = new List<EventInstance>();

            currentOffset = beginOffset;

            // order is a byte, so numbering runs 1 to 255 and then wraps to 0 in the default
            // unchecked context.
            byte order = 0;

            do
            {
                eventInstance = new EventInstance();
                err = eventInstance.InitFromBytes(ref dataBytes, currentOffset);

                if (err != InterrMgrErrCodes.NoError)
                    return err;

                order++;
                eventInstance.EventOrder = order;
                // Advance by the event's full length so the next parse starts on the next id byte.
                currentOffset += eventInstance.EventLength;
                if (eventNum == -1)
                {
                    sensorEvts.Add(eventInstance);
                }
                else if (eventInstance.ID == eventNum)
                {
                    IsValid = true;
                    sensorEvts.Add(eventInstance);
                }
                else if (extractOtherEvents)
                {
                    // Events from an extended record are kept if their id is any Sys5 event;
                    // otherwise the id must be listed for the current DCXUtils.DCXSysType.
                    if (isFromextendRecord)
                    {
                        if (ml5SupportedEvents.FirstOrDefault(item => item.EventCode == eventInstance.ID) != null)
                            otherEvents.Add(eventInstance);
                    }
                    else if (availableEvents.FirstOrDefault(item =>
                            item.EventCode == eventInstance.ID && item.SysType == DCXUtils.DCXSysType) != null)
                        otherEvents.Add(eventInstance);
                }

                eventInstance = null;

                // Stop once less than a header's worth of bytes is left: if recordLength is 51,
                // the walk ends as soon as currentOffset reaches 51 - EVENTDATA_OVERHEAD.
                if (((currentOffset + Constants.EVENTDATA_OVERHEAD) >= recordLength))
                    break;

            }
            while (true);

            return InterrMgrErrCodes.NoError;
        }

        #endregion

        #region Private functions


        #endregion
    }

    /// <summary>
    /// Parses the raw COOP record and extracts configuration, setpoints and main data records
    /// Converts them into Generic DCX record and stores them in a new file
    /// </summary>
    public class RawToDCXConverter
    {
        #region Properties
        /// <summary>
        /// Count of daily records converted in the current run; Reset zeroes it.
        /// </summary>
        public int NumSuccessful { get; set; }
        /// <summary>
        /// Count of daily records skipped because a config, set point or data record could not be
        /// built.
        /// </summary>
        public int NumFailed { get; set; }
        #endregion

        #region Private instance variables
        /// <summary>
        /// Input and output file handles; every run gets fresh instances from DependencyService.
        /// </summary>
        private IBinaryFile _rawFile = null;
        private IBinaryFile _DCXFile = null;
        /// <summary>
        /// Lets the finally block in ConvertToDCX close the DCX file only if it was opened.
        /// </summary>
        private bool _isDCXFileOpen = false;

        /// <summary>
        /// Stays NoValue until FindSystemType reads an enhanced header; ConvertToDCX aborts if it
        /// is still NoValue.
        /// </summary>
        private SystemType _sysType = SystemType.NoValue;

        /// <summary>
        /// 9999 until an enhanced header supplies DCSWRev.
        /// </summary>
        private int _DCRel = 9999;

        /// <summary>
        /// Filled by DCXUtils.ReadStdAndEnhHdrs and written to the DCX file before any daily
        /// record.
        /// </summary>
        private EnhHdrRecord _enhancedHdr;

        private StdHdrRecord _standardHdr;

        private DCXUtils _rawDCXUtils;
        #endregion

        #region Public Properties
        public string DCXFileName { get; set; }

        public string FullDCXFilePath { get; set; }

        public bool SuccConversion { get; set; }
        #endregion

        #region Private functions
        /// <summary>
        /// Copies daily records from the raw file to the DCX file, starting from the header already
        /// in recordHeader. Each record is read, a config record is written when CompareConfigs
        /// reports Equal, then the set point and data records are written and the record is counted
        /// as successful or failed. The loop goes on while the next header has the "QQQZZ"
        /// delimiter and the Daily type, and ends at FILE_READ_FAIL. Returns NoError if any record
        /// converted, NoDailyRecordsConverted if none, and UNEXPECTED_EOF after logging any
        /// exception.
        /// </summary>
        private InterrMgrErrCodes ConvertDailyRecords(RecordHdr recordHeader)
        {
            DailyRecordRaw Daily = null;
            DailyRecordRaw lastDaily = null;

            ConfigRecordDCX cfgDCX = null;
            SetPointRecordDCX spr = null;
            DailyRecordDCX Dcx = null;

            bool isOK;
            InterrMgrErrCodes err = unchecked((InterrMgrErrCodes)(-1));
            int result;

            try
            {
                lastDaily = null;
                do
                {
                    isOK = true;
                    result = 0;
                    Daily = new DailyRecordRaw();
                    err = Daily.ReadFromFile(_rawFile, ref recordHeader);
                    if (err != InterrMgrErrCodes.NoError
                        && err != InterrMgrErrCodes.FILE_READ_FAIL)
                        throw new DCXConversionException((int)FMErrCodes.NoDailyRecords,
                            string.Empty,
                            LoggingType.Both);

                    // Compares this record with the last one fully written: NoError keeps the
                    // previous cfgDCX, Equal builds and writes a new one, and any other code
                    // aborts the whole run.
                    err = Daily.CompareConfigs(ref lastDaily);
                    if (err == InterrMgrErrCodes.Equal)
                    {
                        ConfigRecordDCX cfgDCXCur = Daily.GetConfigRecDCX(_sysType);
                        // A null config marks the record failed and skips its set point and data
                        // records; the loop still moves on to the next header.
                        if(cfgDCXCur == null)
                            isOK = false;
                        else
                        {
                            cfgDCX = null;
                            cfgDCX = cfgDCXCur;
                            err = cfgDCX.WriteToFile(_DCXFile);
                            if(err != InterrMgrErrCodes.NoError)
                                throw new DCXConversionException((int)FMErrCodes.UnableToWriteToFile,
                                    string.Empty,
                                    LoggingType.Both);
                        }

                    }
                    else if(err != InterrMgrErrCodes.NoError)
                        throw new DCXConversionException((int)err,
                            string.Empty,
                            LoggingType.Both);

                    if (isOK)
                    {
                        spr = null;
                        Dcx = null;

                        spr = Daily.GetSetpointRecDCX(_sysType);
                        // The data record is built against the config in effect, whether just
                        // written or kept from an earlier record.
                        Dcx = Daily.GetRawDataRecDCX(cfgDCX); 

                        if (spr == null
                            || Dcx == null)
                        {
                            isOK = false;
                        }
                        else
                        {
                            // lastDaily moves forward only on records that were fully built, so a
                            // failed record never becomes the comparison base.
                            lastDaily = Daily;
                            Daily = null;
                            // The set point record is written before the data record, the data
                            // record is skipped if that write fails, and either failure aborts the
                            // run.
                            err = spr.WriteToFile(ref _DCXFile);
                            if (err == InterrMgrErrCodes.NoError)
                                err = Dcx.WriteToFile(ref _DCXFile);

                            if (err != InterrMgrErrCodes.NoError)
                                throw new DCXConversionException((int)FMErrCodes.UnableToWriteToFile,
                                    string.Empty,
                                    LoggingType.Both);
                        }
                    }

                    if (isOK)
                        NumSuccessful++;
                    else
                        NumFailed++;

                    if(result != 0)
                        throw new DCXConversionException((int)FMErrCodes.InvalidServiceRecord,
                            string.Empty,
                            LoggingType.Both);

                    // Reads the next header into the same recordHeader, which the loop condition
                    // then tests.
                    err = (InterrMgrErrCodes)recordHeader.ReadFromFile(ref _rawFile);
                    if (err == InterrMgrErrCodes.FILE_READ_FAIL)
                        break;
                    else if (err != InterrMgrErrCodes.NoError)
                        throw new DCXConversionException((int)FMErrCodes.NoDailyRecords,
                            string.Empty,
                            LoggingType.Both);
                } while (recordHeader.Delimiter == "QQQZZ"
                        && recordHeader.RecType == RecTypes.Daily);

                Daily = null;
                lastDaily = null;
                cfgDCX = null;
                spr = null;
                Dcx = null; 
                // One good record is enough for NoError; NumFailed holds the count of the rest.
                if (NumSuccessful > 0)
                    err = InterrMgrErrCodes.NoError;
                else
                    err = (InterrMgrErrCodes)FMErrCodes.NoDailyRecordsConverted;
            }
            catch (DCXConversionException dcxEx)
            {
                MessageLogger.HandleException(dcxEx, LoggingType.All);
                err = InterrMgrErrCodes.UNEXPECTED_EOF;
            }
            catch (OffLineDataProcessingException offEx)
            {
                MessageLogger.HandleException(offEx, LoggingType.All);
                err = InterrMgrErrCodes.UNEXPECTED_EOF;
            }
            catch (Exception e)
            {
                MessageLogger.HandleException(e, LoggingType.All);
                err = InterrMgrErrCodes.UNEXPECTED_EOF;
            }

            return err;
        }
        #endregion

        #region Pulbic functions
        /// <summary>
        /// Process the raw file and write the generic DCX to another file
        /// </summary>
        /// <param name="rawFilePath">Full file path of the raw file</param>
        public async Task<InterrMgrErrCodes> ConvertToDCX(string rawFilePath)
        {
            // Shared between the steps below: FindSystemType fills it and ConvertDailyRecords
            // starts from it.
            RecordHdr recordHeader = new RecordHdr();
            HdrRecordFlags foundWhat = 0;

            InterrMgrErrCodes err = InterrMgrErrCodes.NoError;

            try
            {
                new DataCoderConfiguration().InitializeDCSensorConfig();

                // Reset must come before the new handles are assigned, since it nulls the files,
                // headers and _rawDCXUtils.
                Reset();
                _rawFile = DependencyService.Get<IBinaryFile>(DependencyFetchTarget.NewInstance);
                _DCXFile = DependencyService.Get<IBinaryFile>(DependencyFetchTarget.NewInstance);

                _enhancedHdr = new EnhHdrRecord();
                _standardHdr = new StdHdrRecord();
                _rawDCXUtils = new DCXUtils();

                // Sets DCXFileName and FullDCXFilePath, which OpenFiles uses next.
                err = (InterrMgrErrCodes)MakeDCXFilePath(rawFilePath);

                // On an open failure the method returns here; the finally block still closes the
                // raw file, and closes the DCX file only if it opened.
                err = await OpenFiles(rawFilePath, this.FullDCXFilePath);
                if (err != InterrMgrErrCodes.NoError)
                    return err;

                // FindSystemType throws rather than returning an error when no enhanced header is
                // found, so control then goes to the catch blocks; the NoValue check below covers
                // an enhanced header whose system type is NoValue.
                err = FindSystemType(recordHeader, ref foundWhat);

                if (_sysType == SystemType.NoValue)
                    throw new DCXConversionException((int)FMErrCodes.UnknownSystemType,
                        string.Empty,
                        LoggingType.Both);

                ConfigRecordDCX.InitializeSensorData(_sysType);

                // The enhanced header is written first, then the standard one only if that write
                // succeeded; with neither found the file type does not match. A non-zero write
                // code stays in err and leads to UnableToWriteToFile.
                if ((foundWhat & (HdrRecordFlags.FoundEnhanced | HdrRecordFlags.FoundStandard)) > 0)
                {

                    if ((foundWhat & HdrRecordFlags.FoundEnhanced) > 0)
                    {
                        int rnt = _enhancedHdr.WriteToFile(ref _DCXFile);
                        err = (InterrMgrErrCodes)rnt;
                    }

                    if ((foundWhat & HdrRecordFlags.FoundStandard) > 0
                         && err == InterrMgrErrCodes.NoError)
                    {
                        int iResult = _standardHdr.WriteToFile(ref _DCXFile);
                        err = (InterrMgrErrCodes)iResult;
                    }
                }
                else
                    throw new DCXConversionException((int)FMErrCodes.FileTypeDoesNotMatch,
                        string.Empty,
                        LoggingType.Both);

                if (err != InterrMgrErrCodes.NoError)
                    throw new DCXConversionException((int)FMErrCodes.UnableToWriteToFile,
                        string.Empty,
                        LoggingType.Both);


                // The raw file is closed and reopened alone while the DCX file stays open, and the
                // header scan runs again on the reopened file before the daily records are
                // converted.
                _rawFile.Close();
                await OpenFiles(rawFilePath, "", true);

                FindSystemType(recordHeader, ref foundWhat);
                err = ConvertDailyRecords(recordHeader);
                if (err != InterrMgrErrCodes.NoError)
                    throw new DCXConversionException((int)err,
                        string.Empty,
                        LoggingType.Both);
            }
            catch (DCXConversionException dcxEx)
            {
                // err keeps a failure code already set, such as a header write code; only NoError
                // is replaced by -1, so an exception from FindSystemType after a good OpenFiles
                // returns -1.
                MessageLogger.HandleException(dcxEx, LoggingType.All);
                if (err == InterrMgrErrCodes.NoError)
                    err = unchecked((InterrMgrErrCodes)(-1));
            }
            catch (Exception e)
            {
                MessageLogger.HandleException(e, LoggingType.All);
                if (err == InterrMgrErrCodes.NoError)
                    err = unchecked((InterrMgrErrCodes)(-1));
            }
            finally
            {
                _rawFile.Close();
                if (_isDCXFileOpen)
                    _DCXFile.Close();
            }

            return err;
        }

        /// <summary>
        /// Reads the standard and enhanced headers into the shared fields through DCXUtils and
        /// takes the system type and DCSWRev from the enhanced header. A standard header alone
        /// throws UnknownSystemType and no header throws FileTypeDoesNotMatch. Every exception,
        /// including a read error, is logged here and rethrown, so the only value returned is the
        /// NoError of a successful read.
        /// </summary>
        private InterrMgrErrCodes FindSystemType(RecordHdr recordHeader, ref HdrRecordFlags foundWhat)
        {
            InterrMgrErrCodes err = unchecked((InterrMgrErrCodes)(-1));
            try
            {
                // Cleared first so flags from the first scan do not carry into the second call
                // from ConvertToDCX.
                foundWhat = 0;
                err = _rawDCXUtils.ReadStdAndEnhHdrs(ref _rawFile, ref _standardHdr, ref _enhancedHdr, ref recordHeader, ref foundWhat);
                if (err != InterrMgrErrCodes.NoError)
                    throw new DCXConversionException((int)err, 
                        string.Empty,
                        LoggingType.Both);

                if ((foundWhat
                        & (HdrRecordFlags.FoundEnhanced)) > 0)
                {
                    _sysType = (SystemType)_enhancedHdr.DCXSystemType;
                    _DCRel = _enhancedHdr.DCSWRev;
                }
                else if ((foundWhat
                        & (HdrRecordFlags.FoundStandard)) > 0)
                    throw new DCXConversionException((int)FMErrCodes.UnknownSystemType,
                        string.Empty,
                        LoggingType.Both);
                else
                    throw new DCXConversionException((int)FMErrCodes.FileTypeDoesNotMatch,
                        string.Empty,
                        LoggingType.Both);

            }
            catch (Exception e)
            {
                MessageLogger.HandleException(e, LoggingType.All);

                throw;

            }

            return err;
        }

        /// <summary>
        /// Derives the output name by swapping the extension of the raw path: "logs/run1.raw" gives
        /// DCXFileName "run1.dcx" and FullDCXFilePath "logs/run1.dcx". Errors are logged, not
        /// thrown.
        /// </summary>
        private StatusCodes MakeDCXFilePath(string strRawPath)
        {
           
            StatusCodes stat = StatusCodes.Unknown;
            
            try
            {
                IFileOperations fileOps = DependencyService.Get<IFileOperations>(DependencyFetchTarget.NewInstance);

                DCXFileName = string.Format("{0}.dcx", Path.GetFileNameWithoutExtension(strRawPath));

                FullDCXFilePath = Path.Combine(Path.GetDirectoryName(strRawPath), DCXFileName);

                fileOps.FileExits(FullDCXFilePath);

            }
            catch(Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.All);
            }

            return stat;
        }

        /// <summary>
        /// Opens the raw file with Open(path, true) and, unless isOpenRawOnly, the DCX file with
        /// Open(path, false), then sets _isDCXFileOpen. Any failure is logged and returned as -1
        /// rather than thrown, so callers must check the result.
        /// </summary>
        private async Task<InterrMgrErrCodes> OpenFiles(string rawFilePath, string DCXFilePath, bool isOpenRawOnly = false)
        {
            InterrMgrErrCodes err = unchecked((InterrMgrErrCodes)(-1));

            IFileOperations fileOps = DependencyService.Get<IFileOperations>(DependencyFetchTarget.GlobalInstance);

            try
            {
                err = (InterrMgrErrCodes)_rawFile.Open(rawFilePath, true);
                if (err != InterrMgrErrCodes.NoError)
                    throw new DCXConversionException((int)FMErrCodes.UnableToOpenFile,
                         string.Empty,
                         LoggingType.Both);
                if (isOpenRawOnly == false)
                {
                    // When the DCX file is missing, a read stream for it is fetched and disposed
                    // straight away before Open is called.
                    if (!fileOps.FileExits(DCXFilePath))
                    {
                        (await fileOps.GetReadStream(DCXFilePath)).Dispose();
                    }

                    err = (InterrMgrErrCodes)_DCXFile.Open(DCXFilePath, false);
                    if (err != InterrMgrErrCodes.NoError)
                        throw new DCXConversionException((int)FMErrCodes.UnableToOpenFile,
                                     string.Empty,
                                     LoggingType.Both);

                    _isDCXFileOpen = true;
                }
            }
            catch (Exception ex)
            {
                err = unchecked((InterrMgrErrCodes)(-1));
                MessageLogger.HandleException(ex, LoggingType.All);
            }

            return err;
        }

        /// <summary>
        /// Returns all per-run state to its starting values so one converter can run several
        /// conversions; the counters restart at zero.
        /// </summary>
        private void Reset()
        {

            NumSuccessful = 0;
            NumFailed = 0;
            _sysType = SystemType.NoValue;
            _DCRel = 9999;
            _isDCXFileOpen = false;
            _rawFile = null;
            _DCXFile = null;
            _enhancedHdr = null;
            _standardHdr = null;
            _rawDCXUtils = null;
        }

        #endregion
    }

    /// <summary>
    /// Fixed header in front of each raw record: a 5-byte delimiter at 0, a 2-byte type at 5, a
    /// 2-byte size at 7 and a 4-byte key at 9, 13 bytes in all. Event headers take 15 bytes, with a
    /// 4-byte size at 7.
    /// </summary>
    public class RecordHdr
    {
        #region Constants
        const UInt16 DELIMITER_POS = 0;
        const UInt16 DELIMITER_LEN = 5; //QQQZZ

        const UInt16 TYPE_LEN = 2;//WORD
        const UInt16 TYPE_POS = 5;

        const UInt16 SIZE_LEN = 2;//WORD
        const UInt16 SIZE_POS = 7;


        const UInt16 KEY_LEN = 4;
        const UInt16 KEY_POS = 9;

        const UInt16 REC_LEN = 13;
        #endregion

        #region instance variables
        /// <summary>
        /// Buffer all properties read and write; ReadFromFile replaces it with a new array for each
        /// header.
        /// </summary>
        private byte[] _byteData = new byte[REC_LEN];

        #endregion

        #region Constructors

        public RecordHdr()
        {
            for (int ctr = 0; ctr < _byteData.Length; ctr++)
            {
                _byteData[ctr] = 0;
            }
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Read the record from the physical storage on the device
        /// </summary>
        public int ReadFromFile(ref IBinaryFile fileToRead)
        {
            int result = 0;
            //Read delimiter, rectype and recordsize
            byte[] arrDelimiterTypeSize = new byte[SIZE_POS];

            // The first seven bytes (delimiter and type) are read on their own because the type
            // sets how much header follows: 8 more bytes for Event, 6 for any other type.
            result = fileToRead.Read(SIZE_POS, arrDelimiterTypeSize);

            if (BitConverter.ToUInt16(arrDelimiterTypeSize, 5) == (ushort)RecTypes.Event)
            {
                _byteData = new byte[REC_LEN + 2];
                Array.Copy(arrDelimiterTypeSize, _byteData, 7);
                //Read Rest of Header
                byte[] arrKey = new byte[KEY_LEN + 4];
                fileToRead.Read(KEY_LEN + 4, arrKey);
                Array.Copy(arrKey, 0, _byteData, SIZE_POS, KEY_LEN + 4);
            }
            else
            {
                _byteData = new byte[REC_LEN];
                Array.Copy(arrDelimiterTypeSize, _byteData, SIZE_POS);

                //Read Rest of Header
                byte[] arrKey = new byte[KEY_LEN + 2];
                fileToRead.Read(KEY_LEN + 2, arrKey);
                Array.Copy(arrKey, 0, _byteData, SIZE_POS, KEY_LEN + 2);
            }

            // A NoValue header whose size is not 293 is skipped: its RecDataSize data bytes are
            // read and discarded, and the next 13 bytes become the header. Only one such record is
            // skipped per call.
            if (RecType == RecTypes.NoValue && RecDataSize != 293)
            {
                int size = RecDataSize;
                _byteData = new byte[RecDataSize];
                result = fileToRead.Read(size, _byteData);
                _byteData = new byte[REC_LEN];
                result = fileToRead.Read(REC_LEN, _byteData);
            }

            // Returns the result of the seven-byte read, or of the last header read when a record
            // was skipped.
            return result;
        }

        /// <summary>
        /// Writes this record to the physical file
        /// </summary>
        public int WriteToFile(IBinaryFile filToWrite)
        {
            // Writes the first REC_LEN bytes of the buffer.
            return filToWrite.Write(REC_LEN, _byteData);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Always 13, even after a 15-byte event header was read.
        /// </summary>
        public int HdrLen
        {
            get
            {
                return REC_LEN;
            }
        }

        /// <summary>
        /// The getter returns a copy of the 4 bytes at KEY_POS. The setter accepts any value whose
        /// text parses as a date, written through DateTimeHelper.ConvertDateToDDMMYYYY, or as an
        /// int, written as 4 bytes in BitConverter order, so 1 on a little-endian machine gives 01
        /// 00 00 00; other values leave the key unchanged.
        /// </summary>
        public object Key
        {
            get
            {
                byte[] key = new byte[KEY_LEN];
                Buffer.BlockCopy(_byteData, KEY_POS, key, 0, 4);

                return key;
            }
            set
            {
                if (DateTime.TryParse(value.ToString(), out var key))
                    DateTimeHelper.ConvertDateToDDMMYYYY(Convert.ToDateTime(value), ref _byteData,
                        KEY_POS);
                else if (int.TryParse(value.ToString(), out var intKey))
                    Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt32(value)), 0, _byteData, KEY_POS, KEY_LEN);

            }
        }

        /// <summary>
        /// The getter turns each of the first five bytes into a char, giving the "QQQZZ" that
        /// ConvertDailyRecords needs to keep looping. The setter writes one byte per char and
        /// replaces any value not exactly five chars long with "QQQZZ".
        /// </summary>
        public string Delimiter
        {
            get
            {
                string delim = null;
                for (int j = 0; j < DELIMITER_LEN; j++)
                {
                    delim = delim + ((char)_byteData[j]);
                }

                return delim;
            }
            set
            {
                int posInRecord = 0;

                if (value.Length != DELIMITER_LEN)
                    value = "QQQZZ";

                foreach (char curChar in value.ToCharArray())
                {
                    _byteData[posInRecord] = (byte)curChar;
                    posInRecord++;
                }
            }
        }

        /// <summary>
        /// Signed 16-bit value read and written at TYPE_POS in BitConverter order.
        /// </summary>
        public RecTypes RecType
        {
            get
            {
                return (RecTypes)BitConverter.ToInt16(_byteData, TYPE_POS);
            }
            set
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)value), 0, _byteData, TYPE_POS, TYPE_LEN);
            }
        }

        /// <summary>
        /// Width depends on RecType: Event headers hold a 4-byte size, all others a signed 2-byte
        /// size, so a stored FF FF reads as -1. Set RecType before RecDataSize, since the setter
        /// picks the width from the type already in the buffer.
        /// </summary>
        public int RecDataSize
        {
            get
            {
                if(RecType != RecTypes.Event)
                    return BitConverter.ToInt16(_byteData, SIZE_POS);
                return BitConverter.ToInt32(_byteData, SIZE_POS);
            }
            set
            {
                if (RecType != RecTypes.Event)
                    Buffer.BlockCopy(BitConverter.GetBytes(value), 0, _byteData, SIZE_POS, SIZE_LEN);
                else
                    Buffer.BlockCopy(BitConverter.GetBytes(value), 0, _byteData, SIZE_POS, SIZE_LEN + 2);

            }
        }

        /// <summary>
        /// The getter returns a 13-byte copy; the setter copies the first 13 bytes of value, which
        /// must hold at least that many.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                byte[] byteClone = new byte[REC_LEN];
                Buffer.BlockCopy(_byteData, 0, byteClone, 0, REC_LEN);

                return byteClone;
            }
            set
            {
                Buffer.BlockCopy(value, 0, _byteData, 0, REC_LEN);
            }
        }

        #endregion

        #region Private functions

        #endregion
    }
}
