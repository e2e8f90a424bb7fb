/*
 * Builds report output from an interrogation request: header text, a per-type data section and a
 * quoted text header for sensor export. The constructor prepares lookup data: it loads an event
 * parser assembly, fills a table of four result labels and fills fixed lists of alarm and event
 * ids. It also loads the event acronym list and takes its hidden subset. GenerateReport stores the
 * request's dates and custom-report ids in instance fields, fills header fields according to the
 * template's include flags, and calls the population routine for the report type. After that call
 * it sets titles and the date range and inserts the export header lines ahead of any export data.
 * GenerateTemperatureGraph forces the set point option on the request and hands it to the graph
 * population routine.
 */
#region References
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.ReportClass;
using DravoVio.Common.Resources;
using DravoVio.DataPlugin;
using DravoVio.OfflineServicesBase;
using DravoVio.Utilities;
using System.Reflection;
using System.Linq;
#endregion

namespace DravoVio.ReportingEngine
{
    /// <summary>Class of Report Handler.</summary>
    public partial class ReportHandler
    {
        /// <summary>The arstr result</summary>
        private Event24Enums[] _arstrResult;
        /// <summary>The events acronym list</summary>
        private List<EventAcronym> _eventAcrnymList { get; set; }
        /// <summary>The event message time lapse</summary>
        private bool _evtMsgTimeLapse = false;
        /// <summary>The alarm events</summary>
        private List<int> _alarmEvents;
        /// <summary>
        /// Filled in the constructor with the entries of _eventAcrnymList whose Hidden flag is
        /// true; it is a separate list built by FindAll.
        /// </summary>
        private List<EventAcronym> hiddenEvents;
        /// <summary>The alarms summary</summary>
        private List<AlarmSummary> _alarmsSummary;
        /// <summary>The check for custom report</summary>
        private bool isCustomReport;
        /// <summary>The event data</summary>
        private List<EventInstance> Eventdata;
        /// <summary>The sensor configuration list</summary>
        private List<DCXSensorCfg> sensorConfigList;
        /// <summary>The sensordata in daily recored</summary>
        private List<EventInstance> SensordataInDailyRec;
        /// <summary>Checking sensor congigregion visiable.</summary>
        private bool _isSensorConfigVisible;
        /// <summary>The DCX parser</summary>
        private DCXParser _dcxParser;
        /// <summary>The previous record configuration address</summary>
        private int _prevRecordConfigAdress;

        /// <summary>
        /// Static, so one list is shared by every ReportHandler instance rather than kept per
        /// instance.
        /// </summary>
        private static List<RTDStatusDetails> RTDSTATUSLIST;
        /// <summary>The string USDA Max Calue</summary>
        private const float MAX_USDA = 32000;
        ///<summary>The string USDA Min Value</summary>
        private const float MIN_USDA = -32000;
        /// <summary>The sensor export tag</summary>
        const string SENSOR_EXPORT_TAG = "\"";
        /// <summary>The string off value</summary>
        private const float OFF_VALUE = 55.55f;
        /// <summary>The string negative off value</summary>
        private const float OFF_VALUEN = -55.55f;
        /// <summary>The ISO field delimiter value</summary>
        private const int ISO_FIELD_DELIMITER_VAL = 170;
        /// <summary>The assembly path</summary>
        private string sAssemblyPath;
        /// <summary>The assembly</summary>
        private Assembly assembly;
        /// <summary>The _start daterecord</summary>
        private DateTime _startdaterecord;
        /// <summary>The _end daterecord</summary>
        private DateTime _enddaterecord;
        /// <summary>The _interrogation date</summary>
        private DateTime _interrogationdate;
        /// <summary>The _evt message time</summary>
        private DateTime _evtMsgTime;
        /// <summary>The Report interval date</summary>
        private DateTime ReportIntervalDate;
        /// <summary>The Record Start Date</summary>
        private DateTime RecordStartDate;
        /// <summary>The Current Sytem Type</summary>
        private SystemType _currentSysType;
        /// <summary>The Event System Type</summary>
        private SystemType _eventSysType;
        /// <summary>The Current Software Revision</summary>
        private int _currentSWRev;
        /// <summary>The event minute time</summary>
        private string EVNT_MIN_TIME = "00:00";
        /// <summary>The event maximum time</summary>
        private TimeSpan EVNT_MAX_TIME = new TimeSpan(23, 59, 00);
        /// <summary>The cold treatment logging interval</summary>
        private int ColdtrmntLoggingInterval = 0;
        /// <summary>The event text</summary>
        private string _eventText = string.Empty;
        /// <summary>The event24 message</summary>
        private string _evt24Message = string.Empty;
        /// <summary>The setpoint data</summary>
        private string _setpointdata = string.Empty;
        ///<summary>Container Serial data</summary>
        private string _containerserialdata = string.Empty; 
        /// <summary>The event identifier list</summary>
        private List<int> _eventIDList = new List<int>(47);
        /// <summary>The custom alarm ids</summary>
        private int[] _customAlarmIds;
        /// <summary>The custom event ids</summary>
        private int[] _customEventIds;
        /// <summary>The sensor export header coll</summary>
        private List<string> SensorExportHeaderColl = new List<string>();
        /// <summary>The sensor export data coll</summary>
        public List<string> _sensorExportDataColl = new List<string>();
        /// <summary>The get cold treatment items</summary>
        private List<ColdTreatment> _coldtrmntlist = new List<ColdTreatment>();
        /// <summary>The off sen value</summary>
        private string _offSenVal = string.Empty;
        /// <summary>The out RNG sen value</summary>
        string _outRngSenVal = string.Empty;
        /// <summary>The string _setpoint</summary>
        private float Setpoint;
        /// <summary>The dictionary to store the listed sensors.</summary>
        private Dictionary<int, double> Graphsensorslisted = new Dictionary<int, double>();
        /// <summary>
        /// Gets or sets the maximum sensor value.
        /// </summary>
        /// <value>The maximum sensor value.</value>
        public double? MaxSensorValue = 0;
        /// <summary>
        /// Gets or sets the minimum sensor value.
        /// </summary>
        /// <value>The minimum sensor value.</value>
        public double? MinSensorValue = 0;
        /// <summary>The empty string</summary>
          private string emptyString = string.Empty;
        /// <summary>Temperature Sensor And Event Report Data Collection</summary>
        private List<SensorList> _senandeventcolle = new List<SensorList>();
        /// <summary>Alarm Summary Data Collection</summary>
        private List<SensorList> _alarmsummcolle = new List<SensorList>();
        /// <summary>Cold Treatment Report Data Collection</summary>
        private List<SensorList> _ColdTrtmntCollection = new List<SensorList>();
        /// <summary>Trip Wise REport Data Collection</summary>
        private List<SensorList> _TripWiseCollection = new List<SensorList>();
        /// <summary>Grid Data Collection</summary>
        private List<ReportTextViewObjects> _TripWisegridCollection = new List<ReportTextViewObjects>();
        /// <summary>Graph Filtered Sensor Data</summary>
        public Dictionary<int, List<GraphSensorData>> _FilteredGraphSensorDataDictonary;
        /// <summary>The total sensor count</summary>
        private int _TotalSensorCount = -1;
        /// <summary>The interval status</summary>
        string IntervalStatus = string.Empty;
        /// <summary>The summary</summary>
        List<List<AlarmSummary>> lstSummary;
        /// <summary>The no of visible points</summary>
        private int _NoOfVisiblePoints = 0;
        /// <summary>The number visible dates</summary>
        private int _NumVisibleDates = 0;
        /// <summary>The previous point date</summary>
        private DateTime _PrevPointDate;
        /// <summary>The visible date counter</summary>
        private int _VisibleDateCounter;
        /// <summary>The no of visible points</summary>
        private int _iNoOfVisiblePoints = 0;
        /// <summary>The previous date</summary>
        private DateTime _PrevDate;
        /// <summary> The formatting time </summary>
        private string _formattingTime = string.Empty;
        /// <summary>
        /// The ReportHandler constructor
        /// </summary>
        public ReportHandler()
        {
            // Load the Event Parser Assembly from Bin folder
            // Initialise the _arstrResult
            AssemblyName an = new AssemblyName("DravoVio.EventParser");
            // Assembly.Load resolves the name through normal runtime probing and throws if the
            // assembly cannot be found. There is no try block here, so that exception leaves the
            // constructor and no handler is created.
            assembly = Assembly.Load(an);
            // The four slots are written through the array element with no new object first, so
            // Event24Enums has to be a value type. If it were a class, each slot would start as
            // null and the next line would throw. Each slot's iValue equals its index, 0 to 3, so
            // the array can be indexed by that value.
            _arstrResult = new Event24Enums[4];
            _arstrResult[0].iValue = 0;
            _arstrResult[0].strResult = "Not Run";
            _arstrResult[1].iValue = 1;
            _arstrResult[1].strResult = "Failed";
            _arstrResult[2].iValue = 2;
            _arstrResult[2].strResult = "Skip";
            _arstrResult[3].iValue = 3;
            _arstrResult[3].strResult = "Passed";
            // The parser is taken from a static accessor instead of being constructed, and the
            // reference is kept for the life of this handler.
            _dcxParser = DCXParser.GetInstance();
            // The capacity of 7 matches the seven ids added below. Membership in this list is what
            // marks an event id as an alarm in this class.
            _alarmEvents = new List<int>(7);
            _alarmEvents.Add(10);
            _alarmEvents.Add(11);
            _alarmEvents.Add(29);
            _alarmEvents.Add(52);
            _alarmEvents.Add(78);
            _alarmEvents.Add(88);
            _alarmEvents.Add(112);
            // The value -1 is cast to SystemType and passed as it stands; the returned list
            // becomes the acronym source for the hidden-event filter below.
            _eventAcrnymList = DCXDataPlugin.GetEventList((SystemType)(-1));
            hiddenEvents = _eventAcrnymList.FindAll(evt => evt.Hidden);
            // The initial capacity of 47 matches the 47 ids added here. Insertion order is kept
            // and the list is not fully ascending (141 follows 145), so lookups must use a linear
            // search such as Contains rather than a binary search.
            _eventIDList.Add(1);
            _eventIDList.Add(2);
            _eventIDList.Add(3);
            _eventIDList.Add(4);
            _eventIDList.Add(6);
            _eventIDList.Add(7);
            _eventIDList.Add(8);
            _eventIDList.Add(9);
            _eventIDList.Add(10);
            _eventIDList.Add(11);
            _eventIDList.Add(13);
            _eventIDList.Add(14);
            _eventIDList.Add(18);
            _eventIDList.Add(19);
            _eventIDList.Add(21);
            _eventIDList.Add(22);           
            _eventIDList.Add(24);
            _eventIDList.Add(29);
            _eventIDList.Add(30);
            _eventIDList.Add(31);
            _eventIDList.Add(32);
            _eventIDList.Add(33);
            _eventIDList.Add(39);
            _eventIDList.Add(40);
            _eventIDList.Add(50);
            _eventIDList.Add(52);
            _eventIDList.Add(53);
            _eventIDList.Add(54);
            _eventIDList.Add(58);
            _eventIDList.Add(59);
            _eventIDList.Add(63);
            _eventIDList.Add(64);
            _eventIDList.Add(66);
            _eventIDList.Add(67);
            _eventIDList.Add(68);
            _eventIDList.Add(69);
            _eventIDList.Add(77);
            _eventIDList.Add(78);
    _eventIDList.Add(82);
            _eventIDList.Add(88);
    _eventIDList.Add(143);
    _eventIDList.Add(144);
    _eventIDList.Add(145);
    _eventIDList.Add(141);
    _eventIDList.Add(148);
    _eventIDList.Add(151);
    _eventIDList.Add(152);

}

        /// <summary>Generates the report.</summary>
        /// <param name="generateReport">The generate report.</param>
        /// <param name="isgrid">if set to <c>true</c> [isgrid].</param>
        /// <returns>Returns the Report Text View Objects</returns>
        public async Task<List<ReportTextViewObjects>> GenerateReport(GenerateReportProcessRequest generateReport, bool isgrid)
        {
            // Any exception below is logged and swallowed, and the method still returns
            // generateReport.TextViewObjetcs. A caller therefore gets whatever the list held when
            // the failure happened, never an exception.
            try
            {
                // The request carries the dates, template, sensor and record lists; the header
                // object is filled in place and is not returned.
                GrenerateReportRequest request = generateReport.Request;
                ReportHeader repheader = generateReport.Header;

                bool includeControllerSetPoint = request.IncludeControllerSetPoint;
                ReportTypeTemplate reportType = request.Rpttype;
                DateTime fromDate = request.Startrecord;
                DateTime toDate = request.Endrecord;
                DateTime LastTripStartDate = request.LastTripStartDateref;
                DateTime interrgdate = request.Intrgdate;
                List<DCXSensorCfg> _selecSenlist = request.SelecSenlist;
                List<HeaderRecord> _recordsList = request.RecordsList;
                ReportHeaderFooterInfo reportHeaderFooterInfo = request.ReportHeaderFooterInfo;

                // The custom-template check runs only for non-grid calls or when
                // CommonData.IsGridCustom is set. On other grid calls isCustomReport and the
                // custom id arrays keep the values from an earlier call on this instance, or false
                // and null on a fresh one.
                if (!isgrid || CommonData.IsGridCustom)
                {
                    isCustomReport = request.ReportTemplate != null && request.ReportTemplate.ReportType == ReportType.CUSTOM;
                    if (isCustomReport)
                    {
                        // The cast throws InvalidCastException if a template reports CUSTOM but is
                        // not a CustomReportTemplate; the outer catch then ends the method before
                        // any header field is written.
                        _customAlarmIds = ((CustomReportTemplate)request.ReportTemplate).selectedAlarmIds;
                        _customEventIds = ((CustomReportTemplate)request.ReportTemplate).selectedEventIds;
                    }
                }
                MessageLogger.LogMessage("ZZZZ >>Enter GenerateReport " + reportType);
                // The range and interrogation date are kept in fields before the dispatch below,
                // so the ReportDate text later in this method is built from these stored values.
                _startdaterecord = fromDate;
                _enddaterecord = toDate;
                _interrogationdate = interrgdate;

                // The system configuration label is the one header field set whether or not a
                // template is supplied.
                repheader.SysConfiguration = MessageResource.Report_HDR_SYS;

                // With no template, every header field below except TempUnits-independent
                // SysConfiguration stays as the caller supplied it. The report date is also left
                // unset, because InclDateRange is only checked on a non-null template.
                if (request.ReportTemplate != null)
                {
                    if (request.ReportTemplate.InclInterrDate)
                    {

                        // The date is formatted with the resource date pattern and appended
                        // directly after the resource label, with no separator added.
                        repheader.InterrogatedOn = string.Format("{0}{1}", MessageResource.Report_HDR_INTEROGATED, _interrogationdate.ToString(MessageResource.ViewData_DATEFORMAT));
                    }
                    // ExtractedBy is written whenever a template exists. TrimEnd removes trailing
                    // NUL characters from the fixed-length text; a null ExtractedBy would throw
                    // here and be caught below.
                    repheader.ExtractedBy = string.Format("{0}{1}", MessageResource.Report_HDR_EXTRD, request.ReportHeaderFooterInfo.ExtractedBy.TrimEnd('\0'));

                    if (request.ReportTemplate.InclContSwRev)
                    {
                        repheader.CntrlSW = string.Format("{0}{1}", MessageResource.Report_HDR_CNTRLSW, request.ReportHeaderFooterInfo.ContSWVersion);
                    }
                    if (request.ReportTemplate.InclContSerialNum)
                    {
                        repheader.CntrlSerial = String.Format("{0}{1}", MessageResource.Report_HDR_CNTRLSERIAL, request.ReportHeaderFooterInfo.ContSerNum);
                    }

                    if (request.ReportTemplate.InclDCSwRev)
                    {
                        repheader.DCSW = string.Format("{0}{1}", MessageResource.Report_HDR_DCSW, request.ReportHeaderFooterInfo.DCSWVersion);
                    }

                    if (request.ReportTemplate.InclDCSerialNum)
                    {
                        repheader.DCSerial = String.Format("{0}{1}", MessageResource.Report_HDR_DCSERIAL, request.ReportHeaderFooterInfo.DCSerNum);
                    }
                    if (request.ReportTemplate.InclInterrComment)
                    {
                        // Trailing NUL and 0xFF characters are stripped, so padding in the comment
                        // field does not reach the header or the export.
                        repheader.Comment = request.ReportHeaderFooterInfo.InterrogationComment.TrimEnd('\0', (char)255);
                    }

                    // The unit label comes from the application-wide setting, so it matches the
                    // branch chosen for the probe readings below.
                    repheader.TempUnits = string.Format("{0}{1}", MessageResource.Report_HDR_TMPUNITS, ApplicationOptions.TemperatureUnit);

                    ReportHeaderFooterInfo info = request.ReportHeaderFooterInfo;
                    if (request.ReportTemplate.InclProbeCalData)
                    {
                        // In Celsius a reading is printed only when it is strictly between -51 and
                        // 51, using one decimal place; anything else prints OUTRNG. For example,
                        // 12.34 prints "12.3", 50.96 rounds to "51.0", and exactly 51 prints
                        // OUTRNG.
                        if (ApplicationOptions.TemperatureUnit == TemperatureUnits.CELSIUS)
                        {
                            repheader.ProbeCalib = string.Format("{0}{1} {2} {3} {4} {5} {6} {7} {8}", MessageResource.Report_HDR_PROBE,
                                "USDA1", ((info.USDA1Reading > -51) && (info.USDA1Reading < 51)) ? string.Format("{0:0.0}", info.USDA1Reading) : "OUTRNG",
                                "USDA2", ((info.USDA2Reading > -51) && (info.USDA2Reading < 51)) ? string.Format("{0:0.0}", info.USDA2Reading) : "OUTRNG",
                                "USDA3", ((info.USDA3Reading > -51) && (info.USDA3Reading < 51)) ? string.Format("{0:0.0}", info.USDA3Reading) : "OUTRNG",
                                "Cargo", ((info.CargoReading > -51) && (info.CargoReading < 51)) ? string.Format("{0:0.0}", info.CargoReading) : "OUTRNG");
                        }
                        else
                        {
                            // Each reading is converted first and then range-checked on the
                            // converted value. The bounds -59.8 and 124 are exclusive. With F = C
                            // × 9/5 + 32, -51 gives exactly -59.8, while 51 gives 123.8, so the
                            // upper limit is a little wider than the Celsius one.
                            float USDA1F = 0, USDA2F = 0, USDA3F = 0, CargoF = 0;
                            // If a conversion throws, UsdaConversion logs the error and leaves the
                            // target at its initial 0. Because 0 is inside the range, that reading
                            // then prints as "0.0" rather than OUTRNG.
                            UsdaConversion(info.USDA1Reading, ref USDA1F);
                            UsdaConversion(info.USDA2Reading, ref USDA2F);
                            UsdaConversion(info.USDA3Reading, ref USDA3F);
                            UsdaConversion(info.CargoReading, ref CargoF);
                            repheader.ProbeCalib = string.Format("{0}{1} {2} {3} {4} {5} {6} {7} {8}", MessageResource.Report_HDR_PROBE,
                                "USDA1", ((USDA1F > -59.8) && (USDA1F < 124)) ? string.Format("{0:0.0}", USDA1F) : "OUTRNG",
                                "USDA2", ((USDA2F > -59.8) && (USDA2F < 124)) ? string.Format("{0:0.0}", USDA2F) : "OUTRNG",
                                "USDA3", ((USDA3F > -59.8) && (USDA3F < 124)) ? string.Format("{0:0.0}", USDA3F) : "OUTRNG",
                                "Cargo", ((CargoF > -59.8) && (CargoF < 124)) ? string.Format("{0:0.0}", CargoF) : "OUTRNG");
                        }
                    }
                }
                // Only the six listed sensor and event types, cold treatment and alarm summary
                // produce data here. The graph types, CUSTOM_RPT and every other value, including
                // TRIPWISE_RPT, fall through with nothing added, so the header steps below still
                // run.
                switch (reportType)
                {
                    case ReportTypeTemplate.SENSOR_RPT:
                    case ReportTypeTemplate.EVENT_RPT:
                    case ReportTypeTemplate.CNTRLPRETRIPS_RPT:
                    case ReportTypeTemplate.RAWDATA_RPT:
                    case ReportTypeTemplate.SENSORDATA_RPT:
                    case ReportTypeTemplate.SENSOREVENT_RPT:
                        // request.SelecSenlist is the same list already held in _selecSenlist. The
                        // text view list is passed in so the callee can add rows to the object
                        // this method returns.
                        await PopulateData(request.SelecSenlist, request, _recordsList, reportType,
                                     generateReport.TextViewObjetcs, generateReport.SelectedSensorsList, repheader);
                        break;
                    case ReportTypeTemplate.COLDTRTMNT_RPT:
                        // The title is set before the data call, in the form "<resource text>
                        // <container id>", and the header title step below depends on that form.
                        repheader.ReportTitle = string.Format("{0} {1}", MessageResource.ViewData_Header_ColdTrmnt, request.ReportHeaderFooterInfo.ContainerID);
                        await GetColdTreatmentDataSource(_recordsList, fromDate, toDate, LastTripStartDate, _selecSenlist,
                                generateReport.SelectedSensorsList, repheader, generateReport.TextViewObjetcs);
                        break;
                    case ReportTypeTemplate.ALARM_RPT:
                        repheader.ReportTitle = string.Format("{0} {1}", MessageResource.ViewData_Header_AlarmSummry, request.ReportHeaderFooterInfo.ContainerID);
                        //To get Alarm Data
                        await PopulateAlarmSummaryReport(_recordsList, generateReport.SelectedSensorsList, repheader, generateReport.TextViewObjetcs);
                        break;
                    case ReportTypeTemplate.GRAPHICAL_LINEAR_TEMP_CHART_RPT:
                        break;
                    case ReportTypeTemplate.GRAPHICAL_CIRCULAR_TEMP_CHART_RPT:
                        break;
                    case ReportTypeTemplate.CUSTOM_RPT:
                        break;
                    default:
                        break;
                }
                // For a custom template this replaces whatever title the dispatch above produced,
                // using the template's own title followed by the container id.
                if (isCustomReport)
                {
                    repheader.ReportTitle = string.Format("{0} {1}", request.ReportTemplate.RptTitle, request.ReportHeaderFooterInfo.ContainerID);
                }
                // ReportDate is built from the range stored at the start of this method, as
                // "<from> to <to>" in the resource date format; otherwise it keeps the caller's
                // value.
                if (request.ReportTemplate != null && request.ReportTemplate.InclDateRange)
                {
                    repheader.ReportDate = string.Format("{0} {1} {2}", _startdaterecord.ToString(MessageResource.ViewData_DATEFORMAT),
                                                                            "to",
                                                                            _enddaterecord.ToString(MessageResource.ViewData_DATEFORMAT));
                }
                if (reportType != ReportTypeTemplate.TRIPWISE_RPT)
                {
                    // The substring "For <container id>" is removed from the title and the date
                    // range is appended in parentheses. For example, "Alarm Summary For C1"
                    // becomes "Alarm Summary (<range>)". If ReportTitle was never set, Replace
                    // throws on null, the catch logs it, and the export header is skipped.
                    repheader.HeaderTitle = string.Format("{0}({1})", repheader.ReportTitle.Replace("For " + request.ReportHeaderFooterInfo.ContainerID, string.Empty), repheader.ReportDate);
                }
                // Each header value is wrapped in double quotes so it stays one field in the
                // export. A null value formats as an empty string, giving a pair of quotes.
                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, request.ReportHeaderFooterInfo.ContainerID, SENSOR_EXPORT_TAG));
                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, repheader.ReportDate, SENSOR_EXPORT_TAG));
                // Line breaks are added as separate list entries, so a consumer joining the list
                // gets the grouping shown here: container and date, system, interrogation and
                // extractor, controller version and serial, comment, probe data and units.
                SensorExportHeaderColl.Add(Environment.NewLine);
                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, repheader.SysConfiguration, SENSOR_EXPORT_TAG));
                SensorExportHeaderColl.Add(Environment.NewLine);

                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, repheader.InterrogatedOn, SENSOR_EXPORT_TAG));
                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, repheader.ExtractedBy, SENSOR_EXPORT_TAG));
                SensorExportHeaderColl.Add(Environment.NewLine);

                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, repheader.CntrlSW, SENSOR_EXPORT_TAG));
                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, repheader.CntrlSerial, SENSOR_EXPORT_TAG));
                SensorExportHeaderColl.Add(Environment.NewLine);
                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, repheader.Comment, SENSOR_EXPORT_TAG));
                SensorExportHeaderColl.Add(Environment.NewLine);
                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, repheader.ProbeCalib, SENSOR_EXPORT_TAG));
                SensorExportHeaderColl.Add(Environment.NewLine);
                SensorExportHeaderColl.Add(string.Format("{0}{1}{2}", SENSOR_EXPORT_TAG, repheader.TempUnits, SENSOR_EXPORT_TAG));
                SensorExportHeaderColl.Add(Environment.NewLine);
                // InsertRange at index 0 places the header before any data rows already added to
                // the public export collection, whichever order the data was produced in.
                _sensorExportDataColl.InsertRange(0, SensorExportHeaderColl);

            }
            catch (Exception ex)
            {
                // Logging happens at error level, and the method goes on to return the text view
                // list as it stands.
                MessageLogger.HandleException(ex, LoggingType.ERROR);
            }
            finally
            {
                MessageLogger.LogMessage("ZZZZ <<Exit GenerateReport");
            }
            // This is the same list object the caller supplied in the request. It is filled in
            // place by the dispatched routine and returned on both success and failure.
            return generateReport.TextViewObjetcs;
        }

        /// <summary>
        /// Converts a Celsius reading through DataConversion.ConvertCtoF and writes the result back
        /// as a float through the ref parameter. If the conversion throws, the error is logged and
        /// the ref value is left unchanged.
        /// </summary>
        private void UsdaConversion(float beforeConversion, ref float afterConversion)
        {
            try
            {
                // The converted value is cast to float, held in a double and then cast to float
                // again, so the stored result has float precision.
                double usdaC = (float)DataConversion.ConvertCtoF(beforeConversion);
                afterConversion = (float)usdaC;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.ERROR);
            }
        }
        #region Generate Graph
        /// <summary>Generates the temperature graph.</summary>
        /// <param name="GraphRequest">The graph request.</param>
        public void GenerateTemperatureGraph(GrenerateReportRequest GraphRequest)
        {
            List<GraphSensors> _readytoviewpoints = new List<GraphSensors>();
            try
            {
                MessageLogger.LogMessage("ZZZZ >>Enter GenerateGraph");
                // Setting this on the caller's request object is a change the caller can see; set
                // point data is always requested for graphs, whatever was asked.
                GraphRequest.IncludeControllerSetPoint = true;

                // Runs synchronously and returns nothing here, so any graph output is left
                // wherever the population routine stores it.
                PopulateTempGraphReport(GraphRequest, GraphRequest.RecordsList, GraphRequest.Rpttype, GraphRequest.SelecSenlist, GraphRequest.Startrecord, GraphRequest.Endrecord);
            }
            catch (Exception ex)
            {
                // A failure is logged and not rethrown, so callers cannot tell from this method
                // whether the graph data was produced.
                MessageLogger.HandleException(ex, LoggingType.ERROR);
            }
            finally
            {
                MessageLogger.LogMessage("ZZZZ <<Exit GenerateGraph");
            }
        }
        #endregion Generate Graph
    }
}
