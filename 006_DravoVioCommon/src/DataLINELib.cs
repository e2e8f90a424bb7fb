namespace DravoVio.Common
{
#region Constants

    public enum DateFormat
    {
        MMDDYY = 0,
        DDMMYY,
    }

    public enum TemperatureUnits
    {
        Centigrade = 0,
        Fahrenheit,
    }

    public enum PressureUnits
    {
        Psi = 0,
        Bar,
    }

    public enum SensorResolution
    {
        UnKnown = 0,
        Low,
        Normal,
    }

    public enum SensorSampleType
    {
        Average = 0,
        Snapshot,
        AveragedUSDA,
    }

    public enum SensorTypes
    {
        DC = 0,
        CTRL,
        CA,
    }

    /// <summary>
    /// SystemType is a bit-flag set, one bit per family from 1 &lt;&lt; 0 (1) up to 1 &lt;&lt; 9
    /// (512), so flags can be combined and tested with masks. ML1 is 0 and so cannot be tested that
    /// way. SYSNONE is 0xFF, which is the same as the ML2 through ML4 bits OR-ed together.
    /// </summary>
    public enum SystemType
    {
        ML1 = 0,
        ML2 = 1 << 0,
        ML2iRecip = 1 << 1,
        ML2iScroll = 1 << 2,
        ML3Recip = 1 << 3,
        ML3Scroll = 1 << 4,
        ML3Janus = 1 << 5,
        ML3CCPP = 1 << 6,
        ML4 = 1 << 7,
        ML5Scroll = 1 << 8,
        ML5Janus = 1 << 9,
        /// <summary>
        /// UnKnown is -1, which has every bit set, so any mask test against it succeeds.
        /// </summary>
        UnKnown = -1,
        SYSNONE = 0xFF
    }

    public enum PageOrientation
    {
        Portrait = 0,
        Landscape,
    }

    public enum PageSetupUnits
    {
        Inch = 0,
        Centimeter
    }

    /// <summary>
    /// These levels are single bits and can be combined. All is 0xFF, which covers bits higher than
    /// Debug as well.
    /// </summary>
    public enum LoggingType
    {
        UNKNOWN = 0x00,
        Critical = 0x01,
        Error = 0x02,
        Warning = 0x04,
        Information = 0x08,
        Debug = 0x10,
        All = 0xFF,
    }

    public enum ExportStatus
    {
        Export_Failed = 0,
        Schema_Failed,
        Export_Success,
    }
    #endregion

}
