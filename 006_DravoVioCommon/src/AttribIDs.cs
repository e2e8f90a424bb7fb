/*
 * Defines three integer enums shared across the program: attribute IDs, attribute data-source
 * kinds and attribute format codes. Only AttribIDs gives each value one name. The other two give
 * many names to the same number, so code written against different naming sets compares and
 * switches on identical values. Because aliases are equal values, a switch can hold only one case
 * label per value, and a second label with the same value fails to compile.
 */
namespace DravoVio.Common
{
    /// <summary>
    /// The values are not contiguous and not in declaration order: 7 is unused. Enum.GetValues
    /// returns members sorted by value, so it lists CONT_CONFIG_WORD6 (855) after
    /// CONTPARAM_DUR_LOW_SPEED_FLAG (780), not after CONT_CONFIG_WORD5.
    /// </summary>
    public enum AttribIDs
    {
        CONT_TEMP_SETPOINT = 1,
        PRIMARY_RETURN_TEMP = 2,          
        PRIMARY_SUPPLY_TEMP = 3,          
        CONTROL_MODE = 4,             
        CONTAINER_ID = 5,              
        COMPRESSOR_HOUR_METER = 6,
        /// <summary>
        /// Each name ending in ALLWORDS, ALL_PARAMS, ALL_DATA or ALL takes the value just below the
        /// members that share its prefix. For example, CONT_CONFIG_ALLWORDS is 8 and WORD1 to WORD5
        /// are 9 to 13.
        /// </summary>
        CONT_CONFIG_ALLWORDS = 8,             
        CONT_CONFIG_WORD1 = 9,           
        CONT_CONFIG_WORD2 = 10,            
        CONT_CONFIG_WORD3 = 11,     
        CONT_CONFIG_WORD4 = 12,           
        CONT_CONFIG_WORD5 = 13,         
        /// <summary>
        /// WORD6 and WORD7 break the 9 to 13 run. An offset added to CONT_CONFIG_WORD1 reaches only
        /// WORD5 (9 + 4 = 13), and 9 + 5 = 14 is CONFIG_MODEL_NO.
        /// </summary>
        CONT_CONFIG_WORD6 = 855,      
        CONT_CONFIG_WORD7 = 856,     
        CONFIG_DB_IDENTIFIER = 857,     
        CONFIG_MODEL_NO = 14,         
        CONTPARAM_ALL_PARAMS = 15,             
        CONTPARAM_DEFROST_INTERVAL = 16,     
        CONTPARAM_TEMP_UNITS = 17,     
        CONTPARAM_FAILURE_ACTION = 18,     
        CONTPARAM_INRANGE_TOLERANCE = 19,     
        CONTPARAM_STAGGER_STARTTIME = 20,     
        CONTPARAM_CURRENT_LIMIT = 21,     
        CONTPARAM_HUMIDITY_SETPOINT = 22,     
        CONTPARAM_ECONOMY_MODE = 23,         
        CONTPARAM_BULB_MODE = 24,         
        CONTPARAM_EVAP_FAN_SPEED = 25,         
        CONTPARAM_VARIABLE_DTS = 26,     
        DATACORDER_SOFTWARE_REV = 27,     
        CA_SERIAL_NUMBER = 28,     
        CONT_SERIAL_NUMBER = 29, 
        LAST_TRIP_START = 30,             
        NUM_RECORDS_RECORDED = 31,     
        FIRST_DAY_RECORDED = 32,         
        PROBECAL_ALL_DATA = 33,             
        PROBECAL_ICEBATH_TEMP = 34,     
        PROBECAL_USDA1_FLAG = 35,     
        PROBECAL_USDA2_FLAG = 36,     
        PROBECAL_USDA3_FLAG = 37,     
        PROBECAL_CARGO_FLAG = 38,     
        PROBECAL_USDA1_OFFSET = 39,         
        PROBECAL_USDA2_OFFSET = 40,     
        PROBECAL_USDA3_OFFSET = 41,     
        PROBECAL_CARGO_OFFSET = 42,         
        DATACORDER_DATETIME = 43,         
        CONT_SOFTWARE_REV = 44,         
        DATACORDER_CONFIG = 45,             
        DCCONFIG_CONTR_ADDRESS = 46,     
        DCCONFIG_CA_ADDRESS = 47,         
        DCCONFIG_CONFIG_OPTION_NO = 48,     
        DCCONFIG_LOGGING_INTERVAL = 49,     
        DCCONFIG_LOCAL_SENSOR_INDICES = 50,     
        DCCONFIG_NETWORK_SENSOR_INDICES = 51,     
        DCCONFIG_LOCAL_SENSOR_LOG_TYPES = 52,     
        DCCONFIG_NETWORK_SENSOR_LOG_TYPES = 53,     
        DCCONFIG_LOCAL_SENSOR_ALARM_FLAGS = 54,     
        DATACORDER_SERIAL_NUMBER = 55,        
        CURRPROBE_TEMPS_ALL = 56,             
        CURRPROBE_TEMPS_USDA1 = 57,     
        CURRPROBE_TEMPS_USDA2 = 58,         
        CURRPROBE_TEMPS_USDA3 = 59,         
        CURRPROBE_TEMPS_CARGO = 60,             
        ISO_TRIP_HEADER = 61,     
        PCAL_DATA_FOR_INTERR = 62,     
        /// <summary>
        /// A second run starts at 101. OVERRIDE_ENABLE (700) is declared inside it, but the run
        /// resumes at 105 and ends at 111.
        /// </summary>
        NEW_TRIP_START = 101,     
        USDA_TRIP_COMMENT = 102,     
        INACTIVATE_ALARM88 = 103,     
        NEW_PROBECAL_VALUES = 104, 
        OVERRIDE_ENABLE = 700,     
        CONTPARAM_AIR_SLIDE_MODE = 105,        
        CONTPARAM_AIR_SLIDE_OPENING = 106,    
        CONTPARAM_AIR_SLIDE_TIMER = 107,     
        CONTPARAM_VAR_AIR_SLIDE_TEMP = 108,     
        CONTPARAM_VAR_ECON_TEMP = 109,    
        CONTPARAM_MAX_CO2_LIMIT = 110,    
        CONTPARAM_MIN_O2_LIMIT = 111,    
        CONTPARAM_AIR_FLOW_DISPLAY_UNITS = 778,
        ML2_DC_CONTAINER_ID = 701,
        CONTPARAM_EVP_FAN_PULSING = 779,
        CONTPARAM_DUR_LOW_SPEED_FLAG = 780,
        CUSTOM_CONFIG_IDENTIFIER = 858
    }

    public enum AttributeDataSourceType
    {
        /// <summary>
        /// Members without a value count up from the previous one, so Pressure is 1 through Flow at
        /// 7. 8 is unused, and UnDefined is set to 9.
        /// </summary>
        Temperature = 0, Pressure, Voltage, Current, DateTime, Percent, Calculated, Flow, UnDefined = 9,
        // Names MLAttribute uses.
        NOT_APPLICABLE = UnDefined, TemperatureActual = Temperature, EconomizerFlow = Flow,
        // Names the strategy tables use; each table names the roles its own way (raw values,
        // temperatures, pressures, voltages, percentages, air flow).
        None = UnDefined, Enumeration = UnDefined, ULLONG = UnDefined, Ascii = UnDefined, PresentValue = UnDefined,
        /// <summary>
        /// Each alias takes exactly the value on its right: TemperatureDeltaT is 1 and
        /// TemperatureCelsius below is 5. Compares and case labels therefore go by those numbers.
        /// </summary>
        Temp = Temperature, Self = Temperature, TemperatureFahrenheit = Temperature, TemperatureDeltaT = Pressure,
        Battery = Voltage, TemperatureDifference = Voltage, Percentage = Percent, GasImpDecPlace = Percent,
        TemperatureCelsius = Percent, CMH = Flow, Airflow = Flow, Length = Flow, Humidity = Flow,
    }
    /// <summary>
    /// Enum.ToString on a format code may print a name from any of the three sets, and Enum.Parse
    /// accepts every one of them.
    /// </summary>
    public enum AttributeType
    {
        ATT_1_BYTE_BITMAP = 1,
        ATT_2_BYTE_BITMAP = 2,
        ATT_UNSIGNED_BYTE = 3,
        ATT_UNSIGNED_INT = 4,
        ATT_UINT_DIV_10 = 5,
        ATT_UINT_100 = 6,
        ATT_SIGNED_INT = 7,
        ATT_SINT_100 = 8,
        ATT_FLOATING_POINT = 9,
        ATT_BYTE_ARRAY = 10,
        ATT_TEXT = 11,
        ATT_COMPOSITE = 12,
        ATT_DC_DATE_MMDDYY = 13,
        ATT_DC_DATETIME_MMDDYYHHMM = 14,
        ATT_DC_TIMEDATE_HHMMDOWMMDDYY = 15,
        ATT_UINT_10 = 16,
        // Names MLAttribute gives the format IDs 1 to 16.
        Byte = 1, Decimal, BitEncoded, BigEndiean, FixedPoint, TempDivide100, SignedHex, TempRes01F, Float, Array,
        Ascii, Raw, MMDDYY, MMDDYYHHMM, HHMMDDMYY, FixedPoint10,
        // Names the monitor and parameter displays switch on, each the format whose decoded value
        // its case handles; the cases that show nothing have values of their own.
        Bit = BitEncoded, Enum = BitEncoded, Short = BigEndiean, Int16_NoSign = BigEndiean, UShort = Decimal,
        UnsignedInt16 = Decimal, Sshort = SignedHex, Int16 = SignedHex, Status = TempDivide100,
        TemperatureStatus = TempRes01F, SByte = TempRes01F, Single = Float, String = Ascii, BitArray = Array,
        /// <summary>
        /// Unknown is 0, below every format code. UnsignedInt8 starts a new run at 17, so
        /// Unsigned8High, SByteAB10 and SByteAB30 are 18, 19 and 20.
        /// </summary>
        EventName = FixedPoint10, Unknown = 0, UnsignedInt8 = 17, Unsigned8High, SByteAB10, SByteAB30,
    }
}
