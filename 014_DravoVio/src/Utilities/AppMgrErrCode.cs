using System;
using System.Xml.XPath;
using DravoVio.Common;

namespace DravoVio.Utilities
{  
  /// <summary>
  /// Internal Recorder Manager Error Codes
  /// </summary>
  /// <remarks>
  /// Internal Recorder Error Codes.
  /// WARNING - The range of Internal Recorder Manager Error Codes -1550 through -1599
  /// Must be from COMMON.H and are not allowed to be changed.
  /// </remarks>
  public enum InterrMgrErrCodes
  { 
    /// <summary>
    /// General Unknown Error
    /// </summary>
    UNKNOWN_ERROR = -1,
    /// <summary>
    /// Successful
    /// </summary>
    DVW_SUCCESS = 0,
    /// <summary>
    /// invalid record number
    /// </summary>
    DVW_RECORDNUM_NOT_VALID = -1550,
    /// <summary>
    /// Internal recorder has not started yet
    /// </summary>
    DVW_INTERR_NOT_STARTED = -1551,
    /// <summary>
    /// cannot extract data from shared memory
    /// </summary>
    DVW_CANNOT_EXTRACT_DATA = -1552,
    /// <summary>
    /// Internal recorder da wait failed
    /// </summary>
    DVW_INTERR_WAIT_FAILED = -1554,
    /// <summary>
    /// Record is corrupt
    /// </summary>
    DVW_REC_IS_CORRUPT = -1555,
    /// <summary>
    /// No trips found
    /// </summary>
    DVW_NO_TRIPS_FOUND = -1556,
    /// <summary>
    /// Trip download was cancelled
    /// </summary>
    DVW_TRIP_DNLD_CANCELLED = -1557,
    /// <summary>
    /// Internal Recorder download cancelled
    /// </summary>
    DVW_INTERR_DNLD_CANCELLED = -1558,

    // DCX Converter error codes
    /// <summary>
    /// DCX filesystem error
    /// </summary>
    /// <remarks>
    /// DCX Converter Component Errors: cc_DCXConv class thorws these errors, when there are generic file or data level problems
    /// </remarks>
    DCX_FILESYSTEM_ERROR = -1570,
    /// <summary>
    /// Cannot open ML1 file
    /// </summary>
    DCX_CANT_OPEN_FILE = -1571,
    /// <summary>
    /// DCX read error
    /// </summary>
    /// <remarks>
    /// DCX Converter Errors: Pocessing errors at File level or lower
    /// </remarks>
    DCX_FILE_READ_ERROR = -1572,
    /// <summary>
    /// DCX Write Error
    /// </summary>
    DCX_FILE_WRITE_ERROR = -1573,
    /// <summary>
    /// DCX file contains unrecognized reocrds
    /// </summary>
    DCX_UNRECOGNIZED_REC = -1574,
    /// <summary>
    /// Invalid DCX File structyre
    /// </summary>
    DCX_INVALID_FILE_STRUCT = -1575,
    /// <summary>
    /// DCX System Type cannot be found in project directory
    /// </summary>
    DCX_CANT_FIND_SYSTEMTYPE = -1576,
    /// <summary>
    /// DCX file has unsupported systemtype
    /// </summary>
    DCX_UNSUPPORTED_SYSTEMTYPE = -1577,
    /// <summary>
    /// DCX Data error
    /// </summary>
    /// <remarks>
    /// Data Level processing or higher level errors - From cc_DCXDataConv2
    /// </remarks>
    DCX_DATA_ERROR = -1578, // Generic Data error
    /// <summary>
    /// DCX Object is not initialized
    /// </summary>
    DCX_OBJ_NOT_INITIALIZED = -1579,

    // Converter Error codes
    /// <summary>
    /// Converter Database load failed
    /// </summary>
    DCX_DBLOAD_ERROR = -1580,
    /// <summary>
    /// Record not converted
    /// </summary>
    DCX_RECORD_NOT_CONVERTED = -1581,
    /// <summary>
    /// Configuration records are not matching
    /// </summary>
    DCX_CONFIGS_NOT_EQUAL = -1582,
    /// <summary>
    /// Sensor is not configured
    /// </summary>
    DCX_SENSOR_NOT_CONFIGURED = -1583,
    /// <summary>
    /// No Rcords could be converted
    /// </summary>
    DCX_NO_RECS_CONVERTED = -1584,
    // User Canceled error
    /// <summary>
    /// Converstion was cancelled
    /// </summary>
    DCX_CONNVERSION_CANCELLED = -1590,

    // ML1 Conversion Error Codes
    ML1ERR_CANNOT_OPEN_SRC_FILE = DCX_FILE_READ_ERROR,
    /// <summary>
    /// Shares the -1572 read-error value with DCX_FILE_READ_ERROR, so a switch or ToString on
    /// InterrMgrErrCodes cannot tell the two names apart.
    /// </summary>
    ML1ERR_CANNOT_OPEN_RAW_FILE = -1591,
    /// <summary>
    /// Aliases DCX_FILE_WRITE_ERROR (-1573); both names give the same value, and a switch may list
    /// only one of them.
    /// </summary>
    ML1ERR_CANNOT_WRITE_DEST_FILE = DCX_FILE_WRITE_ERROR,
    /// <summary>
    /// ML1-only codes fill -1591 to -1594, after DCX_CONNVERSION_CANCELLED at -1590 and inside the
    /// fixed -1550 to -1599 range.
    /// </summary>
    ML1ERR_DATAPARSE = -1592,
    ML1ERR_RAWCONVERSION= -1593,
    ML1ERR_NO_DATA_TO_CONVERT = -1594,

    // Names the DCX parser and converter use. Success is 0 and end of file is -1351, the binary
    // file's EOF code; the others share the code above of the same meaning.
    FALSE = DVW_SUCCESS, NOERROR = DVW_SUCCESS, NoError = DVW_SUCCESS, Success = DVW_SUCCESS, ERR_SUCCESS = DVW_SUCCESS,
    INTERRMGR_SUCCESS = DVW_SUCCESS, INTERR_MGR_SUCCESS = DVW_SUCCESS,
    // Names the report engine uses.
    NoErr = DVW_SUCCESS, SUCCESS = DVW_SUCCESS, REPORT_GENERation_Ended_with_Errors = UNKNOWN_ERROR,
    END_OF_FILE_ERROR = -1351, InterrFileEndReachedInReading = END_OF_FILE_ERROR, FILE_READ_FAIL = END_OF_FILE_ERROR,
    INTERRMGR_OUTOF_BOUNDS = -1350,
    INTERR_MGR_ERROR = UNKNOWN_ERROR, InterrOther = UNKNOWN_ERROR, InterrCorruptedDCXMessage = DVW_REC_IS_CORRUPT,
    READFILEFAILED = DCX_FILE_READ_ERROR, ERR_DCXREAD_DATA = DCX_FILE_READ_ERROR, InterrFileReading = DCX_FILE_READ_ERROR,
    DCX_UNABLETOREAD_HDR = DCX_FILE_READ_ERROR, INVALIDTYPE = DCX_UNRECOGNIZED_REC,
    DCX_OPENDCX_FAILED = DCX_CANT_OPEN_FILE, RECORDERROR = DCX_DATA_ERROR, ERR_INVALID_DATA = DCX_DATA_ERROR,
    DCX_INVALID_FIL_STRUCT = DCX_INVALID_FILE_STRUCT, DCX2_MISSING_REQUIREDFIELD = DCX_INVALID_FILE_STRUCT,
    DCX_UNABLE_TO_LOAD = DCX_INVALID_FILE_STRUCT, ERR_DCXREAD_INVTHDDATASIZE = DCX_INVALID_FILE_STRUCT,
    ERR_DCXREAD_INVALIDDATASIZE = DCX_INVALID_FILE_STRUCT, InterrFileInvalidRecord = DCX_INVALID_FILE_STRUCT,
    UNEXPECTED_EOF = DCX_INVALID_FILE_STRUCT,
    ERR_INVALID_CALL = DCX_OBJ_NOT_INITIALIZED, ERR_DCXWRITE_INVALID_SP_REC = DCX_OBJ_NOT_INITIALIZED,
    DCX_CONFIG_INVALID = DCX_OBJ_NOT_INITIALIZED,
    InterrConfigError = DCX_SENSOR_NOT_CONFIGURED, DCX_INVALID_SENSOR_CONFIG = DCX_SENSOR_NOT_CONFIGURED,
    // CompareConfigs answers this when two configurations differ, which is when the converter
    // writes a new config record.
    ERR_DATA_MISMATCH = DCX_CONFIGS_NOT_EQUAL, Equal = DCX_CONFIGS_NOT_EQUAL,
  };


  /// <summary>
  /// Commonly Used masks in data or file creation
  /// </summary>
  public enum NibbleMasks
  {
    /// <summary>
    /// General Nibble mask for LSB 1st Nibble
    /// </summary>   
    NIBBLE0_MASK = 0x000F,
    /// <summary>
    /// General Nibble mask for LSB nibble
    /// </summary>
    NIBBLE1_MASK = 0x00F0,
    /// <summary>
    /// General Nibble mask for LSB +1 nibble
    /// </summary>
    NIBBLE2_MASK = 0x0F00,
    /// <summary>
    /// General Nibble mask for LSB +2 nibble 
    /// </summary>
    NIBBLE3_MASK = 0xF000,
  };

  /// <summary>
  /// RecordTypes supported by the system
  /// </summary>
  public enum RecTypes
  {
    /// <summary>
    /// Identifiers are not in numeric order and leave gaps, so new types must avoid 0x00-0x02,
    /// 0x05, 0x0C, 0x0E and 0x0F rather than take the next free number.
    /// </summary>
    RECTYPE_STD_HDR = (0x00),   // Standard Guide Header
    RECTYPE_ENH_HDR = (0x0C),
    RECTYPE_RAW = (0x05),         // ModLink 1 raw format data 

    // Configuration records
    RECTYPE_CONFIGURATION = (0x01),
    /// <summary>
    /// Grouped with configuration records although its value sits beside the daily types.
    /// </summary>
    RECTYPE_SETPOINT = (0x0E),        // Stores Setpoint of RTM at the record interval

    // Daily Records
    RECTYPE_DCX_DAILY = 0x02,
    /// <summary>
    /// Extended daily records use 0x0F, not the value after 0x02.
    /// </summary>
    RECTYPE_DCX_DAILY_EXTENDED = 0x0F,   

    // Names the DCX records and parser use. Event (a record with a 4-byte size) has no value in the
    // files; 0x7FFF, the largest type the reader gives back, marks none.
    Standard = RECTYPE_STD_HDR, RecTypeStandard = RECTYPE_STD_HDR, NoValue = RECTYPE_STD_HDR,
    Enhanced = RECTYPE_ENH_HDR, configdata = RECTYPE_CONFIGURATION, DCX = RECTYPE_CONFIGURATION,
    setpoint = RECTYPE_SETPOINT, RecTypeSetpoint = RECTYPE_SETPOINT,
    dailydata = RECTYPE_DCX_DAILY, DailyRec = RECTYPE_DCX_DAILY, dailydata_overflow = RECTYPE_DCX_DAILY_EXTENDED,
    Daily = RECTYPE_RAW, DailyRecord = RECTYPE_RAW, Event = 0x7FFF,
    // Names the report engine uses for the parsed DCX records.
    EnhHdrRec = RECTYPE_ENH_HDR, I_RECORD_ENH = RECTYPE_ENH_HDR,
    SETPOINT_RECORD = RECTYPE_SETPOINT, S_RECORD_DCX = RECTYPE_SETPOINT, SP_CLOCK_CHANGE = RECTYPE_SETPOINT,
    DAILY_RECORD = RECTYPE_DCX_DAILY, D_RECORD_DCX = RECTYPE_DCX_DAILY, CHARTLOG_DAILY = RECTYPE_DCX_DAILY,
    DailyRecF = RECTYPE_DCX_DAILY, DailyDC = RECTYPE_DCX_DAILY, DAILY = RECTYPE_DCX_DAILY,
    // Names the Android XML export uses.
    DAILY_REC = RECTYPE_DCX_DAILY, SET_POINT_REC = RECTYPE_SETPOINT,
  };
  /// <summary>
  /// Array Sizes used by wait tables
  /// </summary>
  public enum WaitTables
  {
      /// <summary>
      /// Record search uses a table of 16 entries; download and event requests use 12 each.
      /// </summary>
      RECSRCH_WAIT_TABLE = 16,
      RECDNLD_WAIT_TABLE = 12,
      EVTREQ_WAIT_TABLE = 12,
      // The table a raw record download is requested and waited on.
      ReadBlockAddress = RECDNLD_WAIT_TABLE,
      // InterrogationHelper: table 12 holds the operating mode it polls, table 6 the blocks it reads.
      FILE_12_OPERATING_MODE = 12, FILE_6_TEMP_CONFIG = 6,
  };
  /// <summary>
  /// Array Sizes used by wait blocks
  /// </summary>
  public enum WaitBlocks
  {
      /// <summary>
      /// Record search waits on one block, while download and event requests wait on two each.
      /// </summary>
      RECSRCH_WAIT_BLOCK = 1,
      RECDNLD_WAIT_BLOCK = 2,
      EVTREQ_WAIT_BLOCK = 2,
      DataRecords = RECDNLD_WAIT_BLOCK,
  };
}
