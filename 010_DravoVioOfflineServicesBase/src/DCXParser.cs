/*
 * Reads a DCX data file through a shared binary-file service and turns it into a list of header,
 * set-point and daily records, plus report header and footer data. Callers get one shared
 * DCXParser from GetInstance. DoBasicParse opens the file, reads the standard and enhanced
 * headers, and settles the system type and software releases. It then hands the first record
 * header to DoFullParse, which walks the remaining records until end of file. Releases found in
 * daily-record events can fill in what the headers lacked, and StoreRptHdrFtrInfo builds the
 * report info from the final state. The last response and file name sit in static fields, so a
 * repeat call with the same path returns the cached result until ResetInstance clears it.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using DravoVio.OfflineServicesBase;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.Utilities;
using DravoVio.DataPlugin;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;


//Purpose: To handle all major retrieving, parsing, and querying events regarding a DataLINE (DCX) file

namespace DravoVio.OfflineServicesBase  
{
    /// <summary>
    /// This class is a singleton; it handles all functionality relating to the retrieval and interpretation of DCX data
    /// Singletons are accessed statically - this allows us to access them from anywhere in the application.
    /// DO NOT CHANGE THIS TO A CLASS ACCESSED VIA DEPENDENCY INJECTION!
    /// </summary>


    public class DCXParser 
    {
        #region Public Members

        /// <summary>
        /// Error codes owned by the parser itself; DoFullParse raises DCX_DCREL_UNKNOWN, and
        /// returns it as its status, when no DC release was resolved from the headers or from any
        /// daily record.
        /// </summary>
        public enum enuDCXFileErrorCode
        {
            DCX_DCREL_UNKNOWN = -899,
        }

        /// <summary>
        /// Marker for a release that is not yet known. InitMembers puts it in all four revision
        /// fields, and DoFullParse compares _contRev and _DCRev with it to decide whether a release
        /// found in a daily-record event should be committed.
        /// </summary>
        private const int  UNSUPPORTED_RELEASE = -9999;
        private const int REC_HDR_LENGTH = 13;


        public SystemType SystemType { get; set; }
        public DateTime FirstRecDate { get; set; }
        public DateTime LastRecDate { get; set; }
        public DateTime LastTripDate { get; set; }
        public int[] Sensors { get; set; }
        public SystemType RecSysType { get; set; }
        public int RecDCRel { get; set; }
        public int RecContRel { get; set; }
        /// <summary>
        /// Reads the static _headerFooter, so every instance sees the info from the last
        /// StoreRptHdrFtrInfo call; ResetInstance does not clear it.
        /// </summary>
        public ReportHeaderFooterInfo HeaderFooter
        {
            get
            {
                return _headerFooter;
            }
        }
        #endregion

        #region Private members 
        /// <summary>
        /// Name of last file that was parsed.
        /// </summary>
        private static string _previouslyParsedFileName;

        //Reference to the Parse Response that was built from the last parse.
        private static DoBasicParseResponse _doBasicParseResponse;
        

        /// <summary>
        /// The file from which the data will be read.
        /// </summary>
        private IBinaryFile _DCXFile;
        
        /// <summary>
        /// The system type of the unit
        /// </summary>
        private SystemType _SysType;

        /// <summary>
        /// The current data control path.
        /// </summary>
        private string _DCXFilePath;

        /// <summary>
        /// Controller Software Version
        /// </summary>
        private int _contRev;

        /// <summary>
        /// DC Software Version
        /// </summary>
        private int _DCRev;

        /// <summary>
        /// _contRevRaw and _DCRevRaw keep the revision numbers as read from the header or the
        /// events, while _contRev and _DCRev may hold the release number mapped by
        /// CheckRelSupported; for a SeparateDC header the controller pair can differ.
        /// </summary>
        private int _contRevRaw;

        private int _DCRevRaw;

        /// <summary>
        /// Start date for the header record.
        /// </summary>
        private DateTime _startDate;

        /// <summary>
        /// Last date for the DCX data track
        /// </summary>
        private DateTime _DCXEndDate;

        /// <summary>
        /// Last Trip Start date
        /// </summary>
        private DateTime _LastTripDate;

        /// <summary>
        /// Minimum Record Date
        /// </summary>
        private DateTime _firstDailyRecDate;

        /// <summary>
        /// Maximum Record Date
        /// </summary>
        private DateTime _lastDailyRecDate;

        /// <summary>
        /// Static, so it is shared by all instances and outlives the singleton being reset.
        /// </summary>
        private static ReportHeaderFooterInfo _headerFooter;

        /// <summary>
        /// Counts the daily records stored by the current parse. DoFullParse resets it to zero,
        /// GetNextRecordNumber numbers the records from it, and the exit log and report info read
        /// it afterwards.
        /// </summary>
        private static int _recordNumber;
        #endregion
        #region Public Methods
        /// <summary>
        /// Created lazily by GetInstance and dropped by ResetInstance; the static caches below
        /// belong with it.
        /// </summary>
        private static DCXParser _DCXParser = null;

        /// <summary>
        /// Return the record number and increment
        /// </summary>
        private static int GetNextRecordNumber()
        {
            // Increments before returning, so after a reset to 0 the first stored record gets
            // number 1 and the count equals the last number handed out.
            _recordNumber++;
            return _recordNumber;
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        public DCXParser()
        {
            // Fetches the global IBinaryFile implementation registered with the Xamarin.Forms
            // DependencyService; every open, read, position query and close in this class goes
            // through this one object.
            _DCXFile = Xamarin.Forms.DependencyService.Get<IBinaryFile>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);

            // Puts the revision fields at UNSUPPORTED_RELEASE and the daily date range at its
            // sentinels before any parse runs.
            InitMembers();
            DCXUtils.Initialize();    
        }

        /// <summary>
        /// Singleton Constructor
        /// </summary>
        /// <returns>A <see cref="DCXParser"/></returns>
        public static DCXParser GetInstance()
        {
            // The first call builds the instance; later calls return the same one until
            // ResetInstance sets it back to null.
            if(_DCXParser == null) { _DCXParser = new DCXParser(); }
            return _DCXParser;
        }

        /// <summary>
        /// Reset the instance.
        /// </summary>
        public static void ResetInstance()
        {
            if (_DCXParser != null)
            {
                // Closes any file the old instance still holds before the reference is dropped.
                _DCXParser.CloseDCXFile();
            }

            _DCXParser = null;
            // With both caches cleared, the next DoBasicParse parses again even for the path it
            // parsed last.
            _previouslyParsedFileName = null;
            _doBasicParseResponse = null;
        }

        #region DCX Responsibilities
        //-------------------------------------------------------------------------------
        // [FUNCTION] DoBasicParse (PUBLIC)
        //  To read DCX file counter information and create records

        // [PARAM] DCXFilePath  (STRING, IN)
        // [RETURN] A BASIC PARSE RESPONSE (DOBASICPARSERESPONSE)
        //-------------------------------------------------------------------------------
        /// <summary>
        /// Do basic parse on the file.
        /// </summary>
        /// <param name="DCXFilePath"></param>
        /// <returns>A <see cref="DoBasicParseResponse"/></returns>
        public async Task<DoBasicParseResponse> DoBasicParse(string DCXFilePath)
        {
            Int32 index;

            List<HeaderRecord> dcxRecords = null;

            InterrMgrErrCodes status = InterrMgrErrCodes.FALSE;
            DateTime startTime;
            DateTime endTime;


            //If we have a previously parsed file and the current file has the same name, we do not need to parse the file once again, we can pass back the record.
            if (_previouslyParsedFileName == DCXFilePath)
            {
                // The same response object is returned on each repeat call, so a caller that
                // changes its RecordList also changes what later cached calls return.
                return _doBasicParseResponse;
            }
            // Cleared before any work, so the cached name and response cannot be matched while
            // this parse runs; both are set again together only after it succeeds.
            _previouslyParsedFileName = null;

            dcxRecords = new List<HeaderRecord>();

            RecordHdr recordHeader1 = new RecordHdr();

            StdHdrRecord stdHeader1 = new StdHdrRecord();
            EnhHdrRecord enhHeader1 = new EnhHdrRecord();
            int DCRelease = 0;
            int contRelease = 0;

            DCXUtils oRawUtils = new DCXUtils();

            try
            {
                // Needed on every call because the singleton is reused: the revision sentinels and
                // the date range must start fresh for each file.
                InitMembers();
                startTime = DateTime.Now;
                MessageLogger.LogMessage("ZZZZ >>Enter DoBasicParse");

                //Open the DCX file. 
                bool isToFindSysType = false;

                // OpenDCXFile throws a DCXParsingException itself when the open fails, and the
                // catch blocks below log it, reset the members and rethrow it.
                status = await OpenDCXFile(DCXFilePath);

                if (status != InterrMgrErrCodes.FALSE)
                {
                    throw new DCXParsingException((int)InterrMgrErrCodes.DCX_UNABLETOREAD_HDR,
                                                    InterrMgrErrCodes.DCX_UNABLETOREAD_HDR.ToString()
                                                    , LoggingType.Both);
                }
                HdrRecordFlags lbyFlag;

                // Starts with no bits set; the branches below test which of the enh_hdr_read and
                // std_hdr_read bits came back from the header read.
                lbyFlag = HdrRecordFlags.NO_hdr; // = false
                // recordHeader1 comes back from this call, and DoFullParse dispatches on it before
                // it reads any header itself, so it must already hold the header of the first
                // record after the file headers.
                status = oRawUtils.ReadStdAndEnhHdrs(ref _DCXFile,
                                        ref stdHeader1,
                                        ref enhHeader1, ref recordHeader1, ref lbyFlag);

                if (status != InterrMgrErrCodes.FALSE)
                {
                    throw new DCXParsingException((int)status,
                                    InterrMgrErrCodes.DCX_UNABLETOREAD_HDR.ToString()
                                    , LoggingType.Both);
                }
                if ((lbyFlag & HdrRecordFlags.enh_hdr_read) == HdrRecordFlags.enh_hdr_read)
                {
                    _startDate = enhHeader1.FirstRecDate;
                    _DCXEndDate = enhHeader1.LastRecDate;

                    // we must assign the versions here, for self test CAN download case, the CAN recheck daily record does not contain self test system ver event.(dcxfile size:13~14)
                    _contRev = enhHeader1.ControllerSWRev;
                    _DCRev = enhHeader1.DCSWRev;

                    // When both headers were read and the enhanced header's system type byte is 0,
                    // the standard header's dates and trip date replace the enhanced ones.
                    // isToFindSysType is still false here, so only the other two tests decide.
                    if ((lbyFlag & HdrRecordFlags.std_hdr_read) == HdrRecordFlags.std_hdr_read
                            && !isToFindSysType && enhHeader1.DCXSystemType == 0)
                    {
                        _startDate = stdHeader1.FirstRecDate;
                        _DCXEndDate = stdHeader1.LastRecDate;
                        _LastTripDate = stdHeader1.TripStartDate;
                    }

                    // index starts as the raw system type byte. GetDCXSystemType maps it for
                    // DCXUtils, and CheckRelSupported below can replace it with the system type
                    // tied to the DC release.
                    index = enhHeader1.DCXSystemType;
                    DCXUtils.DCXSysType = oRawUtils.GetDCXSystemType(index);  //System Type

                    // DC release 
                    status = CheckRelSupported(enhHeader1.DCSWRev, ref index, ref DCRelease, MLComponents.DC_RELEASE);

                    // The type from the release lookup overrides the header byte only when the
                    // lookup produced a defined type.
                    if (index != (int)SystemType.NotDefined)
                    {
                        DCXUtils.DCXSysType = (SystemType)index;
                    }

                    // A failed lookup leaves isToFindSysType set, which skips the commit block
                    // below, so the revisions keep the header values assigned above.
                    if (status != InterrMgrErrCodes.FALSE)
                    {
                        isToFindSysType = true;
                    }

                    if (DCXUtils.DCXSysType == SystemType.SeparateDC)
                    {
                        // Controller Release 
                        status = CheckRelSupported(enhHeader1.ControllerSWRev, ref index, ref contRelease, MLComponents.CONTROLLER_RELEASE);

                        if (status != InterrMgrErrCodes.FALSE)
                        {
                            isToFindSysType = true;
                        }

                    }

                    // Runs only when every lookup above succeeded; it stores the system type and
                    // both revisions in one step.
                    if (!isToFindSysType)
                    {
                        _SysType = DCXUtils.DCXSysType;

                        // A SeparateDC unit gets the mapped controller release. Any other type
                        // takes its controller revision from the DC software revision, so both
                        // revisions come from one number.
                        if (_SysType == SystemType.SeparateDC)
                        {
                            _contRev = contRelease;
                        }
                        else
                        {
                            _contRev = enhHeader1.DCSWRev;
                        }

                        _DCRev = enhHeader1.DCSWRev;

                        _DCRevRaw = enhHeader1.DCSWRev;
                        _contRevRaw = enhHeader1.ControllerSWRev;
                    }

                }
                else if ((lbyFlag & HdrRecordFlags.std_hdr_read) == HdrRecordFlags.std_hdr_read)
                {
                    // With only a standard header, the revisions stay at UNSUPPORTED_RELEASE, so
                    // DoFullParse can commit the first supported releases it finds in daily-record
                    // events.
                    isToFindSysType = true;
                    _startDate = stdHeader1.FirstRecDate;
                    _DCXEndDate = stdHeader1.LastRecDate;
                }
                else
                {
                    // Neither header was read, so there is nothing to date or type the file with.
                    throw new DCXParsingException((int)InterrMgrErrCodes.DCX_UNABLE_TO_LOAD,
                                            "", LoggingType.Both);
                }

                // StoreRptHdrFtrInfo later reports this SysType as the platform name.
                enhHeader1.SysType = DCXUtils.DCXSysType;
                if (enhHeader1.SysType == SystemType.AmuletSN)
                {
                    // For example, 9650 passes the first test, 7000 passes the second (no "96"
                    // prefix and at least 6301), and 9600 fails both because it starts with "96"
                    // but is below 9619.
                    if ((_contRev >= 9619) || (!(_contRev.ToString()).StartsWith("96") && _contRev >= 6301))
                    {
                        // Both the text decode below and ProcessControllerSerialNo read from this
                        // FieldData array.
                        byte[] hardwareVersionBytes = enhHeader1.FieldData;
                        String controllerSNIntopanelVer = Convert.ToString(enhHeader1.BytesToObject
                            (0, ref hardwareVersionBytes, -10,
                        -10));
                        // When the decoded text equals this literal, it is used as both serials
                        // unchanged; otherwise the serial is rebuilt from the raw bytes.
                        if (controllerSNIntopanelVer == "9999-000")
                        {
                            enhHeader1.ControllerSerial = controllerSNIntopanelVer;
                            enhHeader1.DCSerial = controllerSNIntopanelVer;
                        }
                        else
                        {
                            ProcessControllerSerialNo(enhHeader1);
                        }
                    }

                }

                // The enhanced header is always added first, even when only the standard header
                // was read and this object holds little beyond SysType.
                dcxRecords.Add(enhHeader1);

                // A DateTime left at its default has year 1, so the standard header is added only
                // when a real record date was read into it.
                if (stdHeader1.RecordDate.Year > 1)
                {
                    dcxRecords.Add(stdHeader1);
                }

                // These two lines override the header step: _SysType takes the detected type, and
                // the search flag now depends only on whether that type is still NotDefined.
                _SysType = DCXUtils.DCXSysType;

                isToFindSysType = (DCXUtils.DCXSysType == SystemType.NotDefined);

                // Do Full Parse
                status = DoFullParse(ref recordHeader1, ref dcxRecords, ref isToFindSysType,
                                    (int)_SysType, _DCRev, _contRev);

                // DoFullParse reports problems as status codes instead of throwing. Reaching end
                // of file is the normal finish and becomes FALSE; any other code is rethrown here
                // as a DCXParsingException.
                if (status != InterrMgrErrCodes.END_OF_FILE_ERROR && status != InterrMgrErrCodes.FALSE)
                {
                    throw new DCXParsingException(
                                (int)status,
                                "", LoggingType.Both);
                }
                else if (status == InterrMgrErrCodes.END_OF_FILE_ERROR)
                {
                    status = InterrMgrErrCodes.FALSE;
                }


                // store the file path in the class member 
                _DCXFilePath = DCXFilePath;

                // Must run after _DCXFilePath is stored, because the report info copies the path
                // from that field, and after DoFullParse, because it copies the record count and
                // the first and last daily dates.
                StoreRptHdrFtrInfo((int)lbyFlag, enhHeader1, stdHeader1);
            }
            catch (DCXParsingException dex)
            {
                // Generic text, replaced by the load-failure resource text only when status holds
                // DCX_UNABLE_TO_LOAD.
                string strMessage = "Error parsing DCX File";

                if (status == InterrMgrErrCodes.DCX_UNABLE_TO_LOAD)
                {
                    strMessage = MessageResource.DCX_UanbleToLoad;
                }

                // The message is replaced before logging, so the log and the rethrown exception
                // carry the same text.
                dex.Message = strMessage;
                MessageLogger.HandleException(dex, LoggingType.Both);
                // Clears the release and date state after any failure. No file name is stored, so
                // a later call with the same path parses again.
                InitMembers();
                throw;
            }
            catch (DCXConversionException dcx)
            {
                // Each of these catches logs, resets the members and uses a bare throw, which
                // keeps the original exception and stack trace for the caller.
                MessageLogger.HandleException(dcx, LoggingType.Both);
                InitMembers();
                throw;
            }
            catch (OffLineDataProcessingException ofx)
            {
                MessageLogger.HandleException(ofx, LoggingType.Both);
                InitMembers();
                throw;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.Both);
                InitMembers();
                throw;
            }
            finally
            {
                // Whatever the outcome, the file is not left open after the parse.
                _DCXFile.Close();

                endTime = DateTime.Now;
                // If the parse failed before DoFullParse ran, this still shows the count from the
                // previous parse, since _recordNumber is reset only there.
                MessageLogger.LogMessage(string.Format("ZZZZ <<Exit DoBasicParse, RecCount: {0} ", _recordNumber));

            }

            // Prepare the basic parse response
            _doBasicParseResponse = new DoBasicParseResponse
            {
                StatusCode = status,
                RecordList = dcxRecords
            };
            // Set only here, after a successful parse, together with the response it matches, so
            // the cache check at the top always pairs a name with its own result.
            _previouslyParsedFileName = DCXFilePath;



            return _doBasicParseResponse;
        }

        //*******************************************************************
        // FUNCTION  :  ProcessControllerSerialNo
        //  Converts Controller Serial no into wired form.
        // PARAMS    :   PARAMETER DETAILS AS BELOW::
        //          
        //          enhHeader  ==>> Enhanced Header Object
        //
        // RETURN    :   void
        //
        //*******************************************************************
        private void ProcessControllerSerialNo(EnhHdrRecord enhHdrRecord)
        {
            // Any exception, for example one raised by a FieldData shorter than 13 bytes, is
            // caught below and leaves both serial fields as they were.
            try
            {
                // Bytes 5 to 12 of FieldData go into an 8-byte working copy; every index below
                // refers to that copy, so copy byte k is FieldData byte 5 + k.
                byte[] hardwareVersionBytes = enhHdrRecord.FieldData;
                byte[] hardwareVersionBytes1 = new byte[8];

                Array.Copy(hardwareVersionBytes, 5, hardwareVersionBytes1, 0, 8);

                string serialNo = string.Empty;
                byte[] copyCtrlrSsdate = new byte[4];
                // Copy bytes 5 to 7 fill the first three bytes of a 4-byte buffer and the fourth
                // stays zero, so ToInt32 in the platform byte order yields a value from 0 to
                // 16777215.
                Array.Copy(hardwareVersionBytes1, 5, copyCtrlrSsdate, 0, 3);

                long decimalByte5To7 = BitConverter.ToInt32(copyCtrlrSsdate, 0);
                string result1 = string.Empty; string result2; string result3;
                // Pads the number to six digits: 1234 becomes "001234"; values of six or more
                // digits, up to the eight of 16777215, are used as they are.
                if (decimalByte5To7.ToString().Length < 6)
                {
                    int zeroPad = 6 - decimalByte5To7.ToString().Length;
                    result1 = result1.PadLeft(zeroPad, '0') + decimalByte5To7.ToString();
                }
                else
                {
                    result1 = decimalByte5To7.ToString();
                }

                result2 = string.Empty;

                // Pads a single-digit byte value to two digits, so 7 becomes "07"; values from 10
                // to 255 stay unchanged.
                if (hardwareVersionBytes1[1].ToString().Length < 2)
                {
                    int zeroPad = 2 - hardwareVersionBytes1[1].ToString().Length;

                    result2 = result2.PadLeft(zeroPad, '0') + hardwareVersionBytes1[1].ToString();
                }
                else
                {
                    result2 = hardwareVersionBytes1[1].ToString();
                }

                result3 = string.Empty;

                if (hardwareVersionBytes1[2].ToString().Length < 2)
                {
                    int zeroPad = 2 - hardwareVersionBytes1[2].ToString().Length;
                    result3 = result3.PadLeft(zeroPad, '0') + hardwareVersionBytes1[2].ToString();
                }
                else
                {
                    result3 = hardwareVersionBytes1[2].ToString();
                }

                // Layout is byte 1, byte 2, byte 3 as a character, then the six-digit number. For
                // example, bytes 7 and 12, byte 3 = 65 and number bytes 0x39, 0x30, 0x00 on a
                // little-endian platform give "07" + "12" + "A" + "012345" = "0712A012345".
                serialNo = result2 + result3 + Convert.ToChar(hardwareVersionBytes1[3]).ToString() + result1;
                enhHdrRecord.ControllerSerial = serialNo;
                enhHdrRecord.DCSerial = serialNo;

            }
            catch (Exception)
            {
            }
        }
        //-------------------------------------------------------------------------------
        // [FUNCTION] OPENDCXFILE (PUBLIC)
        //  Opens a DCX file based on the parameter passed

        // [PARAM] strDCXPath  (STRING, IN) - Path of the DCX file to be opened
        //-------------------------------------------------------------------------------
        /// <summary>
        /// Open the DCX file.
        /// </summary>
        /// <param name="strDCXPath"></param>
        /// <returns>A <see cref="InterrMgrErrCodes"/></returns>
        public async Task<InterrMgrErrCodes> OpenDCXFile(string strDCXPath = "")
        {

            int statusCode = 0;

            // Fetches the service again if the field is null, so the method works even when no
            // constructor-time instance is present.
            if (_DCXFile == null)
                _DCXFile = Xamarin.Forms.DependencyService.Get<IBinaryFile>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);



            // An empty path reopens the path stored by the last successful DoBasicParse;
            // InitMembers resets that stored path to "" at the start of each parse.
            if (strDCXPath == "")
            {
                statusCode = _DCXFile.Open(_DCXFilePath, true);
            }
            else
            {
                statusCode = _DCXFile.Open(strDCXPath, true);
            }

            int retVal = statusCode;

            if (statusCode != 0)
            {
                throw new DCXParsingException(
                                            (int)InterrMgrErrCodes.DCX_OPENDCX_FAILED,
                                            "Unable to open the DCX file", LoggingType.Both);
            }
            // Reached only when Open returned 0, so the result is the enum member whose value is
            // 0.
            return (InterrMgrErrCodes)retVal;
        }


        /// <summary>
        /// Close the DCX file.
        /// </summary>
        public void CloseDCXFile()
        {
            // Also called by DoBasicParse's finally block and by ResetInstance.
            _DCXFile.Close();
        }

        #endregion
        #region Private Methods
        //-------------------------------------------------------------------------------
        // [FUNCTION] DoFullParse (PRIVATE)
        //  To do a full parse of DCX Track to record parsed Daily, Config and Master records

        // [PARAM] recHdrRecord  (RECORDHDR, INOUT)
        // [PARAM] dcxRecords    (List<HeaderRecord>, INOUT)
        // [PARAM] findSysType   (BOOL, INOUT)
        // [RETURN] Error/Warning Codes -(InterrMgrErrCodes.)
        //-------------------------------------------------------------------------------
        private InterrMgrErrCodes DoFullParse(ref RecordHdr recHdr, ref List<HeaderRecord> dcxRecords, ref bool findSysType, int sysType = 255, int DCRelNo = UNSUPPORTED_RELEASE, int contRelNo = UNSUPPORTED_RELEASE)
        {

            InterrMgrErrCodes status = InterrMgrErrCodes.FALSE;

            int prevLocation = 0;

            DateTime endDateTime = DateTime.Now;

            // The latest config record stays in oConfigRec and is passed to every later daily
            // record read, so daily records use the config that came before them; until one is
            // read, an empty ConfigRecordDCX is used.
            ConfigRecordDCX oConfigRec = new ConfigRecordDCX();
            SetPointRecordDCX oSetRecord;
            DailyRecordDCX oDailyRec = new DailyRecordDCX();
            // Last daily record stored, compared against by the AmuletSN daylight-saving step.
            DailyRecordDCX oPrevDailyRec = null;
            List<EventInstance> eventList;
            EventInstance eventInstance;
            // Holds an hour-0 event moved out of the last stored AmuletSN record, to be put at the
            // front of the next overflow record read.
            EventInstance previousInvalidEvent = null;
            int tmpRelData;
            int relSysType;
            SystemType tmpSysType;

            bool goodParse = true;

            // These two flags mark a supported release that is waiting to be committed to the
            // member fields once the record it came from is known to be good.
            bool findContStartInConfigRec = false;

            bool findDCStartInDC = false;
            bool hasConfingRec = false;


            int tempContRev = 0;
            int tempDCRev = 0;
            int tempContRevRaw = 0;
            int tempDCRevRaw = 0;

            // Numbering restarts for each file, because the counter is static and shared across
            // parses.
            _recordNumber = 0;
            try
            {
                // Each pass handles the record whose header is already in recHdr, then reads the
                // next header at the bottom. End of file from any read breaks out, and any other
                // read error throws, which the catches below turn into the returned status.
                while (status != InterrMgrErrCodes.END_OF_FILE_ERROR)
                {

                    // Config records are read as Amulet while the system type is still undefined.
                    if (_SysType == SystemType.NotDefined)
                        tmpSysType = SystemType.Amulet;
                    else
                        tmpSysType = _SysType;

                    // Marks that this pass read a daily or overflow record, which the store step
                    // at the end needs; config and set-point records leave it false.
                    hasConfingRec = false;
                    // A failed release lookup drops only the daily record it was found in.
                    goodParse = true;

                    if (recHdr.RecType == RecTypes.configdata)
                    {
                        prevLocation = _DCXFile.GetCurrLocation(prevLocation);
                        oConfigRec = new ConfigRecordDCX();
                        status = (InterrMgrErrCodes)oConfigRec.ReadFromFile(_DCXFile, ref recHdr, tmpSysType);
                        if (status == InterrMgrErrCodes.END_OF_FILE_ERROR)
                        {
                            break;
                        }
                        if (status != InterrMgrErrCodes.FALSE)
                        {
                            throw new DCXParsingException(
                                (int)status
                                , "", LoggingType.Both);
                        }
                    }

                    if (recHdr.RecType == RecTypes.setpoint)
                    {
                        prevLocation = _DCXFile.GetCurrLocation(prevLocation);
                        oSetRecord = new SetPointRecordDCX();
                        // Set-point records are added to the list directly, with no goodParse
                        // check and no record number.
                        oSetRecord.ReadFromFile(ref _DCXFile, ref recHdr);

                        dcxRecords.Add(oSetRecord);
                    }

                    if (recHdr.RecType == RecTypes.dailydata)
                    {
                        hasConfingRec = true;

                        prevLocation = _DCXFile.GetCurrLocation(prevLocation);
                        oDailyRec = new DailyRecordDCX();
                        // The final false argument tells the read this is a plain daily record;
                        // the overflow branch below passes true.
                        status = oDailyRec.ReadFromFile(ref _DCXFile, ref recHdr, ref oConfigRec, false);

                        if (status == InterrMgrErrCodes.END_OF_FILE_ERROR)
                        {
                            break;
                        }
                        if (status != InterrMgrErrCodes.FALSE)
                        {
                            throw new DCXParsingException(
                                (int)status, "", LoggingType.Both);
                        }

                        // The fields start at InitMembers' sentinels, a late first date and an
                        // early last date, so the first record replaces both. For example, a
                        // record on day 5 followed by one on day 2 ends with first = day 2 and
                        // last = day 5.
                        if (oDailyRec.RecordDate < _firstDailyRecDate)
                        {
                            _firstDailyRecDate = oDailyRec.RecordDate;
                        }
                        if (oDailyRec.RecordDate > _lastDailyRecDate)
                        {
                            _lastDailyRecDate = oDailyRec.RecordDate;
                        }


                        eventList = oDailyRec.EventList;
                        // Find returns the first event with this ID, or null when the record has
                        // none.
                        eventInstance = eventList.Find(item => item.ID == (int)SensorEvents.CONTROLLER_REL);
                        if (eventInstance != null)
                        {
                            if (eventInstance.DataLen > 0)
                            {
                                byte[] ContRelNum = new byte[eventInstance.DataLen];
                                ContRelNum = eventInstance.Data;
                                // Reads the first two data bytes in the platform byte order; data
                                // bytes 0x10, 0x27 give 10000 on a little-endian platform. Data
                                // shorter than two bytes throws, and the general catch below turns
                                // that into UNKNOWN_ERROR.
                                tempContRev = BitConverter.ToInt16(ContRelNum, 0);

                                relSysType = (int)SystemType.NotDefined;
                                tmpRelData = UNSUPPORTED_RELEASE;
                                // A supported release updates contRelNo and sysType for this
                                // record and for every later record until another release event
                                // changes them.
                                status = CheckRelSupported(tempContRev, ref relSysType, ref tmpRelData, MLComponents.CONTROLLER_RELEASE);
                                if (status == InterrMgrErrCodes.FALSE)
                                {
                                    // DoBasicParse copies the header revisions into _contRev and
                                    // _DCRev whenever an enhanced header was read, so the sentinel
                                    // survives into this loop when only a standard header was
                                    // read; only then does a found release set up a commit.
                                    if (_contRev == UNSUPPORTED_RELEASE)
                                    {
                                        findContStartInConfigRec = true;
                                        findSysType = false;
                                        tempContRevRaw = tempContRev;
                                    }
                                    contRelNo = tmpRelData;
                                    sysType = relSysType;
                                    goodParse = true;
                                }
                                else {
                                    goodParse = false;
                                }

                            }
                            else {
                                goodParse = false;
                            }

                        }

                        // The DC release is looked up only while the type is SeparateDC or still
                        // undefined; for Amulet types the store step below makes the DC release
                        // follow the controller release.
                        if (sysType == (int)SystemType.SeparateDC || sysType == (int)SystemType.NotDefined)
                        {
                            eventInstance = eventList.Find(item => item.ID == (int)SensorEvents.CTRL_SBC_SW_REL);
                            if (eventInstance != null)
                            {
                                if (eventInstance.DataLen > 0)
                                {
                                    byte[] SelfTestREL = new byte[eventInstance.DataLen];
                                    SelfTestREL = eventInstance.Data;
                                    tempDCRev = BitConverter.ToInt16(SelfTestREL, 0);

                                    relSysType = (int)SystemType.NotDefined;
                                    tmpRelData = UNSUPPORTED_RELEASE;
                                    status = CheckRelSupported(tempDCRev, ref relSysType, ref tmpRelData, MLComponents.DC_RELEASE);
                                    if (status == InterrMgrErrCodes.FALSE)
                                    {
                                        if (_DCRev == UNSUPPORTED_RELEASE)
                                        {
                                            findDCStartInDC = true;
                                            findSysType = false;
                                            tempDCRevRaw = tempDCRev;
                                        }
                                        goodParse = true;
                                        DCRelNo = tmpRelData;
                                        sysType = relSysType;
                                        goodParse = true;
                                    }
                                    else {
                                        goodParse = false;
                                    }
                                }
                                else {
                                    goodParse = false;
                                }

                            }
                        }
                    }
                    if (recHdr.RecType == RecTypes.dailydata_overflow)
                    {
                        hasConfingRec = true;
                        prevLocation = _DCXFile.GetCurrLocation(prevLocation);
                        oDailyRec = new DailyRecordDCX();
                        // True marks an overflow record for the read; from here on, the branch
                        // matches the daily-record branch except for the carried AmuletSN event.
                        status = oDailyRec.ReadFromFile(ref _DCXFile, ref recHdr, ref oConfigRec, true);


                        if (status == InterrMgrErrCodes.END_OF_FILE_ERROR)
                        {
                            break;
                        }
                        if (status != InterrMgrErrCodes.FALSE)
                        {
                            throw new DCXParsingException(
                                (int)status, "", LoggingType.Both);

                        }


                        if (oDailyRec.RecordDate < _firstDailyRecDate)
                        {
                            _firstDailyRecDate = oDailyRec.RecordDate;
                        }
                        if (oDailyRec.RecordDate > _lastDailyRecDate)
                        {
                            _lastDailyRecDate = oDailyRec.RecordDate;
                        }
                        //for processing Amulet SN issue
                        if (previousInvalidEvent != null)
                        {
                            // The event held back from the previous AmuletSN record goes to the
                            // front of this record, and the holder is cleared so it is used only
                            // once.
                            oDailyRec.SensorEventList.Insert(0, previousInvalidEvent);
                            previousInvalidEvent = null;
                        }
                        eventList = oDailyRec.EventList;
                        eventInstance = eventList.Find(item => item.ID == (int)SensorEvents.CONTROLLER_REL);
                        if (eventInstance != null)
                        {
                            if (eventInstance.DataLen > 0)
                            {
                                byte[] ContRelNum = new byte[eventInstance.DataLen];
                                ContRelNum = eventInstance.Data;
                                tempContRev = BitConverter.ToInt16(ContRelNum, 0);

                                relSysType = (int)SystemType.NotDefined;
                                tmpRelData = UNSUPPORTED_RELEASE;
                                status = CheckRelSupported(tempContRev, ref relSysType, ref tmpRelData, MLComponents.CONTROLLER_RELEASE);
                                if (status == InterrMgrErrCodes.FALSE)
                                {
                                    if (_contRev == UNSUPPORTED_RELEASE)
                                    {
                                        findContStartInConfigRec = true;
                                        findSysType = false;
                                        tempContRevRaw = tempContRev;
                                    }
                                    contRelNo = tmpRelData;
                                    sysType = relSysType;
                                    goodParse = true;
                                }
                                else
                                {
                                    goodParse = false;
                                }

                            }
                            else
                            {
                                goodParse = false;
                            }

                        }
                        if (sysType == (int)SystemType.SeparateDC || sysType == (int)SystemType.NotDefined)
                        {
                            eventInstance = eventList.Find(item => item.ID == (int)SensorEvents.CTRL_SBC_SW_REL);
                            if (eventInstance != null)
                            {
                                if (eventInstance.DataLen > 0)
                                {
                                    byte[] SelfTestREL = new byte[eventInstance.DataLen];
                                    SelfTestREL = eventInstance.Data;
                                    tempDCRev = BitConverter.ToInt16(SelfTestREL, 0);

                                    relSysType = (int)SystemType.NotDefined;
                                    tmpRelData = UNSUPPORTED_RELEASE;
                                    status = CheckRelSupported(tempDCRev, ref relSysType, ref tmpRelData, MLComponents.DC_RELEASE);
                                    if (status == InterrMgrErrCodes.FALSE)
                                    {
                                        if (_DCRev == UNSUPPORTED_RELEASE)
                                        {
                                            findDCStartInDC = true;
                                            findSysType = false;
                                            tempDCRevRaw = tempDCRev;
                                        }
                                        goodParse = true;
                                        DCRelNo = tmpRelData;
                                        sysType = relSysType;
                                    }
                                    else
                                    {
                                        goodParse = false;
                                    }
                                }
                                else
                                {
                                    goodParse = false;
                                }
                            }
                        }

                    }

                    // Commits the pending controller release only when this pass's record parsed
                    // well; clearing the flag keeps it from committing again on later passes.
                    if (findContStartInConfigRec && !findSysType && goodParse)
                    {
                        _SysType = (SystemType)sysType;
                        _contRev = contRelNo;
                        _contRevRaw = tempContRevRaw;

                        // Amulet and Amulet4 units get their DC revision from the controller
                        // revision; other types take the DC release found in the events.
                        if (_SysType == SystemType.Amulet || _SysType == SystemType.Amulet4)
                        {
                            _DCRev = _contRev;
                            _DCRevRaw = _contRevRaw;
                        }
                        else {
                            _DCRev = DCRelNo;
                            _DCRevRaw = tempDCRevRaw;
                        }

                        findContStartInConfigRec = false;
                    }

                    // Commits the pending DC release under the same rule; it runs after the
                    // controller commit, so for a SeparateDC unit its system type and DC revision
                    // win.
                    if (findDCStartInDC && !findSysType && goodParse)
                    {
                        _SysType = (SystemType)sysType;
                        _DCRev = DCRelNo;
                        findDCStartInDC = false;
                        _DCRevRaw = tempDCRevRaw;
                    }


                    // Store the DailyRecord only it has a good records
                    if (goodParse && hasConfingRec)
                    {

                        if (_SysType == SystemType.AmuletSN && oDailyRec.SensorEventList.Count > 0)
                        {// fix Daylight Saving the time >87000
                            // A record holding a single hour-0 event with the same date as the
                            // previous stored record is treated as the next day's. If the previous
                            // record was day D, this one becomes day D + 1 and may extend the last
                            // daily date.
                            if (oDailyRec.SensorEventList.Count == 1 && oPrevDailyRec != null &&
                                oPrevDailyRec.RecordDate == oDailyRec.RecordDate &&
                                oDailyRec.SensorEventList[0].Hour == 0)
                            {
                                // The lone hour-0 event belongs to the next day, so the record
                                // is moved to that date.
                                oDailyRec.RecordDate = oDailyRec.RecordDate.AddDays(1);
                                if (oDailyRec.RecordDate > _lastDailyRecDate)
                                {
                                    _lastDailyRecDate = oDailyRec.RecordDate;
                                }
                            }


                            // Looks for an hour-0 event in the last position of a record with two
                            // or more events; such an event is moved out and carried to the next
                            // overflow record.
                            int count1 = 0;
                            bool removeSuccess = false;
                            foreach (EventInstance ev in oDailyRec.SensorEventList)
                            {
                                count1++;
                                if (count1 == oDailyRec.SensorEventList.Count &&
                                    oDailyRec.SensorEventList.Count > 1
                                    && ev.Hour == 0
                                    )
                                {
                                    previousInvalidEvent = new EventInstance()
                                    {
                                        Data = ev.Data,
                                        DataLen = ev.DataLen,
                                        EventOrder = ev.EventOrder,
                                        ID = ev.ID,
                                        IsParsed = ev.IsParsed,
                                        IsReverse = ev.IsReverse,
                                        IsValid = ev.IsValid,
                                        Hour = ev.Hour,
                                        Minute = ev.Minute,
                                        TimeStamp = ev.TimeStamp,
                                        TimeStampOrder = ev.TimeStampOrder
                                    };
                                    // The break right after RemoveAt is required, because
                                    // continuing a foreach over a modified List throws
                                    // InvalidOperationException.
                                    oDailyRec.SensorEventList.RemoveAt(count1 - 1);
                                    removeSuccess = true;
                                    break;
                                }
                            }

                            // When this record had no trailing hour-0 event, any older carried
                            // event is dropped, so a carry survives at most until the next stored
                            // AmuletSN record.
                            if (!removeSuccess)
                            {
                                previousInvalidEvent = null;
                            }
                        }

                        // Only stored daily and overflow records get numbers, so the final counter
                        // equals the number of daily records in the list.
                        oDailyRec.RecordNumber = GetNextRecordNumber();

                        oPrevDailyRec = oDailyRec;
                        dcxRecords.Add(oDailyRec);

                        // Keeps the DC release equal to the controller release for Amulet types,
                        // because their DC release is never looked up separately.
                        if (sysType == (int)SystemType.Amulet || sysType == (int)SystemType.Amulet4)
                        {
                            DCRelNo = contRelNo;
                        }

                    }
                    // Reads the header of the next record, which the next pass dispatches on.
                    status = (InterrMgrErrCodes)recHdr.ReadFromFile(ref _DCXFile);

                    if (status == InterrMgrErrCodes.END_OF_FILE_ERROR)
                    {
                        break;
                    }
                    if (status != InterrMgrErrCodes.FALSE)
                    {
                        throw new DCXParsingException(
                                (int)InterrMgrErrCodes.DCX_UNABLETOREAD_HDR,
                                "", LoggingType.Both);

                    }
                }


                // Even after the whole file, no DC release was resolved; the exception is caught
                // below and its code becomes the returned status.
                if (_DCRev == UNSUPPORTED_RELEASE) //Could not find DC Rel
                {
                    throw new DCXParsingException(
                                (int)enuDCXFileErrorCode.DCX_DCREL_UNKNOWN,
                                "", LoggingType.Both);
                }


                if (_contRev == UNSUPPORTED_RELEASE) //Could not find Controller Rel
                {
                    if (status == InterrMgrErrCodes.FALSE) //No EOF Error
                    {
                        _contRev = contRelNo;
                        _contRevRaw = _contRev;
                    }
                    else
                    {
                        throw new DCXParsingException(
                            (int)status
                            , "", LoggingType.Both);
                    }
                }

            }

            catch (OffLineDataProcessingException xflex)
            {
                MessageLogger.HandleException(xflex, LoggingType.Both);
                status = (InterrMgrErrCodes)xflex.ErrorNumber;
            }
            catch (DCXConversionException xCEx)
            {
                MessageLogger.HandleException(xCEx, LoggingType.Both);
                status = (InterrMgrErrCodes)xCEx.ErrorNumber;
            }
            catch (DCXParsingException xFLEx)
            {
                MessageLogger.HandleException(xFLEx, LoggingType.Both);
                status = (InterrMgrErrCodes)xFLEx.ErrorNumber;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.Both);
                // Any other exception is logged and reported as UNKNOWN_ERROR, so DoFullParse
                // returns a status instead of throwing for the errors it catches.
                status = InterrMgrErrCodes.UNKNOWN_ERROR;
            }

            return status;
        }



        //-------------------------------------------------------------------------------
        // [FUNCTION] CheckRelSupported (PRIVATE)
        // Check wether the DC Release is already in the list of released versions 
        // if not, it assigns the release number to UNSUPPORTED_RELEASE

        // [PARAM] versionNo ( INT, IN) - DC Release No
        // [PARAM] ContSysType - sysType , Both (CON/DC) (INT, IN)
        // [PARAM] releaseNo - SWRev No 
        // [RETURN] SUCCESS/FALSE (INT)
        //-------------------------------------------------------------------------------
        private InterrMgrErrCodes CheckRelSupported(int versionNo, ref int sysTypeByteValue, 
            ref int releaseNo, MLComponents componentType)
        {
            // The int comes in by ref, so the caller can pass a system type in and receive the one
            // tied to the release back in the same variable.
            SystemType ContSysType = (SystemType)sysTypeByteValue;
            InterrMgrErrCodes Status = InterrMgrErrCodes.FALSE;

            try
            {
                // The release lookup fills the system type and the release number for this version
                // and returns its own status code.
                Status = (InterrMgrErrCodes)CommonData.GetVerToSysTypeAndRel((AttrSRC)componentType, versionNo, ref ContSysType,
                                                     ref releaseNo);


            }
            finally
            {
                // In finally, so the system type is written back to the caller even when the
                // lookup throws; that exception still reaches the caller.
                sysTypeByteValue = (int)ContSysType;
            }

            return Status;

        }

        /// <summary>
        /// Initialize the member fields.
        /// </summary>
        public void InitMembers()
        {
            try
            {
                _SysType = SystemType.NotDefined;
                _DCXFilePath = "";
                _contRev = UNSUPPORTED_RELEASE;
                _DCRev = UNSUPPORTED_RELEASE;
                _contRevRaw = UNSUPPORTED_RELEASE;
                _DCRevRaw = UNSUPPORTED_RELEASE;
                // Sentinels chosen so any real record date is earlier than the first and later
                // than the last, letting the first daily record set both bounds.
                _firstDailyRecDate = new DateTime(2079, 12, 31, 0, 0, 0);
                _lastDailyRecDate = new DateTime(1979, 01, 01, 0, 0, 0);
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.Both);
            }
        }


        /// <summary>
        /// Builds the report info from the parse results: the path, revisions, date range and
        /// record count from the member fields, and the serials, probe readings and comments from
        /// whichever header iWhich says was read. The finished object is published through the
        /// static _headerFooter.
        /// </summary>
        private void StoreRptHdrFtrInfo(int iWhich,
                                    EnhHdrRecord oEnhHdr,
                                    StdHdrRecord oStdHdr)
        {
            ReportHeaderFooterInfo pReportInfo = new ReportHeaderFooterInfo();
            string strVer = string.Empty;

            try
            {
                pReportInfo.FilePath = _DCXFilePath;
                pReportInfo.TempUnits = ApplicationOptions.TemperatureUnit;
                pReportInfo.DvwVersionInfo = string.Format("{0} v{1}", MessageResource.MessageBoxTitle, strVer);
                pReportInfo.ContSWVersion = _contRev;
                pReportInfo.DCSWVersion = _DCRev;
                pReportInfo.Platform = oEnhHdr.SysType.ToString();
                pReportInfo.DateOfFirstRecord = _firstDailyRecDate;
                pReportInfo.DateOfLastRecord = _lastDailyRecDate;
                pReportInfo.TotalNumberOfRecords = _recordNumber;

                // The enhanced header takes precedence; the standard header is used only when the
                // enhanced bit is not set.
                if ((iWhich & (int)HdrRecordFlags.enh_hdr_read) == (int)HdrRecordFlags.enh_hdr_read)
                {
                    pReportInfo.DCSerNum = oEnhHdr.DCSerial;
                    pReportInfo.ContainerID = oEnhHdr.ContainerID;
                    pReportInfo.ColdTreatInit = oEnhHdr.TripStartDate;
                    pReportInfo.InterrDate = oEnhHdr.PCDate;
                    pReportInfo.InterrogationComment = oEnhHdr.Comment;
                    pReportInfo.USDA1Reading = oEnhHdr.ProbeCalValue(ProbePosition.PROBE_USDA1);
                    pReportInfo.USDA2Reading = oEnhHdr.ProbeCalValue(ProbePosition.PROBE_USDA2);
                    pReportInfo.USDA3Reading = oEnhHdr.ProbeCalValue(ProbePosition.PROBE_USDA3);
                    pReportInfo.CargoReading = oEnhHdr.ProbeCalValue(ProbePosition.PROBE_CARGO);
                    pReportInfo.ExtractedBy = oEnhHdr.InterrogationSrc;
                    pReportInfo.ContSerNum = oEnhHdr.ControllerSerial;
                    pReportInfo.LastTripStartDate = oEnhHdr.TripStartDate;
                    pReportInfo.SysType = oEnhHdr.SysType;
                    _LastTripDate = oEnhHdr.TripStartDate;
                }
                else if ((iWhich & (int)HdrRecordFlags.std_hdr_read) == (int)HdrRecordFlags.std_hdr_read)
                {
                    pReportInfo.DCSerNum = oStdHdr.DCSerial;
                    pReportInfo.ContainerID = oStdHdr.ContainerID;
                    pReportInfo.ColdTreatInit = oStdHdr.TripStartDate;
                    pReportInfo.InterrDate = oStdHdr.PCDate;
                    pReportInfo.InterrogationComment = oStdHdr.Comment;
                    pReportInfo.USDA1Reading = oStdHdr.ProbeCalValue(ProbePosition.PROBE_USDA1);
                    pReportInfo.USDA2Reading = oStdHdr.ProbeCalValue(ProbePosition.PROBE_USDA2);
                    pReportInfo.USDA3Reading = oStdHdr.ProbeCalValue(ProbePosition.PROBE_USDA3);
                    pReportInfo.CargoReading = oStdHdr.ProbeCalValue(ProbePosition.PROBE_CARGO);
                    pReportInfo.ExtractedBy = "[Unknown]";
                    // With only a standard header, the controller serial is filled from the DC
                    // serial for Amulet, Amulet4 and Unknown types; for other types it is left
                    // unset.
                    if (_SysType == SystemType.Amulet || _SysType == SystemType.Amulet4 || _SysType == SystemType.Unknown)
                    {
                        pReportInfo.ContSerNum = oStdHdr.DCSerial;
                    }
                    pReportInfo.LastTripStartDate = oStdHdr.TripStartDate;
                    _LastTripDate = oStdHdr.TripStartDate;
                }
                else
                {
                    pReportInfo.ContSerNum = "[Unknown]";
                }



            }
            finally
            {
                // In finally, so _headerFooter is replaced even if filling a field throws part
                // way, and the exception still reaches the caller.
                _headerFooter = pReportInfo;
            }
        }

        /// <summary>
        /// Looks up a sensor in the static table shared through ConfigRecordDCX, building it for
        /// the given system type first if it was never built. Find returns null when no sensor
        /// matches both the type and the ID.
        /// </summary>
        public Sensor GetSensorbyID(int sensorID, SystemType sysType)
        {
            if (ConfigRecordDCX.Sensors == null)
            {
                ConfigRecordDCX.InitializeSensorData(sysType);
            }
            return ConfigRecordDCX.Sensors.Find(item => item.SysType == sysType && item.SensorID == sensorID);
        }
        #endregion
        #endregion


    }

    /// <summary>
    /// Result of DoBasicParse: a status of FALSE after a successful parse, with the header records
    /// first, followed by set-point and daily records in file order. The same instance is cached
    /// and returned on repeat calls.
    /// </summary>
    public class DoBasicParseResponse
    {
        public InterrMgrErrCodes StatusCode;
        public List<HeaderRecord> RecordList;
    }
}
