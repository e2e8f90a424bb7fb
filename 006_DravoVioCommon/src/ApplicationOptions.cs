/*
 * Holds process-wide application settings as static members: the controller address and ports,
 * credentials and session values, display units and formats, the selected device, download and
 * connection flags, and demo-mode values. Every member is static, so each value is shared by all
 * callers for the lifetime of the process. No member validates input or raises change
 * notifications, so a reader sees whatever was last written. Many strings start empty, but
 * several, such as Token, Session_Id, SelectedDeviceIP, SelectedDeviceId and WorkingDirectory,
 * start as null, so readers must handle both.
 */
using System.Globalization;

namespace DravoVio.Common
{
    public class ApplicationOptions
    {
        /// <summary>
        /// A const, so the 9600 value is copied into calling code at compile time; changing it
        /// needs those callers to be rebuilt.
        /// </summary>
        public const int DataLINEBaudRate = 9600;

        /// <summary>
        /// The controller's address on its own access point network and its TCP and HTTPS ports; the settings
        /// file may point them elsewhere.
        /// </summary>
        public static string IPToCommunicate = "10.110.110.1";
        public static int PortNumberToCommunicate = 2167;
        public static int HttpsPortToCommunicate = 443;
        public static string Password { get; set; } = string.Empty;
        public static string DerviedToken { get; set; } = string.Empty;

        /// <summary>
        /// Despite the CONST_ prefix, these labels are mutable static fields, so any code can
        /// reassign them and later readers see the new text.
        /// </summary>
        public static string CONST_AVERAGE = "Averaged";
        public static string CONST_SNAPSHOT = "Snapshot";
        public static string CONST_ALL_AVERAGE = "All Averaged";
        public static string CONST_ALL_SNAPSHOT = "All Snapshot";
        /// <summary>
        /// The log intervals are kept as the strings "30" and "60" and must be parsed before any
        /// numeric use.
        /// </summary>
        public static string CONST_LOG_INTERVAL = "30";
        public static string CONST_LOG_INTERVAL_60 = "60";
        public static string CONST_RESOLUTION_LOW = "Low";
        public static string CONST_RESOLUTION_HIGH = "High";

        public const int RefreshTimerDelaySeconds = 2;


        /// <summary>
        /// Enum-typed statics without initializers start at each enum's zero value until they are
        /// assigned.
        /// </summary>
        public static TemperatureUnits TemperatureUnit;
        /// <summary>
        /// Null until set, so readers must not assume a culture is present.
        /// </summary>
        public static CultureInfo culture = null;
        public static PressureUnits PressureUnit;
        public static DateFormat SelectedDateFormat;
        public static ConnectionType SelectedConnType;
        public static bool EnableLog = false;

        private static string _selectedDeviceId;
        public static string SelectedDeviceIP;
        public static string TokenInput { get; set; } = string.Empty;
        public static string ContainerID { get; set; } = string.Empty;
        public static bool IsReadOnly;
        /// <summary>
        /// Passes straight through to _selectedDeviceId with no check or event, and starts as null.
        /// </summary>
        public static string SelectedDeviceId
        {
            get
            {
                return _selectedDeviceId;
            }
            set
            {
                _selectedDeviceId = value;
            }
        }

        private static string _workingDirectory;
        public static string WorkingDirectory
        {
            get
            {
                return _workingDirectory;
            }
            set
            {
                _workingDirectory = value;
            }
        }

        public static ushort SelectedLogging { get; set; }

        /// <summary>
        /// Stored as a byte, so the expiry can only be 0 to 255 seconds; an unchecked explicit cast
        /// of 300 would wrap to 44.
        /// </summary>
        private static byte _cacheExpiry_SEC;
        public static byte CacheExpiry_SEC
        {
            get
            {
                return _cacheExpiry_SEC;
            }
            set
            {
                _cacheExpiry_SEC = value;
            }
        }

        /// <summary>
        /// Null until a set point is stored, so readers must check HasValue.
        /// </summary>
        public static double? PreviousSetPoint = null;

        public static string PreviousSupply = string.Empty;
        public static string PreviousReturnTemp = string.Empty;

        private static string token_Info;
        /// <summary>
        /// Unlike TokenInput, Token and Session_Id have null backing fields until they are
        /// assigned.
        /// </summary>
        public static string Token
        {
            get { return token_Info; }
            set { token_Info = value; }
        }
        private static string session_id;
        public static string Session_Id
        {
            get { return session_id; }
            set { session_id = value; }
        }

		private static string userName = string.Empty;
        public static string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        public static int LoginTimeout { get; set; }

        public static bool DownloadInProgress { get; set; }
        public static bool NetworkDisconnectedWhileDownload { get; set; }

        public static bool CancelDownloadOnSleep = false;

        public static bool IsConnectedToController { get; set; }

        public static int ControllerVersion { get; set; }


        public static string LicenseAgreementAccepted { get; set; } = string.Empty;

        public static float ControllerSoftware = 0.0f;
        public static bool isHomeViewModelLoadedFirstTime = true;
        /// <summary>
        /// Same three strings as the Wi-Fi constants in MessagingCenterConstants; if a message is
        /// sent with one class and matched with the other, both sets must stay equal.
        /// </summary>
        public const string WIFI_STATECHANGED_MESSAGE = "WifiStateChanged";
        public const string WIFI_STATE_ENABLED = "Enabled";
        public const string WIFI_STATE_DISABLED = "Disabled";

        public static bool IsSettingPageActive=false;
        public static bool IsWifiEnabled=false;
        public static bool IsDemoMode { get; set; }
        /// <summary>
        /// Fixed container ID and passcode for demo mode; both are const, so they are compiled into
        /// callers.
        /// </summary>
        public const string DEMO_MODE_CONTAINER_ID = "DEMO123456Z";
        public const string DEMO_MODE_PASSCODE = "TAUFTAAF";
        public static string VersionCode { get; set; } = string.Empty;
        public static bool IsLicenseAgreementUpdated{ get; set; } = false;
    }
}
