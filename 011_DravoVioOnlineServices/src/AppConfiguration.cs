using DravoVio.Common;

namespace DravoVio.Utilities
{
    /// <summary>
    /// Logging settings of the data plug-in entries (the monitor's read and write errors).
    /// </summary>
    public static class AppConfiguration
    {
        public static class DataplugEnteries
        {
            public static LoggingType LoggingType { get; set; } = LoggingType.All;
        }
    }
}
