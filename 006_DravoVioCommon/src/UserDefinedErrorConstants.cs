using System.ComponentModel;

namespace DravoVio.Common
{
	/// <summary>
	/// UserDefinedErrorConstants repeats the numbers in StatusCodes, so a value converted from one
	/// enum keeps its meaning in the other only where both define it the same way.
	/// </summary>
	public enum UserDefinedErrorConstants
	{
		#region Status Codes

		[Description("Success")]
		DVW_SUCCESS = 0,
		/// <summary>
		/// DVW_MISSING has no Description, unlike MSG_DATA_MISSING.
		/// </summary>
		DVW_MISSING = -1,

		[Description("Invalid data found.Please check the input values")]
		DVW_INVALID = -2,

		[Description("Invalid data found.Please check the input values")]
		DVW_PROMPT_MESSAGE = -3,

		[Description("Unknown Error Occurred while processing the request")]
		DVW_ERROR_UNKNOWN = -4,

		/// <summary>
		/// DVW_FIELD_NAME is -5 and has no Description.
		/// </summary>
		DVW_FIELD_NAME = -5,

		#endregion Status Codes

		#region DVWBinFile

		/// <summary>
		/// This error code is defined for success of read and write Bin File methods
		/// </summary>
		DVW_BINFILE_SUCCESS = 0,

		/// <summary>
		/// Out of bounds condition reading from or writing to the BIN file
		/// </summary>
		DVW_BINFILE_OUTOFBOUND = -1350,
		/// <summary>
		/// DVW_BINFILE_EOF_REACHED is -1351, the same as BIN_FILE_EOF_REACHED.
		/// </summary>
		DVW_BINFILE_EOF_REACHED = -1351,
		#endregion

		#region DVWUTIL

		/// <summary>
		/// This error code is defined for success of DVW Utilities
		/// </summary>
		UTILS_SUCCESS = 0,

		/// <summary>
		/// INVALID_YEAR_ERROR is -1400 here as well as in StatusCodes.
		/// </summary>
		INVALID_YEAR_ERROR = -1400,
		#endregion

		#region DVWProgramSettings

		/// <summary>
		/// This error code is defined for Success of DVWProgramSettings
		/// </summary>
		DVWPROGSET_SUCCESS = 0,

		/// <summary>
		/// -1 and -4 repeat the Status Codes region's DVW_MISSING and DVW_ERROR_UNKNOWN.
		/// </summary>
		DVWPROGSET_MISSING = -1,

		DVWPROGSET_ERR_UNKNOWN = -4,

		/// <summary>
		/// Path of the folder must be an Existing Path
		/// </summary>
		DVWPROGSET_NODIREXISTS = -150,

		/// <summary>
		/// Deleting Ultraview application storage directory
		/// </summary>
		DVWPROGSET_REMOVE_STORAGEDIR = -151,

		/// <summary>
		/// Non ASCII Directory
		/// </summary>
		DVWPROGSET_NONASCIIDIR = -152,

		#endregion DVWPROGSET_STATUS

		#region UltraviewApplication
		/// <summary>
		/// This Error code is defined for success of UltraviewApplication
		/// </summary>
		MA_SUCCESS = 0,

		/// <summary>
		/// This Error code is defined for Internal Error of UltraviewApplication
		/// </summary>
		MA_INTERNAL_ERROR = -100,

		/// <summary>
		/// This Error code is defined for failure in starting of UltraviewApplication
		/// </summary>
		MA_CANNOT_START_APP = -101,

		/// <summary>
		/// This Error code is defined for Another session of Ultraview Application is runnning
		/// </summary>
		MA_ANOTHER_COMMUTIL_IS_OPEN = -102,
		#endregion DVWUtilLib_Status_Enum

		#region DVWDBServices

		[Description("Comment Dialog Cancelled")]
		DVW_COMMENT_CANCEL = -300,

		/// <summary>
		/// The text here is different from StatusCodes' DVW_NO_DBCONNECTION, although the value is
		/// the same.
		/// </summary>
		[Description("Cannot Process the request. Database is not connected")]
		DVW_NO_DBCONNECTION = -1450,
		/// <summary>
		/// The codes from -1451 to -1455 have no Description, unlike the ones they mirror in
		/// StatusCodes.
		/// </summary>
		NO_RECS_FOUND = -1451,
		SYSTYPE_NOT_FOUND = -1452,
		REL_NO_SUPPORT = -1453,
		BAD_VERSION = -1454,
		TEST_RELEASE = -1455,

		#endregion

		#region DVW Errors

		/// <summary>
		/// CANNOT_CREATE_FILENAME has no Description.
		/// </summary>
		CANNOT_CREATE_FILENAME = -1500,

		[Description("Invalid write operation cannot be completed")]
		DVW_INVALID_WRITE_ATTRIBUTE = -1501,

		/// <summary>
		/// The match failures at -1502 and -1503 are left without text.
		/// </summary>
		SYSTYPE_NO_MATCH = -1502,
		REL_NO_MATCH = -1503,

		#endregion
	}
}
