using System.ComponentModel;
namespace DravoVio.Common
{
    /// <summary>
    /// Several regions share the same numbers, such as 0 for success and -1 and -4 in more than one
    /// place. A cast from int, or Enum.GetName, resolves to whichever member the runtime picks, so
    /// a code's meaning has to come from its context.
    /// </summary>
    public enum StatusCodes
    {
        #region MSG_STATUS     
        [Description("successful")]
        MSG_SUCCESS = 0,
        [Description("One or more mandatory data is missing to process the request")]
        MSG_DATA_MISSING = -1,
        [Description("Invalid data found.Please check the input values")]
        MSG_INVALID_DATA = -2,
        /// <summary>
        /// MSG_PROMPT_MODIFICATION reuses the invalid-data text.
        /// </summary>
        [Description("Invalid data found.Please check the input values")]
        MSG_PROMPT_MODIFICATION = -3,
        [Description("Unknown Error Occurred while processing the request")]
        MSG_UNKNOWN_ERROR = -4,
        /// <summary>
        /// MSG_FIELD_NAME reuses the unknown-error text.
        /// </summary>
        [Description("Unknown Error Occurred while processing the request")]
        MSG_FIELD_NAME = -5,
        #endregion

        #region CCN_STATUS
        [Description("successful")]
        CCN_SUCCESS = 0,
        [Description("Communication link between the Comm DLL and the COM port has failed")]
        CCN_COMM_FAILED = -1300,
        [Description("Neither an ACK nor a NAK was received")]
        CCN_NAK = -1301,
        /// <summary>
        /// Despite its name, CCN_ACK is a negative code in the same range as the failures.
        /// </summary>
        [Description("The addressed ML has acknowledged the specified Packet")]
        CCN_ACK = -1302,
        [Description("There was no open connection when attempting to send a message.")]
        CCN_NO_CONNECTION = -1303,
        [Description("A connection exists, but a previous request is being serviced.")]
        CCN_COMMIN_PROGRESS = -1304,
        [Description("Attempt was made to open a COM port, but one was already open.")]
        CCN_PORT_OPEN = -1305,
        [Description("Attempt was made to open a COM port, but connection already exists.")]
        CCN_CONNECTION_EXISTS = -1306,
        /// <summary>
        /// CCN_UNKNOWN_ERR is -4, not in the -1300 range, so it has the same value as
        /// MSG_UNKNOWN_ERROR.
        /// </summary>
        [Description("Unknown error")]
        CCN_UNKNOWN_ERR = -4,
        #endregion CCN_STATUS

        #region BIN_FILE_SUCCESS
        /// <summary>
        /// This error code is defined for success of read and write Bin File methods
        /// </summary>
        [Description("successful")]
        BIN_FILE_SUCCESS = 0,
        [Description("Out of bounds condition reading from or writing to the BIN file")]
        BIN_FILE_OUTOFBOUND = -1350,
        [Description("End File has reached while reading the BIn file")]
        BIN_FILE_EOF_REACHED = -1351,
        #endregion

        #region DVWUTILLIB_STATUS
        [Description("Success")]
        UTILS_SUCCESS = 0,
        [Description("Invalid Year")]
        INVALID_YEAR_ERROR = -1400,
        #endregion

        #region PROGSET_STATUS     

        [Description("successful")]
        PROGSET_SUCCESS = 0,
        [Description("One or more mandatory data is missing to process the request")]
        PROGSET_MISSING = -1,
        [Description("Unknown Error Occurred while processing the request")]
        PROGSET_ERR_UNKNOWN = -4,
        /// <summary>
        /// The PROGSET codes from -150 to -152 have no Description, so a lookup by attribute finds
        /// nothing for them.
        /// </summary>
        PROGSET_NODIR_EXISTS = -150,
        PROGSET_REMOVE_STORAGE_DIR = -151,
        PROGSET_NONASCII_DIR = -152,

        #endregion PROGSET_STATUS

        #region MA_Status
        [Description("Success")]
        MA_SUCCESS = 0,
        [Description("Internal Error")]
        MA_INTERNAL_ERROR = -100,
        [Description("Cannot start the Application. Please check the log for more details.")]
        MA_CANNOT_START_APP = -101,
        [Description("Another session of Comm Util is already running.")]
        MA_ANOTHER_COMMUTIL_IS_OPEN = -102,
        #endregion MA_Status

        // NOTE: Please make sure this Status value should not conflict with any other Status.
        #region presently used by dvwCCNLib
        [Description("Retry Failed Attempt")]
        DOWNLOAD_FAILED = -1,
        /// <summary>
        /// DOWNLOAD_CANCELLED, at -2, has the same value as MSG_INVALID_DATA.
        /// </summary>
        [Description("Download Cancelled")]
        DOWNLOAD_CANCELLED = -2,
        #endregion presently used by dvwCCNLib

        #region dvwCCN Message Types        
        /// <summary>
        /// RETRY_RESPONSE has the same value, -1, as DOWNLOAD_FAILED, MSG_DATA_MISSING and
        /// PROGSET_MISSING.
        /// </summary>
        RETRY_RESPONSE = -1,
        #endregion dvwCCN Message Types
        #region DVWDBServices
        [Description("Comment Dialog Cancelled")]
        DVW_COMMENT_CANCEL = -300,       
        [Description("No Database Connection")]
        DVW_NO_DBCONNECTION = -1450,
        [Description("No Records found for processing")]
        NO_RECS_FOUND = -1451,
        [Description("Control Systemtype not found")]
        SYSTYPE_NOT_FOUND = -1452,
        [Description("Control does not support upload-download")]
        REL_NO_SUPPORT = -1453,
        [Description("Control Release version is not supported, Please check the control Supervisor")]
        BAD_VERSION = -1454,
        [Description("Control With Test Release is Not Supported")]
        TEST_RELEASE = -1455,
        #endregion DVWDBServices

        /// <summary>
        /// The -1500 group has the same numbers as the file errors in UserDefinedErrorConstants.
        /// </summary>
        [Description("Cannot create file name")]
        CANNOT_CREATE_FILENAME = -1500,
        [Description("Invalid attribute for write operation")]
        INVALID_WRITE_ATTRIBUTE = -1501,
        [Description("SystemType does not match with the file")]
        SYSTYPE_NO_MATCH = -1502,
        [Description("Release No does not match with the file")]
        REL_NO_MATCH = -1503,

        // Names the table/block cache and MLAttribute use.
        SUCCESS = MSG_SUCCESS, OK = MSG_SUCCESS, GENERIC_ERROR = MSG_UNKNOWN_ERROR, ERR_COMM_FAILURE = CCN_COMM_FAILED,
        ERR_ALARM_PRESENT = -1307, ERR_WRITE_ACCESS = INVALID_WRITE_ATTRIBUTE, INVALID_OPERATION = INVALID_WRITE_ATTRIBUTE,
        NOT_INITIALISED = -1504,
        // Names the DCX records use.
        Success = MSG_SUCCESS, Error = MSG_UNKNOWN_ERROR, Unknown = MSG_UNKNOWN_ERROR, Default = MSG_UNKNOWN_ERROR,
        DL_COMM_SUCCESS = MSG_SUCCESS, DL_COMM_FAILED = CCN_COMM_FAILED, ERR_INVALID_OFFSET = BIN_FILE_OUTOFBOUND,
        // Names the online services use. Each success name is 0; the results their callers also
        // accept (alarm part only failed, attribute changed, event ID conflict) have values of their own.
        Ok = MSG_SUCCESS, Good = MSG_SUCCESS, Successful = MSG_SUCCESS, _OK = MSG_SUCCESS, None = MSG_SUCCESS,
        CommandSuccessful = MSG_SUCCESS, UnknownError = MSG_UNKNOWN_ERROR, BadExceptionOccurred = MSG_UNKNOWN_ERROR,
        COMMUNICATION_ERROR = CCN_COMM_FAILED, PROCESS_CANCELLED = DOWNLOAD_CANCELLED, Bad_AttributeWriteFailed = -1505,
        OnlyAlarmConfigFailed = -1506, WARNING_ATTRIB_HAS_BEEN_WRITTEN_CHANGED = -1507, _MESSAGE_EVENT_ID_CONFLICT = -1508,
        // Names the view models use: AbortMode is the failed attribute write that WriteConfiguration
        // carries on past and reports as success; a pending Bluetooth login and a refused cancel
        // have values of their own.
        AbortMode = Bad_AttributeWriteFailed, BTDIsLoginPending = -1509, CancelFailure = -1510,
        // Name the tablet status page gives a completed attribute read.
        DONE = MSG_SUCCESS,
        // Names the Android TCP connection returns: the link failed, or a response did not match its request.
        NetConnectionError = CCN_COMM_FAILED, Failure = MSG_UNKNOWN_ERROR,
    }
}
