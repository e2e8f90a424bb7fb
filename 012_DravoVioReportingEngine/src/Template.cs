/*
 * Declares the report engine's enums and a catalogue of built-in report layouts. Template's
 * constructor fills a list with 54 ReportTemplate entries: nine report kinds for each of six
 * numeric system codes. GetTemplate finds one of them by SystemType and ReportTypeTemplate. The
 * ReportTemplate constructor turns those int codes into enum values and stores which header fields
 * a report shows. Many enums give several names to one value, so any spelling compares equal to
 * the member it aliases. The two static custom-template methods share one
 * CustomTemplateSerializer, created by whichever of them runs first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.ReportingEngine
{
    /// <summary>
    /// ReportTemplate's constructor casts its last int argument to this enum, so 0 gives STANDARD
    /// and 1 gives CUSTOM. Any other int still casts without error, to a value with no name.
    /// </summary>
    public enum ReportType
    {
        STANDARD = 0,
        CUSTOM
    };

    /// <summary>
    /// Each member is a distinct power of two from 0x1 to 0x4000, so members can be joined with |
    /// into one mask and tested with &amp;. For example, SETPOINT | DATE_RANGE is 0x9. The enum has
    /// no [Flags] attribute, so ToString on such a mask prints the number 9 rather than the member
    /// names.
    /// </summary>
    public enum ReportTemplateTypes
    {
        SETPOINT = 0x1,
        REPORT_TITLE = 0x2,
        CONTAINER_ID = 0x4,
        DATE_RANGE = 0x8,
        INTTEROGATION_DATE = 0x10,
        SW_NAME = 0x20,
        CONTSW_REV = 0x40,
        CONTSERIAL_NUM = 0x80,
        DCSW_REV = 0x100,
        DCSERIAL_NUM = 0x200,
        INTERR_COMMENT = 0x400,
        PROBE_CALIBRATION = 0x800,
        COLD_TREATMENT = 0x1000,
        /// <summary>
        /// Holds bit 0x2000; the three aliases below take this same bit, so a mask built from any
        /// of them tests the same way.
        /// </summary>
        TRIPWISE_RPT = 0x2000,
        // Names the trip-wise views use.
        TripWise = TRIPWISE_RPT, TripwiseRecords = TRIPWISE_RPT, TripWiseAlarm = TRIPWISE_RPT,
        /// <summary>
        /// Takes the next free bit, 0x4000. A new member must use a bit not yet taken, or it would
        /// overlap an existing member inside combined masks.
        /// </summary>
        UserLoggedEvent = 0x4000,
    }

    /// <summary>
    /// No member has an explicit value, so they number from 0 in declared order: SenHeading is 0,
    /// None is 4, SN is 5 and Normal is 8. Inserting a member in the middle shifts every later
    /// value, which matters wherever a style is stored or cast as an int.
    /// </summary>
    public enum StyleType
    {
        SenHeading,
        EventHeading,
        NewRecord,
        Bold,
        None,
        // Styles the report views give their own header rows.
        SN,
        heading1,
        Italic,
        Normal,
    }

    /// <summary>
    /// The first sixteen members number 0 to 15 in order, and Template's constructor relies on
    /// that. It casts the ints 1 to 9 straight to this enum, so 1 becomes SENSOR_RPT, 4 becomes
    /// GRAPHICAL_RPT and 9 becomes SENSOREVENT_RPT. Inserting a member before these would shift
    /// every such cast.
    /// </summary>
    public enum ReportTypeTemplate
    {
        UNKNOW_RPT,
        SENSOR_RPT,
        EVENT_RPT,
        ALARM_RPT,
        GRAPHICAL_RPT,
        CNTRLPRETRIPS_RPT,
        COLDTRTMNT_RPT,
        RAWDATA_RPT,
        SENSORDATA_RPT,
        SENSOREVENT_RPT,
        GRAPHICAL_LINEAR_TEMP_CHART_RPT,
        GRAPHICAL_CIRCULAR_TEMP_CHART_RPT,
        CUSTOM_RPT,
        TRIPWISE_RPT,
        GRAPHICAL_ACCTUAL_CHART_RPT,
        GRAPHICAL_BAR_CHART,
        // Names the report views use for the same report kinds.
        SENSOR = SENSOR_RPT, Sensor = SENSOR_RPT,
        /// <summary>
        /// Aliases carry no value of their own, so Enum.ToString on a shared value may print any
        /// one of its names. A switch also cannot have case labels for two names that share a
        /// value. RAW_DATA maps to SENSORDATA_RPT (8), while RawData further down maps to
        /// RAWDATA_RPT (7).
        /// </summary>
        RAW_DATA = SENSORDATA_RPT, SensorData = SENSORDATA_RPT,
        SHUTTLE_ACTIVE = EVENT_RPT, Event = EVENT_RPT,
        SENSOR_AND_EVENT = SENSOREVENT_RPT, SensorAndEvent = SENSOREVENT_RPT,
        COLD_TREATMENT_SUMMARY = COLDTRTMNT_RPT, ColdTreatmentSummary = COLDTRTMNT_RPT,
        CONTROLLER_PRETRIP_SUMMARY = CNTRLPRETRIPS_RPT, ControllerPretrips = CNTRLPRETRIPS_RPT,
        ALARM_ACTIVE = ALARM_RPT, AlarmSummary = ALARM_RPT,
        RAW_DATA_SETPOINT = RAWDATA_RPT, RawData = RAWDATA_RPT,
        /// <summary>
        /// TRIPWISE_RPT (13) gets six aliases across this line and the next, and all of them
        /// compare equal to it.
        /// </summary>
        TRIPWIZE_SUMMARY_REPORT = TRIPWISE_RPT, TripWiseSummary = TRIPWISE_RPT, TripWiseSummaryReport = TRIPWISE_RPT,
        TripwiseReport = TRIPWISE_RPT, TripWise = TRIPWISE_RPT, RPT_TRIP_WISE_ALARM = TRIPWISE_RPT,
        Graph = GRAPHICAL_RPT, ChartViewReport = GRAPHICAL_RPT, Line = GRAPHICAL_RPT,
        LineraTrackingReport = GRAPHICAL_LINEAR_TEMP_CHART_RPT, LinearGraphReport = GRAPHICAL_LINEAR_TEMP_CHART_RPT,
        Temprature = GRAPHICAL_LINEAR_TEMP_CHART_RPT,
        CircularTrackingReport = GRAPHICAL_CIRCULAR_TEMP_CHART_RPT, CircularGraphReport = GRAPHICAL_CIRCULAR_TEMP_CHART_RPT,
        TemperatureCircular = GRAPHICAL_CIRCULAR_TEMP_CHART_RPT,
        // Report kinds the shared report-settings views test for; this engine builds none of them.
        Standard = GRAPHICAL_BAR_CHART + 1, EventInterval, EventProximity, EventPullDown, EventMonthly, Detail, PowerBI, ULReport,
        /// <summary>
        /// These names continue the count that Standard starts on the line above. Standard is
        /// GRAPHICAL_BAR_CHART + 1 = 16, EventInterval is 17, ULReport is 23, FatalReport is 24 and
        /// TripWiseTemplate is 36, so none collides with a report kind above. A new kind added
        /// right after GRAPHICAL_BAR_CHART would take 16 and equal Standard.
        /// </summary>
        FatalReport, FatalReportAlone, S2Report, Speeding, Business, Fuel, Duration, OOR, DPR, Exceptions,
        ExceptionsTCS, UserLoggedTemplate, TripWiseTemplate,
    }

    /// <summary>
    /// Values run 0 to 5, then ONE_BYTE_NON_THERM_SIGNED_BYTE is set to 7, so 6 has no name. The
    /// members after it continue from 8: SIGNED_INTEGER is 8, ONE_BYTE_RELATIVE is 9, UNKNOWN is
    /// 10, OTHER is 11 and FOR_DEFECT_IN_OLD_FILES is 12. A format byte of 6 still casts without
    /// error but matches no member.
    /// </summary>
    public enum SensorFormatValues
    {
        BITMAP = 0,
        UNSIGNED_BYTE,
        UNSIGNED_INTEGER,
        ONE_BYTE_THERMISTOR,
        TWO_BYTE_THERISTOR_FLOAT,
        ONE_BYTE_NON_THERM_OR_SIGNED_BYTE,
        ONE_BYTE_NON_THERM_SIGNED_BYTE = 7,
        SIGNED_INTEGER,
        ONE_BYTE_RELATIVE,
        UNKNOWN,
        OTHER,
        FOR_DEFECT_IN_OLD_FILES,
        // Names the Android XML export (FileOperations.GetSensorValue) uses; its switch decodes them
        // as ReportHandler's switch decodes these formats, case for case and in the same order.
        SENS_EVT_FMT_U8 = UNSIGNED_BYTE, SENS_EVT_FMT_S16 = UNSIGNED_INTEGER, SENS_EVT_FMT_THERM = ONE_BYTE_THERMISTOR,
        /// <summary>
        /// Each alias takes the value of the member it names, so a format byte of 3 equals both
        /// ONE_BYTE_THERMISTOR and SENS_EVT_FMT_THERM. The aliases are not listed in numeric order;
        /// SENS_EVT_FMT_NOT_USED, for instance, is 0.
        /// </summary>
        SENS_EVT_FMT_SUPPLY_THERM = ONE_BYTE_NON_THERM_OR_SIGNED_BYTE, SENS_EVT_FMT_LUMBER_THERM = ONE_BYTE_NON_THERM_SIGNED_BYTE,
        SENS_EVT_FMT_RH = TWO_BYTE_THERISTOR_FLOAT, SENS_EVT_FMT_LOGMULT = SIGNED_INTEGER, SENS_EVT_FMT_NOT_USED = BITMAP,
        SENS_EVT_FMT_STR = ONE_BYTE_RELATIVE, SENS_EVT_FMT_FLOAT = UNKNOWN, SENS_EVT_NEW_FMT_SUPPLY_THERM = OTHER,
        SENS_EVT_NEW_FMT_LUMBER_THERM = FOR_DEFECT_IN_OLD_FILES,
    }

    /// <summary>
    /// Line is 0, so default(SeriesType) is Line.
    /// </summary>
    public enum SeriesType
    {
        Line,
        Bar
    }

    /// <summary>
    /// Numbered 0 to 3 in declared order, so default(TestResult) is PretripPass.
    /// </summary>
    public enum TestResult
    {
        PretripPass,
        Expired,
        Check,
        Pass
    }

    /// <summary>
    /// Event ids that GetEventMessage and FormatEventMsg switch on; each value is the N of the
    /// EventN parser it dispatches to.
    /// </summary>
    public enum EventDictionaryId
    {
        /// <summary>
        /// Values are explicit and leave gaps, so an event id such as 5 or 12 casts to an unnamed
        /// value. A switch over this enum sends such ids to its default branch, if it has one.
        /// </summary>
        EV_FAULT = 1, EV_GENERAL_WARNING = 2, EV_GENERAL_ALARM = 3, EV_ORIG_UNIT_CONFIG = 4, EV_UNIT_STATE = 6,
        EV_EC_EVENT_X = 7, EV_POWER_ON_RESET = 8, EV_CYCLE_CHANGE = 9, EV_DEFROSTCHANGE = 10, EV_DATETIME_CHANGED = 11,
        EV_PERISHABLE_SPLIT_STATE = 13, EV_FINAL_UNIT_CONFIG = 14, EV_IP_SCM_COMM_LOST = 18, EV_IP_SCM_COMM_NOACK = 19,
        EV_REMOTE_NETWORK_ALARM = 21, EV_EC_PWR_TRANS_EVENT = 22, EV_PROTO_CC_EVENT_RCVD = 24, EV_BATTERY_CHRG_XFR = 29,
        EV_DYN_ALARM_LIMIT_EFFECTIVE = 30, EV_LCD_UPDATE_EVENT_TX_UNIT = 31, EV_IP_TEMP_REC_EVENT = 32,
        EV_IP_TEMP_REC_ALARM = 33, EV_LCD_UPDATE_EVENT_RX_UNIT = 39, EV_NETWORK_ERROR = 40, EV_RESET = 50,
        EV_REG_SET_ERROR_RETURNED = 52, EV_IP_TEMP_REC_SEND_CONFIG_INFO = 53, EV_SAVE_AP_CONFIG_PARMS = 54,
        EV_DEFROST_INITIATEDBY_SENSOR = 58, EV_DEF_PARMS_CHANGED = 59, EV_PPD_PARAM_CHANGED = 63,
        EV_REMOTE_NETWORK_FUNCTION = 64, EV_NETWORK_DATA_TIMEOUT = 66, EV_USDA_TREATMENT_SUMMARY_DATA = 67,
        EV_USDA_COMMENT = 68, EV_SET_SUB_TYPE_PARMS = 77, EV_GET_SUB_TYPE_PARMS = 78, EV_SET_SUB_TYPE_PARMS_ACK = 82,
        EV_UY_LCDKEY = 88, EV_UY_VM_ADJUSTMENT_APPLIED = 141, EV_UY_CGA_RESPONSE_WITH_MODE = 143,
        EV_UY_SENSOR_RESPONSE = 144, EV_FAV_SENSOR_SETTINGS_UPDATED = 145, EV_UY_FORCE_ATMOS_TEST = 148,
        EV_UY_SET_SYS_OP_MODE_EVENT = 151, EV_UY_CSL_RESPONSE = 152,
    }

    /// <summary>System families whose graph points at midnight use the 0001-01-01 reference.</summary>
    public enum SYSTEM_TYPE { DCM_R, DCM_R_T }

    /// <summary>
    /// Events the temperature graph marks as OFF: 140 "Power State" with data byte 0, and 102 "All
    /// sensors out of range - Start".
    /// </summary>
    public enum DCXEventsEnum { CONTROL_RUN = 140, EVENT_SENSOR_OUT_OF_RANGE = 102 }

    /// <summary>0x8C - 0x00 : 140 - 0, as GenerateGraph tests them.</summary>
    public enum DATALOGGERCMDS_EVENTS { SMOKE_CONTROL = 0x8C }

    /// <summary>
    /// OFF is 0x00, the data byte paired with SMOKE_CONTROL; being 0, it is also
    /// default(SYST_SMOKE_ON).
    /// </summary>
    public enum SYST_SMOKE_ON { OFF = 0x00 }

    /// <summary>Trip-wise test identifiers, byte 0 of event 122.</summary>
    public enum TestIdentifier { CheckControllerModel }

    /// <summary>
    /// A DataContractSerializer writes only members marked [DataMember], so of this class's own
    /// members only the four id arrays are serialized. Each array stays null until a caller assigns
    /// it, because no constructor here sets them.
    /// </summary>
    [DataContract]
    public class CustomReportTemplate : ReportTemplate
    {
        [DataMember]
        public int[] selectedEventIds { get; set; }

        [DataMember]
        public int[] selectedSensorIds { get; set; }

        [DataMember]
        public int[] selectedAlarmIds { get; set; }

        [DataMember]
        public int[] selectedSystemTypeIds { get; set; }

        public CustomReportTemplate() { }

        public CustomReportTemplate(StreamingContext ctxt)
        {
        }

        public new void GetObjectData(StreamingContext context) { }

    }

    /// <summary>
    /// Holds one report kind for one system type, together with the header fields that report
    /// shows. The parameterless constructor leaves every flag false, NumVisiblePoints 0 and
    /// RptTitle null.
    /// </summary>
    public class ReportTemplate
    {
        /// <summary>
        /// Set only by the constructor's switch. For a code the switch has no case for, it keeps
        /// default(SystemType).
        /// </summary>
        public SystemType SysType { get; set; }
        public ReportTypeTemplate RptType { get; set; }
        public string RptTitle { get; set; }
        public bool IsListSelectable { get; set; }
        /// <summary>
        /// Every built-in template in Template passes 7 here.
        /// </summary>
        public int NumVisiblePoints { get; set; }
        public bool InclSetpoint { get; set; }
        public bool InclRptTitle { get; set; }
        public bool InclContainerID { get; set; }
        public bool InclDateRange { get; set; }
        public bool InclInterrDate { get; set; }
        public bool InclSWName { get; set; }
        public bool InclContSwRev { get; set; }
        public bool InclContSerialNum { get; set; }
        public bool InclDCSwRev { get; set; }
        public bool InclDCSerialNum { get; set; }
        public bool InclInterrComment { get; set; }
        public bool InclProbeCalData { get; set; }
        public bool InclColdTreatInit { get; set; }
        /// <summary>
        /// Cast from the constructor's isCustom int, where 0 is STANDARD and 1 is CUSTOM. Every
        /// built-in template passes 0.
        /// </summary>
        public ReportType ReportType { get; set; }

        /// <summary>
        /// The arguments are positional and mostly bool, so a call must follow the parameter order
        /// exactly. After numVisiblePoints come thirteen bools, running from inclSetpoint to
        /// inclColdTreatInit.
        /// </summary>
        public ReportTemplate(int sysType, int rptType, string rptTitle, bool isListSelectable, int numVisiblePoints, bool inclSetpoint, bool inclRptTitle, bool inclContainerID,
                              bool inclDateRange, bool inclInterrDate, bool inclSWName, bool inclContSwRev, bool inclContSerialNum, bool inclDCSwRev, bool inclDCSerialNum, bool inclInterrComment
                                , bool inclProbeCalData, bool inclColdTreatInit, int isCustom)
        {
            // Maps the numeric system code: 5 to ML2iRecip, 6 to ML2iScroll, 7 to ML2, 10 to
            // ML3Recip, 11 to ML3Scroll, 12 to ML3Janus and 13 to ML5Scroll. There is no default
            // branch, so any other code, such as the 0 used in Template, leaves SysType at
            // default(SystemType) and raises no error.
            switch (sysType)
            {
                case 5:
                    SysType = SystemType.ML2iRecip;
                    break;

                case 6:
                    SysType = SystemType.ML2iScroll;
                    break;

                case 7:
                    SysType = SystemType.ML2;
                    break;

                case 10:
                    SysType = SystemType.ML3Recip;
                    break;

                case 11:
                    SysType = SystemType.ML3Scroll;
                    break;

                case 12:
                    SysType = SystemType.ML3Janus;
                    break;

                case 13:
                    SysType = SystemType.ML5Scroll;
                    break;

            }
            // Cast with no range check. Template passes 1 to 9, which map to SENSOR_RPT through
            // SENSOREVENT_RPT.
            RptType = (ReportTypeTemplate)rptType;
            RptTitle = rptTitle;
            IsListSelectable = isListSelectable;
            NumVisiblePoints = numVisiblePoints;
            InclSetpoint = inclSetpoint;
            InclRptTitle = inclRptTitle;
            InclContainerID = inclContainerID;
            InclDateRange = inclDateRange;
            InclInterrDate = inclInterrDate;
            InclSWName = inclSWName;
            InclContSwRev = inclContSwRev;
            InclContSerialNum = inclContSerialNum;
            InclDCSwRev = inclDCSwRev;
            InclDCSerialNum = inclDCSerialNum;
            InclInterrComment = inclInterrComment;
            InclProbeCalData = inclProbeCalData;
            InclColdTreatInit = inclColdTreatInit;
            ReportType = (ReportType)isCustom;
        }

        public ReportTemplate() { }


        public void  GetObjectData(StreamingContext context)
        {
            
        }

        public ReportTemplate(StreamingContext ctxt)
        {
        }

    }

    /// <summary>
    /// Each instance builds its own list of built-in templates in its constructor, so a lookup
    /// needs a constructed Template. The custom-template methods are static and share one
    /// serializer across all instances.
    /// </summary>
    public class Template
    {
        /// <summary>
        /// Filled only by the constructor and read only by GetTemplate; no shown code adds or
        /// removes entries afterwards.
        /// </summary>
        private List<ReportTemplate> TemplateList;
        /// <summary>
        /// Created on first use by either static method and reused after that. If creating it
        /// throws, the field stays null and the next call tries again.
        /// </summary>
        private static CustomTemplateSerializer _customTemplateSerializer;
        private List<string> TemplatesList = new List<string>();

        /// <summary>
        /// Adds six blocks of nine templates, 54 in all, one block each for system codes 0, 12, 13,
        /// 5, 6 and 7. Each block holds report kinds 1 to 9 in order. Within every block, each kind
        /// uses the same flag pattern.
        /// </summary>
        public Template()
        {
            TemplateList = new List<ReportTemplate>();
            // Worked example of the argument order: system 0 and kind 1 (SENSOR_RPT),
            // list-selectable, 7 visible points. Every header flag is true except DC software
            // revision, DC serial number and cold treatment, and isCustom is 0 for STANDARD.
            TemplateList.Add(new ReportTemplate(0, 1, "Sensor Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(0, 2, "Event Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            // Differs from the Sensor Report entry only in two places: isListSelectable is false
            // and inclSetpoint is false.
            TemplateList.Add(new ReportTemplate(0, 3, "Alarm Summary Report", false, 7, false, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            // Keeps setpoint, title, container ID and software name. It turns off date range,
            // interrogation date, controller revision and serial number, comment and probe
            // calibration.
            TemplateList.Add(new ReportTemplate(0, 4, "Graph Report", true, 7, true, true, true, false, false, true, false, false, false, false, false, false, false, 0));
            TemplateList.Add(new ReportTemplate(0, 5, "Controller Pretrips Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            // The only kind with inclColdTreatInit true; like Alarm Summary, it leaves out the
            // setpoint.
            TemplateList.Add(new ReportTemplate(0, 6, "Cold Treatment Summary", true, 7, false, true, true, true, true, true, true, true, false, false, true, true, true, 0));
            TemplateList.Add(new ReportTemplate(0, 7, "Raw Data Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(0, 8, "Sensor Data Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(0, 9, "Sensor and Event Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));

            // Same nine kinds for code 12, which the constructor maps to ML3Janus; the flags match
            // the code 0 block line for line.
            TemplateList.Add(new ReportTemplate(12, 1, "Sensor Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(12, 2, "Event Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(12, 3, "Alarm Summary Report", false, 7, false, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(12, 4, "Graph Report", true, 7, true, true, true, false, false, true, false, false, false, false, false, false, false, 0));
            TemplateList.Add(new ReportTemplate(12, 5, "Controller Pretrips Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(12, 6, "Cold Treatment Summary", true, 7, false, true, true, true, true, true, true, true, false, false, true, true, true, 0));
            TemplateList.Add(new ReportTemplate(12, 7, "Raw Data Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(12, 8, "Sensor Data Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(12, 9, "Sensor and Event Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));


            // Code 13 maps to ML5Scroll, again with the same flags as the code 0 block.
            TemplateList.Add(new ReportTemplate(13, 1, "Sensor Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(13, 2, "Event Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(13, 3, "Alarm Summary Report", false, 7, false, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(13, 4, "Graph Report", true, 7, true, true, true, false, false, true, false, false, false, false, false, false, false, 0));
            TemplateList.Add(new ReportTemplate(13, 5, "Controller Pretrips Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(13, 6, "Cold Treatment Summary", true, 7, false, true, true, true, true, true, true, true, false, false, true, true, true, 0));
            TemplateList.Add(new ReportTemplate(13, 7, "Raw Data Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(13, 8, "Sensor Data Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(13, 9, "Sensor and Event Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));


           // Codes 5 and 6 map to ML2iRecip and ML2iScroll. Codes 10 and 11 (ML3Recip and
           // ML3Scroll) get no block, so GetTemplate returns null for those system types.
           TemplateList.Add(new ReportTemplate(5, 1, "Sensor Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(5, 2, "Event Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(5, 3, "Alarm Summary Report", false, 7, false, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(5, 4, "Graph Report", true, 7, true, true, true, false, false, true, false, false, false, false, false, false, false, 0));
            TemplateList.Add(new ReportTemplate(5, 5, "Controller Pretrips Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(5, 6, "Cold Treatment Summary", true, 7, false, true, true, true, true, true, true, true, false, false, true, true, true, 0));
            TemplateList.Add(new ReportTemplate(5, 7, "Raw Data Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(5, 8, "Sensor Data Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(5, 9, "Sensor and Event Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));



           TemplateList.Add(new ReportTemplate(6, 1, "Sensor Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(6, 2, "Event Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(6, 3, "Alarm Summary Report", false, 7, false, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(6, 4, "Graph Report", true, 7, true, true, true, false, false, true, false, false, false, false, false, false, false, 0));
            TemplateList.Add(new ReportTemplate(6, 5, "Controller Pretrips Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(6, 6, "Cold Treatment Summary", true, 7, false, true, true, true, true, true, true, true, false, false, true, true, true, 0));
            TemplateList.Add(new ReportTemplate(6, 7, "Raw Data Report", false, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(6, 8, "Sensor Data Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(6, 9, "Sensor and Event Report", true, 7, true, true, true, true, true, true, true, true, false, false, true, true, false, 0));

            // Code 7 (ML2) is the only block that turns on the DC software revision and DC serial
            // number. In its Graph Report entry, only the DC serial number is on.
            TemplateList.Add(new ReportTemplate(7, 1, "Sensor Report", true, 7, true, true, true, true, true, true, true, true, true, true, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(7, 2, "Event Report", false, 7, true, true, true, true, true, true, true, true, true, true, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(7, 3, "Alarm Summary Report", false, 7, false, true, true, true, true, true, true, true, true, true, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(7, 4, "Graph Report", true, 7, true, true, true, false, false, true, false, false, false, true, false, false, false, 0));
            TemplateList.Add(new ReportTemplate(7, 5, "Controller Pretrips Report", false, 7, true, true, true, true, true, true, true, true, true, true, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(7, 6, "Cold Treatment Summary", true, 7, false, true, true, true, true, true, true, true, true, true, true, true, true, 0));
            TemplateList.Add(new ReportTemplate(7, 7, "Raw Data Report", false, 7, true, true, true, true, true, true, true, true, true, true, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(7, 8, "Sensor Data Report", true, 7, true, true, true, true, true, true, true, true, true, true, true, true, false, 0));
            TemplateList.Add(new ReportTemplate(7, 9, "Sensor and Event Report", true, 7, true, true, true, true, true, true, true, true, true, true, true, true, false, 0));

        }

        /// <summary>
        /// List.Find walks the list in insertion order and returns the first entry that matches
        /// both keys, or null if none does. It returns null, for example, for ML3Recip, or for
        /// CUSTOM_RPT or any kind outside SENSOR_RPT to SENSOREVENT_RPT. An alias such as
        /// ReportTypeTemplate.Sensor finds the same entry as SENSOR_RPT because the two values are
        /// equal.
        /// </summary>
        public ReportTemplate GetTemplate(SystemType systype, ReportTypeTemplate rptType)
        {
            return TemplateList.Find(item => item.SysType == systype && item.RptType == rptType);
        }


        /// <summary>
        /// Returns true unless constructing the serializer throws. In that case one of the catch
        /// blocks logs which kind of exception occurred and sets the result to false, so no
        /// exception reaches the caller.
        /// </summary>
        public static bool SaveCustomReportTemplates(List<CustomReportTemplate> customTemplates)
        {

            bool isSave = true;

            // FileNotFoundException derives from IOException, so its catch must come first and
            // Exception must come last; otherwise the compiler rejects the later, more specific
            // catch as unreachable.
            try
            {
                if (null == _customTemplateSerializer)
                {
                    _customTemplateSerializer = new CustomTemplateSerializer();
                }
            }
            catch (FileNotFoundException)
            {
                MessageLogger.LogMessage("SaveCustomReportTemplates : EX : FileNotFoundException");
                isSave = false;
            }
            catch (IOException)
            {
                MessageLogger.LogMessage("SaveCustomReportTemplates : EX : FileLoadException");
                isSave = false;
            }
            catch (Exception)
            {
                MessageLogger.LogMessage("SaveCustomReportTemplates : EX : Exception");
                isSave = false;
            }

            return isSave;
        }

        /// <summary>
        /// Uses the same lazy creation and the same catch order as SaveCustomReportTemplates, and
        /// logs under its own method name. Exceptions are logged and swallowed, so the caller sees
        /// only the returned value.
        /// </summary>
        public static List<CustomReportTemplate> GetCustomReportTemplates()
        {
            List<CustomReportTemplate> customReport = null;

            try
            {
                if (null == _customTemplateSerializer)
                {
                    _customTemplateSerializer = new CustomTemplateSerializer();
                }
            }
            catch (FileNotFoundException)
            {
                MessageLogger.LogMessage("GetCustomReportTemplates : EX : FileNotFoundException");
            }
            catch (IOException)
            {
                MessageLogger.LogMessage("GetCustomReportTemplates : EX : FileLoadException");
            }
            catch (Exception)
            {
                MessageLogger.LogMessage("GetCustomReportTemplates : EX : Exception");
            }
            return customReport;
        }

    }

    /// <summary>
    /// A value type pairing a result string with an int; a default instance has strResult null and
    /// iValue 0. Being internal, it is visible only inside this assembly.
    /// </summary>
    internal struct Event24Enums
    {
        public string strResult;
        public int iValue;
    };
}
