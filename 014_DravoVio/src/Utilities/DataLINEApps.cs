using DravoVio.Common;
using Xamarin.Forms;
using DravoVio.CommonInterfaces;

namespace DravoVio.Utilities
{
    /// <summary>
    /// Each value has exactly one bit set, covering the low 16 bits of a word.
    /// </summary>
    public enum BitMasks : int
    {
        BIT0_MASK = 0x01,
        BIT1_MASK = 0x02,
        BIT2_MASK = 0x04,
        BIT3_MASK = 0x08,
        BIT4_MASK = 0x10,
        BIT5_MASK = 0x20,
        BIT6_MASK = 0x40,
        BIT7_MASK = 0x80,
        BIT8_MASK = 0x100,
        BIT9_MASK = 0x200,
        BIT10_MASK = 0x400,
        BIT11_MASK = 0x800,
        BIT12_MASK = 0x1000,
        BIT13_MASK = 0x2000,
        BIT14_MASK = 0x4000,
        BIT15_MASK = 0x8000,
        // Names the data-corder sensor configuration uses for the bits of a byte.
        BITMASK_ZERO = BIT0_MASK, BITMASK_ONE = BIT1_MASK, BITMASK_TWO = BIT2_MASK, BITMASK_THREE = BIT3_MASK,
        BITMASK_FOUR = BIT4_MASK, BITMASK_FIVE = BIT5_MASK, BITMASK_SIX = BIT6_MASK, BITMASK_SEVEN = BIT7_MASK,
    }

    /// <summary>
    /// Low and high byte of a 16-bit word; used to split words into bytes in little-endian order.
    /// </summary>
    public enum ByteMasks : int
    {
        BYTE0_MASK = 0x00FF,
        BYTE1_MASK = 0xFF00
    }

    public enum DCXLoggingTypes : int
    {
        DCX_LOGTYPE_AVERAGE = 0,
        DCX_LOGTYPE_SNAPSHOT,
        DCX_LOGTYPE_USDA,
        // Names the DCX sensor configuration uses: a config byte of 0 is start/stop, any other
        // recurring, and the USDA probes ad hoc; compound is the raw converter's own kind.
        DCXStartStop = DCX_LOGTYPE_AVERAGE, DCXRecurring = DCX_LOGTYPE_SNAPSHOT, DCXAdhoc = DCX_LOGTYPE_USDA, Compound,
        // Names the report engine prints.
        AVG = DCX_LOGTYPE_AVERAGE, SNAP = DCX_LOGTYPE_SNAPSHOT, USDA = DCX_LOGTYPE_USDA,
    }

    public enum DateTimeConstants : int
    {
        DATEFORMAT_MMDDYYYY = 0,
        DATEFORMAT_DDMMYYYY,
        DATEFORMAT_MMDDYY,
        DATEFORMAT_DDMMYY,
        DATEFORMAT_MMDDYYYYHHMM,
        DATEFORMAT_DDMMYYYYHHMM,
        DATEFORMAT_MMDDYYHHMM,
        DATEFORMAT_DDMMYYHHMM,
        TIMEFORMAT_HHMM,
        TIMEFORMAT_HHMMSS,
        DATEFORMAT_MMMMDDYYYY,
        DATEFORMAT_MMMDDYYYYHHMMSS,
        DATEFORMAT_MMMDDYYYYHHMM,
        // Trip start and end: the month-name layout for the DD_MMM_YY_HH_MM_SS setting, else the US one.
        DATE_TIME_MEDIUM = DATEFORMAT_MMMDDYYYYHHMMSS, US_DATE_TIME = DATEFORMAT_MMDDYYYYHHMM,
    }

    /// <summary>
    /// Byte offsets of fields within a raw block 3 record; each field runs up to the next offset.
    /// </summary>
    public enum FieldOffsetsBlk3
    {
        RAWOFF3_CFGIDXNUM = 0,
        RAWOFF3_DATE = 2,
        RAWOFF3_SETPOINT = 5,
        RAWOFF3_O2 = 7,
        RAWOFF3_CO2 = 9,
        RAWOFF3_SENSORDATALEN = 11,
        RAWOFF3_EVENTDATALEN = 13
    }

    /// <summary>
    /// Byte offsets within a raw block 4 record, for example the container ID spans 11 bytes from
    /// 18 to 28.
    /// </summary>
    public enum FieldOffsetsBlk4
    {
        RAWOFF4_CFGHDRADDR = 0,
        RAWOFF4_CONTSERIAL = 2,
        RAWOFF4_CASERIAL = 10,
        RAWOFF4_CONTID = 18,
        RAWOFF4_CONTADDR = 29,
        RAWOFF4_CAADDR = 30,
        RAWOFF4_CFGOPTIONNUM = 31,
        RAWOFF4_LOGINTRVL = 32,
        RAWOFF4_LCLINDICES = 33,
        RAWOFF4_LCLLOGTYPES = 41,
        RAWOFF4_NWINDICES = 42,
        RAWOFF4_NWLOGTYPES = 50,
        RAWOFF4_LCLALARMS = 51,
    }

    /// <summary>
    /// The lower-cased name of each value is used as the data file extension, "raw" or "dcx".
    /// </summary>
    public enum FileType : int
    {
        RAW = 0,
        DCX
    }
}
