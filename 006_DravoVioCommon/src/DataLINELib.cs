namespace DravoVio.Common
{
#region Constants

    public enum DateFormat
    {
        MMDDYY = 0,
        DDMMYY,
        // Names the callers use for the same two orders.
        MMDDYYYY = MMDDYY, MMddyyyy = MMDDYY, DateFormat_MMDDYYYY = MMDDYY, MonthDayYear = MMDDYY, USA = MMDDYY,
        DDMMYYYY = DDMMYY, DD_MM_YYYY = DDMMYY, dd_MM_yyyy = DDMMYY, DayMonthYear = DDMMYY, International = DDMMYY,
        DD_MMM_YY_HH_MM_SS = DDMMYY,
    }

    public enum TemperatureUnits
    {
        Centigrade = 0,
        Fahrenheit,
        // Names the callers use for the same two units.
        C = Centigrade, CELCIUS = Centigrade, CELSIUS = Centigrade, CENTIGRADE = Centigrade, Celcius = Centigrade,
        Celsius = Centigrade, Degree_Celcius = Centigrade, degreeC = Centigrade,
        F = Fahrenheit, FAHRENHEIT = Fahrenheit, FARENHEIT = Fahrenheit, Degree_Fahrenheit = Fahrenheit, degreeF = Fahrenheit,
    }

    public enum PressureUnits
    {
        Psi = 0,
        Bar,
        // Names the callers use: the settings file reads any pressure other than Psi as Kpa.
        PSI = Psi, Psig = Psi, Kpa = Bar,
    }

    public enum SensorResolution
    {
        UnKnown = 0,
        Low,
        Normal,
        // Names the data-corder configuration uses: its resolution bytes are 1 low, 2 high, 0 unset.
        LOW_RES = Low, LowResolution = Low, HI_RES = Normal, HighResolution = Normal, NotApplicable = UnKnown,
    }

    public enum SensorSampleType
    {
        Average = 0,
        Snapshot,
        AveragedUSDA,
        // Names the data-corder configuration uses for a logging-type bit: set (1) logs each sample.
        LOG_SAMPLE_RECORD = Snapshot, HighSpeed = Snapshot, LowSpeed = Average,
    }

    public enum SensorTypes
    {
        DC = 0,
        CTRL,
        CA,
        // What a recorder sensor measures.
        Temperature, Humidity, CO2,
        // Names the data-corder configuration uses: the recorder's own (analog) inputs are local.
        Local = DC, ANALOG = DC, DOOR,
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
        SYSNONE = 0xFF,
        // Names the domain objects and the DCX data plug-in use. The DCX table codes 5-7 and 10-13
        // (CommonData.GetSystemType) alias the families they map to.
        Unknown = UnKnown, None = SYSNONE,
        LPD = ML2iRecip, NPD = ML2iScroll, DISTS = ML2, EVOX = ML3Recip, TRUCK = ML3Scroll, RAIL = ML3Janus, V = ML5Scroll,
        PolypassENT = ML2iRecip, PolypassPRO = ML2iScroll, Polypass = ML2, DLConnect = ML3Recip, DLConnectPS = ML3Scroll,
        VeriLINE = ML3Janus, DLConnectPS2 = ML5Scroll,
        // Kinds that are no controller family (set-table bus, sensor-table rows and groups, template
        // sources): values of their own above the family bits.
        BitMultiSpeed = 0x400, Mcs, Connex, ConnexMs, Supply, Return, Mixed, Pseudo, Spare, Generic,
        Xml, Excel, FlatFile, Edi, SQL,
        // Names the online services use. ServiceFactory and the strategy tables name the families
        // their own way (ML191 is the ML5 platform); the controller models and modes carry the DCX
        // table codes above; the monitor lists name the families whose attributes they list.
        ML2_i = ML2iRecip, ML2_i_SCROLL = ML2iScroll, ML3_I_REC = ML3Recip, ML3_I_SCROLL = ML3Scroll, ML3_J_SCROLL = ML3Janus,
        ML5_SCROLL = ML5Scroll, SCR1 = ML2iScroll, ML3_RECIP = ML3Recip, Int = ML3Scroll, Janus = ML3Janus, COMPRESSOR = ML5Scroll,
        ML191 = ML5Scroll, General = UnKnown, ML3 = ML3Recip, ML5 = ML5Scroll, ML1N = ML3Janus, Push_Button = ML3Scroll,
        MLConet = ML2iRecip, GenSets = ML2iScroll, MicroLink = ML2, MicroLinki = ML3Recip, MicroLink2 = ML3Scroll,
        MicroLink3 = ML3Janus, MicroLink3_SAI = ML5Scroll, ATU = ML2iRecip, MPS = ML2iScroll, Vector = ML2, CLS = ML3Recip,
        SLX = ML3Scroll, RoadTEC = ML5Scroll, Marine = ML3Recip, T_800 = ML5Scroll,
        Fire_Rated = 0x800, MX3500, MX3300, MX2500, X430, T_1200, T_1800, T_3000, Overseas, Capri, PurgeTemperature, NotSpecified,
        // Names the DCX parser uses: All (-1) asks the event table for every row, NotDefined and
        // NoValue are the "no type found" value (0xFF, the parser's default and the header's code
        // for an unknown type); the enhanced-header kinds and the event parser's kind have values
        // of their own.
        All = UnKnown, NotDefined = SYSNONE, NoValue = SYSNONE,
        Zephyr = 0x1000, Defrost, Mars, Venus, Marathon, SeparateDC, Amulet, Amulet4, Jupiter, Saturn, Axion, Sys5,
        AIRSQUIRE_MURPHY, AmuletSN = Marathon,
        // Names the view models use. Controller is the ML5 family (the configuration page's own
        // model is built as DCX type 13 for it); the monitor's offline unit, with revisions 5199
        // and CA 3115 at the top of the ML3 bands, is ML3; the probe calibration's revision test
        // (above 5367) falls inside the ML3 Scroll band 5301-5399. The CCN MP kinds are their own.
        Controller = ML5Scroll, BridgeSentinelWireless = ML3Recip, AC3000 = ML3Scroll, CCNMP = 0x2000, CCNMP2,
        // Names the report engine uses: NONE and UNKNOWN as above; the other families it tests for
        // (midnight shown as 00:00, trip-wise checks) are none of this program's and have their own values.
        NONE = SYSNONE, UNKNOWN = UnKnown,
        CXSeries = 0x4000, SCREEN_SERIES2, Container_Monitor, Container_Surveillance, DX, Graphic, Propack, Reefer, ROC,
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
        // Names the callers use: levels alias their level; destinations and categories log always.
        ALL = All, LOG_ALWAYS = All, ERROR = Error, EXCEPTIONS = Error, Trace = Debug,
        Both = All, BOTH = All, CONSOLE_AND_FILE = All, Console = All, File = All, FILE = All, FILE_ONLY = All,
        ActivityLog = All, Cosmos = All, DatasetCorruption = All, Event = All, ExternalFileIO = All,
        GeneralRecord = All, Intermediate = All, Log = All, Online = All, Production = All,
    }

    public enum ExportStatus
    {
        Export_Failed = 0,
        Schema_Failed,
        Export_Success,
        // Names the export callers use for the same results.
        Failed = Export_Failed, FailedValidation = Schema_Failed, Success = Export_Success,
        // The XML export's result before it has run.
        NotSet = -1,
    }
    #endregion

}
