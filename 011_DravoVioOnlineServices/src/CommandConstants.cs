namespace DravoVio.OnlineServices
{
    /// <summary>
    /// Destination of CommonStrategy's command frames: the test-release query and the CA licence
    /// read.
    /// </summary>
    public enum NetOperations
    {
        COMMANDID,
        GETLICENSE,
    }

    /// <summary>
    /// Table number of a command frame: read or write.
    /// </summary>
    public enum SubOperation
    {
        READ,
        WRITE,
    }

    public static class CommonConstants
    {
        /// <summary>
        /// Reply buffer of a block read, the size the table/block cache asks for.
        /// </summary>
        public const byte CCNReadBufferLength = 0xFF;
    }

    /// <summary>
    /// Attribute IDs DataCorderInfo reads (the DC memory-configuration block and the logging
    /// interval). No table row holds a sensor count, so that lookup finds nothing.
    /// </summary>
    public enum DCInfoAttributes
    {
        NumberOfSensors = 0,
        LastTripStart = 30,
        NumberOfRecordsOrTrips = 31,
        TotalTripsOrDayOne = 32,
        LogInterval = 49,
    }
}

namespace DravoVio.CommEngine
{
    public static class CommEngineSettings
    {
        /// <summary>
        /// Wait for a CCN reply in milliseconds (the socket's read wait).
        /// </summary>
        public const int CCN_AND_TIMEOUT = 1000;
    }
}
