/*
 * Holds application-wide settings as static members, so every part of the program reads and writes
 * the same shared values without an instance; SensorsInfo and Data are simple single-string
 * holders.
 */
namespace DravoVio.Model
{
    public class ApplicationOptions
    {
        /// <summary>
        /// These labels are static fields rather than const, so any code can reassign them at run
        /// time.
        /// </summary>
        public static string CONST_AVERAGE = "Averaged";
        public static string CONST_SNAPSHOT = "Snapshot";

        public static string CONST_ALL_AVERAGE = "All Averaged";
        public static string CONST_ALL_SNAPSHOT = "All Snapshot";

        /// <summary>
        /// Logging intervals are stored as text, so they need parsing before any arithmetic.
        /// </summary>
        public static string CONST_LOG_INTERVAL = "30";
        public static string CONST_LOG_INTERVAL_60 = "60";

        public static string CONST_RESOLUTION_LOW = "Low";
        public static string CONST_RESOLUTION_HIGH = "High";

        public static TemperatureUnit TemperatureUnit;
        public static DateFormat SelectedDateFormat;
        /// <summary>
        /// Stays null until some other code assigns a culture.
        /// </summary>
        public static System.Globalization.CultureInfo culture = null;
        public static ONOFF OnOffSwitch;
        public static bool enableDebugLog = false;
        public static bool EnableLog = false;
        /// <summary>
        /// Being const, this value and RefreshTimerDelaySeconds are copied into calling assemblies
        /// at compile time.
        /// </summary>
        public const int APXBaudRate = 230400;
        public static string IPToCommunicate;
        public static int PortNumberToCommunicate;
        public const int RefreshTimerDelaySeconds = 2;
        public static string CurrentModelNumber;
        
    }
    public class SensorsInfo
    {
        public string SensorName { get; set; }
        
    }

    public class Data
    {
        public string Name { get; set; }
    }
}
