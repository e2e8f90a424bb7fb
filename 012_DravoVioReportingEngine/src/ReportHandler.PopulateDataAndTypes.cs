/*
 * Turns a parsed record stream into report lines for one report type. PopulateData first writes a
 * heading of quoted sensor acronyms to the export collection. It then walks the records in list
 * order: enhanced header records set the current system type and software revision, setpoint
 * records refresh the setpoint text, and each daily record inside the date range gets separator
 * and date lines before it is handed to the data-source method for the report type. A closing
 * separator and the report title end the run. The other classes carry request, grid line, graph
 * point, bar point and header data.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Collections.Generic;
using System.IO;
using DravoVio.DataPlugin;
using DravoVio.OfflineServicesBase;
using DravoVio.Common;
using DravoVio.Common.ReportClass;
using DravoVio.OnlineServices;
using DravoVio.Common.Resources;
using DravoVio.Utilities;
using DataColumn = System.Data.DataColumn;
using System.Threading.Tasks;
using DataRow = System.Data.DataRow;
using DataSet = System.Data.DataSet;
using DataTable = System.Data.DataTable;
using DravoVio.EventParser;
using System.Xml.Serialization;


namespace DravoVio.ReportingEngine {
    public partial class ReportHandler {
        /// <summary>
        /// Returns SUCCESS, or REPORT_GENERation_Ended_with_Errors if anything throws, and lines
        /// appended before the failure stay in the collections. Results are written into the passed
        /// lists, repheader and several ReportHandler fields rather than returned. The loop depends
        /// on record order, since a daily record uses whatever system type and software revision
        /// the last enhanced header record before it set.
        /// </summary>
        internal async Task<InterrMgrErrCodes> PopulateData(List<DCXSensorCfg> SelecSenlist, GrenerateReportRequest populaterequest, List<HeaderRecord> recordsList, ReportTypeTemplate reportType, List<ReportTextViewObjects> gridDataCollection, List<SensorList> datacollection, ReportHeader repheader)
        {
            MessageLogger.LogMessage("ZZZZ >>Enter PopulateData");
            var retVal = InterrMgrErrCodes.SUCCESS;
            // O2 starts at zero and becomes null when a setpoint record reports an off value. CO2
            // is an object because it holds either the text OFF or the numeric setpoint.
            float? O2 = 0.0f;
            object CO2 = 0;
            string containerid = string.Empty;
            string controllerserial = string.Empty;
            // lastSysType and lastCSWRev follow the latest enhanced header record, and lastCSWRev
            // is the revision passed to every data-source call below.
            var lastSysType = SystemType.NONE;
            var lastCSWRev = 0;
            try
            {
                // Build Sensor Export string for the first line.
                var exportheader = new StringBuilder();
                // Convert.ToChar(34) is the double quote character, so each heading cell is
                // wrapped in quotes for the export.
                exportheader.Append(string.Format("{0}{1},{2}", Convert.ToChar(34), MessageResource.ViewData_SensorExportHeading,Convert.ToChar(34)));
                exportheader.Append(string.Format("{0}{1}{2}{3}{4}", "  ", Convert.ToChar(34), MessageResource.ViewData_SensorSPExportHeading, Convert.ToChar(34), "  "));
                for (var i = 0; i < SelecSenlist.Count; i++)
                {
                    // A sensor without an acronym has it looked up by ID for the request's system
                    // type and written back into the list item, so later uses of the same list see
                    // it filled.
                    if (SelecSenlist[i].Acronym == null)
                    {
                        var acronym = this._dcxParser.GetSensorbyID((int)SelecSenlist[i].SensorID, populaterequest.ReportHeaderFooterInfo.SysType);
                        // assign back the acronym for the trip we are processing.
                        SelecSenlist[i].Acronym = acronym.Acronym;
                        // Example: acronym T1 becomes the four characters "T1" with its quotes,
                        // PadRight(7) widens that to seven characters, and the result goes to
                        // AddBlankSpaceToString with a width of 10.
                        exportheader.Append(this.AddBlankSpaceToString(string.Format("{0}{1}{2}", Convert.ToChar(34), acronym.Acronym, Convert.ToChar(34)).PadRight(7, ' '), 10));
                    }
                    else
                    {
                        exportheader.Append(this.AddBlankSpaceToString(string.Format("{0}{1}{2}", Convert.ToChar(34), SelecSenlist[i].Acronym, Convert.ToChar(34)).PadRight(7, ' '), 10));
                    }
                }
                this._sensorExportDataColl.Add(exportheader.ToString());

                //Added a check what if there is no events for creating a seperator for trip start event.
                var createTripStartSeparator = false;

                // createTripStartSeparator starts false, so the first daily record in range is
                // never filtered. After each emitted day it is true only when that day's events
                // include ID 34.
                foreach (var record in recordsList)
                {
                    // Record types other than these three pass through without any effect.
                    switch (record.RecordType)
                    {
                        case RecTypes.I_RECORD_ENH:
                            var ihdr = (EnhHdrRecord)record;
                            // Both the instance fields and the locals take this header's values,
                            // and _eventSysType also takes the system type, so every later daily
                            // record uses them until the next enhanced header record.
                            this._currentSysType = (lastSysType = ihdr.SysType);
                            this._currentSWRev = (lastCSWRev = ihdr.DCSWRev);
					        this._eventSysType = ihdr.SysType;
                            break;
                        case RecTypes.S_RECORD_DCX:
                            var setpointRecord = (SetPointRecordDCX) record;
                            // The stored setpoint goes through ConvertCtoF when the temperature
                            // option is Fahrenheit. Otherwise it is used as stored.
                            this.Setpoint = ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT
                        ? (float)DataConversion.ConvertCtoF(setpointRecord.Setpoint)
                        : setpointRecord.Setpoint;
                            // A match with either OFF_VALUE or OFF_VALUEN turns O2 into null and
                            // CO2 into the text OFF.
                            if (setpointRecord.O2Setpoint == OFF_VALUE ||
                                setpointRecord.O2Setpoint == OFF_VALUEN)
                            {
                                O2 = null;
                            }
                            else
                            {
                                O2 = setpointRecord.O2Setpoint;
                            }

                            if (setpointRecord.CO2Setpoint == OFF_VALUE ||
                                setpointRecord.CO2Setpoint == OFF_VALUEN)
                            {
                                CO2 = "OFF";
                            }
                            else
                            {
                                CO2 = setpointRecord.CO2Setpoint;
                            }
                            // Example: setpoint 2.5, O2 5 and CO2 off give Setpoint:2.50,
                            // O2:05.00, CO2:OFF. The 00.00 format pads the integer part to two
                            // digits, and a string argument ignores the format.
                            this._setpointdata = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}", "Setpoint:",
                              string.Format("{0:0.00}", this.Setpoint), ", ", "O2:",
                              O2 == null ? "OFF" : string.Format("{0:00.00}", O2), ", ", "CO2:",
                              CO2 == null ? "OFF" : string.Format("{0:00.00}", CO2));
                            break;
                        case RecTypes.D_RECORD_DCX:
                            // The date window is inclusive at both ends. A daily record outside it
                            // is skipped entirely and changes no state.
                            if (record.RecordDate >= this._startdaterecord &&
                                record.RecordDate <= this._enddaterecord)
                            {
                                var dailyrec = (DailyRecordDCX)record;
                                // check for the excluded events
                                var eventcount = 0;
                                var containsuserdefinedevents = false;
                                //TC98 events do not have events attached even though tripstart event is not excluded
                                var containessensorevts = false;
                                // Filtering runs only when the flag was left set by the previous
                                // emitted or skipped day, and only for SENSOREVENT_RPT,
                                // RAWDATA_RPT, EVENT_RPT and CNTRLPRETRIPS_RPT.
                                if (createTripStartSeparator)
                                {
                                    if ((reportType == ReportTypeTemplate.SENSOREVENT_RPT)
                                        || (reportType == ReportTypeTemplate.RAWDATA_RPT)
                                        || (reportType == ReportTypeTemplate.EVENT_RPT)
                                        || (reportType == ReportTypeTemplate.CNTRLPRETRIPS_RPT))
                                    {
                                        // Sensor events count toward keeping the day only for the
                                        // two report types that print them.
                                        if ((reportType == ReportTypeTemplate.SENSOREVENT_RPT)
                                            || (reportType == ReportTypeTemplate.RAWDATA_RPT))
                                        {
                                            if (dailyrec.SensorEventList.Count > 0)
                                            {
                                                containessensorevts = true;
                                            }
                                        }
                                        // eventcount counts the day's events whose ID matches an
                                        // EventCode in hiddenEvents. Find returns the first match,
                                        // and a non-null result marks the event hidden.
                                        foreach (var evt in dailyrec.EventList)
                                        {
                                            if (this.hiddenEvents.Find(e => e.EventCode == evt.ID) != null)
                                            {
                                                containsuserdefinedevents = true;
                                                eventcount++;
                                            }
                                        }
                                        if (containsuserdefinedevents)
                                        {
                                            if ((dailyrec.EventList.Count >= 1) && (eventcount == 0))
                                            {
                                                continue;
                                            }
                                            // A day whose events are all hidden and that has no
                                            // counted sensor events is skipped. The flag is
                                            // recomputed from this day's events, so the next day
                                            // is filtered only if ID 34 was among them.
                                            if ((dailyrec.EventList.Count == eventcount) && !containessensorevts)
                                            {
                                                createTripStartSeparator = dailyrec.EventList.Find(item => item.ID == 34) != null;
                                                continue;
                                            }
                                        }

                                        // While the flag is set, a day with no events and no
                                        // counted sensor events is also dropped.
                                        if (dailyrec.EventList.Count == 0 && !containsuserdefinedevents && !containessensorevts)
                                            continue;
                                    }
                                }

                                // Each emitted day opens with the separator and its date in the
                                // text list. The grid list gets a separator row and a blank row in
                                // NewRecord style, then the date row in None style.
                                this._senandeventcolle.Add(
                                    new SensorList
                                    {
                                        ReportLine = MessageResource.Report_DAILY_REC_SEPARATOR
                                    });
                                this._senandeventcolle.Add(
                                    new SensorList
                                    {
                                        ReportLine = record.RecordDate.ToString(MessageResource.ViewData_DATEFORMAT)
                                    });

                                gridDataCollection.Add(new ReportTextViewObjects
                                {
                                    StringData = MessageResource.VD_Report_DAILY_REC_SEPARATOR,
                                    Style = StyleType.NewRecord.ToString()
                                });
                                gridDataCollection.Add(new ReportTextViewObjects
                                {
                                    StringData = string.Empty,
                                    Style = StyleType.NewRecord.ToString()
                                });
                                gridDataCollection.Add(new ReportTextViewObjects
                                {
                                    StringData = record.RecordDate.ToString(MessageResource.ViewData_DATEFORMAT),
                                    Style = StyleType.None.ToString()
                                });


                                // These fields, the container text and the flag are overwritten
                                // only by emitted days, so after the loop they hold the last
                                // emitted day's data.
                                this.sensorConfigList = dailyrec.AssociatedConfigRecord.SensorConfigs;
                                this.SensordataInDailyRec = dailyrec.SensorEventList;
                                this.Eventdata = dailyrec.EventList;
                                // ID 34 in this day's events turns filtering on for the next daily
                                // record in range.
                                createTripStartSeparator =
                                    this.Eventdata.Find(item => item.ID == 34) != null;

                                containerid = dailyrec.AssociatedConfigRecord.ContainerID;
                                controllerserial = dailyrec.AssociatedConfigRecord.ControllerSerial;
                                // Example: container ABCU1 and serial 42 give the text ,
                                // Container: ABCU1, Serial: 42.
                                this._containerserialdata = string.Format("{0}{1}{2}{3}{4}{5}", ", ", "Container: ",
                                  containerid, ", ", "Serial: ", controllerserial);

                                // A report type outside these six cases still gets the separator
                                // and date lines but no data lines. After each call,
                                // datacollection points at _senandeventcolle, which also holds the
                                // separator and date lines added above.
                                switch (reportType)
                                {
                                    case ReportTypeTemplate.SENSOR_RPT:
                                    case ReportTypeTemplate.SENSORDATA_RPT:
                                        this.GetSensorDataSource((DailyRecordDCX)record, this._currentSysType, SelecSenlist,
                                          lastCSWRev, reportType, ref datacollection, ref gridDataCollection);
                                        datacollection = this._senandeventcolle;

                                        // In this method only the two sensor report types add rows
                                        // to the export collection beyond the heading.
                                        this.GetSensorExportDataSource((DailyRecordDCX)record, this._currentSysType, SelecSenlist,
                                          lastCSWRev, ref this._sensorExportDataColl);
                                        break;
                                    case ReportTypeTemplate.EVENT_RPT:
                                    case ReportTypeTemplate.CNTRLPRETRIPS_RPT:
                                        this.GetEventDataSource(populaterequest, (DailyRecordDCX)record, this._currentSysType,
                                          lastCSWRev, reportType, ref datacollection, ref gridDataCollection);
                                        datacollection = this._senandeventcolle;
                                        break;
                                    case ReportTypeTemplate.RAWDATA_RPT:
                                    case ReportTypeTemplate.SENSOREVENT_RPT:
                                        this.GetRawDataDataSource((DailyRecordDCX)record, this._currentSysType, SelecSenlist,
                                          lastCSWRev, reportType, ref datacollection, ref gridDataCollection);
                                        datacollection = this._senandeventcolle;
                                        break;
                                }

                                // This is set after the data-source call, so during that call
                                // _prevRecordConfigAdress still holds the previous emitted day's
                                // config address.
                                this._prevRecordConfigAdress = dailyrec.AssociatedConfigRecord.ConfigHdrAddress;
                            }
                            break;
                    }
                }

                // The closing separator goes into whichever list datacollection points at. That is
                // _senandeventcolle once any in-range daily record reached one of the six switch
                // cases, and otherwise the list the caller passed.
                datacollection.Add(new SensorList
                {
                    ReportLine = MessageResource.Report_DAILY_REC_SEPARATOR
                });
                gridDataCollection.Add(new ReportTextViewObjects
                {
                    StringData = MessageResource.VD_Report_DAILY_REC_SEPARATOR,
                    Style = StyleType.NewRecord.ToString()
                });

                // The title is the matching heading resource, a space, and the request's container
                // ID. Report types not listed leave ReportTitle unchanged.
                switch (reportType)
                {
                    case ReportTypeTemplate.SENSOR_RPT:
                        repheader.ReportTitle = string.Format("{0} {1}",
                                                              MessageResource.ViewData_SensorReportTitle,
                                                              populaterequest.ReportHeaderFooterInfo.ContainerID);
                        break;
                    case ReportTypeTemplate.SENSORDATA_RPT:
                        repheader.ReportTitle = string.Format("{0} {1}",
                                                              MessageResource.ViewData_SensorDataReportTitle,
                                                              populaterequest.ReportHeaderFooterInfo.ContainerID);
                        break;
                    case ReportTypeTemplate.EVENT_RPT:
                        repheader.ReportTitle = string.Format("{0} {1}",
                                                              MessageResource.ViewData_EventReportTitle,
                                                              populaterequest.ReportHeaderFooterInfo.ContainerID);
                        break;
                    case ReportTypeTemplate.CNTRLPRETRIPS_RPT:
                        repheader.ReportTitle = string.Format("{0} {1}",
                                                              MessageResource.ViewData_PretripsReportTitle,
                                                              populaterequest.ReportHeaderFooterInfo.ContainerID);
                        break;
                    case ReportTypeTemplate.SENSOREVENT_RPT:
                        repheader.ReportTitle = string.Format("{0} {1}",
                                                              MessageResource.ViewData_SenEventReportTitle,
                                                              populaterequest.ReportHeaderFooterInfo.ContainerID);
                        break;
                    case ReportTypeTemplate.RAWDATA_RPT:
                        repheader.ReportTitle = string.Format("{0} {1}", MessageResource.ViewData_RawDataReportTitle,
                                                              populaterequest.ReportHeaderFooterInfo.ContainerID);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged to file and turned into an error code instead of
                // propagating.
                MessageLogger.HandleException(ex, LoggingType.FILE);
                retVal = InterrMgrErrCodes.REPORT_GENERation_Ended_with_Errors;
            }
            finally
            {
                // The exit message is logged in finally, so it appears on success and on failure.
                MessageLogger.LogMessage("ZZZZ <<Exit PopulateData");
            }

            return retVal;
        }
    }

    public class TripWiseTest
    {
        public DateTime TestTime { get; set; }

        public int Identifier { get; set; }

        public TestResult Result { get; set; }

        public int ReportOrder { get; set; }

        public byte[] TestData { get; set; }

        public string PTIdentifier { get; set; }

        public bool IsAvailable { get; set; }
    }

    public class RTDStatusDetails
    {
        public int TestId { get; set; }

        public string TestName { get; set; }

        public UnitVariant VariantType { get; set; }

        public int ReportOrder { get; set; }

        public string PTIId { get; set; }

        public bool IsDisplayMandatory { get; set; }
    }

    /// <summary>
    /// Unlike GraphSensors, this point type keeps its date and time in a single value.
    /// </summary>
    public class GraphSensorData
    {
        public int SensorId { get; set; }
        public string SensorName { get; set; }
        public Double? SensorValue { get; set; }
        public DateTime SensorDateTime { get; set; }
        public string SensorMessage { get; set; }

    }

    public class GraphSensors
    {
        public int SensorId { get; set; }
        public string SensorName { get; set; }
        public Double? SensorValue { get; set; }
        public Double? SensorMessagePosition { get; set; }
        public string SensorTempDate { get; set; }
        public DateTime SensorDt { get; set; }
        public DateTime SensorTimeStamp { get; set; }
        /// <summary>
        /// This combines SensorDt with the time of day of SensorTimeStamp. For example, SensorDt at
        /// midnight plus a timestamp at 14:30 gives that day at 14:30, and any time already in
        /// SensorDt is added on top.
        /// </summary>
        public DateTime SensorDateTime
        {
            get { return SensorDt.Add(SensorTimeStamp.TimeOfDay); }
        }
        public string SensorMessage { get; set; }
        public int LoggingInterval { get; set; }
        public bool SensorIsTemp { get; set; }
        public SeriesType TypeOfSeries { get; set; }
        public int SensorOrder { get; set; }
        public int Hour { get; set; }
        public int Minute { get; set; }
        public bool DisplayDate { get; set; }

    }

    public class BarSensors
    {
        public int BarSensorId { get; set; }
        public string BarSensorName { get; set; }
        public Double? BarSensorValue { get; set; }
        public string BarSensorTempDate { get; set; }
        public DateTime BarSensorDt { get; set; }
    }

    /// <summary>
    /// PopulateData reads only ReportHeaderFooterInfo from this request, using SysType for the
    /// acronym lookup and ContainerID for the title. The whole request is also passed to
    /// GetEventDataSource.
    /// </summary>
    public class GrenerateReportRequest
    {
        public List<HeaderRecord> RecordsList { get; set; }

        public ReportTypeTemplate Rpttype { get; set; }
        public DateTime Startrecord { get; set; }
        public DateTime Endrecord { get; set; }
        public List<DCXSensorCfg> SelecSenlist { get; set; }
        public bool IncludeControllerSetPoint { get; set; }

        public DateTime LastTripStartDateref { get; set; }

        public DateTime Intrgdate { get; set; }
        public ReportTemplate ReportTemplate { get; set; }

        public ReportHeaderFooterInfo ReportHeaderFooterInfo { get; set; }

        public bool IsDocumentSaved { get; set; }

        public DateTime TripWiseDateTime { get; set; }

        public int TripWiseExpiration { get; set; }

        public string TripselectedInstanceStatus { get; set; }

        public UnitVariant TripvariantSelected { get; set; }

        public int TripWiseEventOrder { get; set; }

        public int TripwiseRecordOrder { get; set; }
    }


    /// <summary>
    /// Each setter stores the value and then raises a change notification with the property name,
    /// even when the new value equals the old one.
    /// </summary>
    public class ReportTextViewObjects : NotifyPropertyChangedBase {
        private string _StringData;

        public string StringData {
            get {
                return _StringData;
            }
            set {
                _StringData = value;
                OnPropertyChanged("StringData");
            }
        }

        private string _Style;

        public string Style {
            get {
                return _Style;
            }
            set {
                _Style = value;
                OnPropertyChanged("Style");
            }
        }

        private bool _IsHighLight;

        public bool IsHighLight {
            get {
                return _IsHighLight;
            }
            set {
                _IsHighLight = value;
                OnPropertyChanged("IsHighLight");
            }
        }
    }

    /// <summary>
    /// Groups a request with its header, selected-sensor lines, grid rows and the graph and bar
    /// point lists.
    /// </summary>
    public class GenerateReportProcessRequest
    {
        public GrenerateReportRequest Request { get; set; }
        public List<SensorList> SelectedSensorsList { get; set; }

        public ReportHeader Header { get; set; }

        public List<ReportTextViewObjects> TextViewObjetcs { get; set; }

        public List<GraphSensors> GraphSensorsList { get; set; }

        public List<BarSensors> BarSensorsList { get; set; }


    }
    /// <summary>
    /// Holds the request, header and grid rows, with no sensor, graph or bar lists.
    /// </summary>
    public class TripwiseReportProcessResponse {
        public GrenerateReportRequest Request { get; set; }

        public ReportHeader Header { get; set; }

        public List<ReportTextViewObjects> TextViewObjetcs { get; set; }
    }

    /// <summary>
    /// Every member is display text, and PopulateData sets only ReportTitle.
    /// </summary>
    public class ReportHeader
    {
        public string ReportTitle { get; set; }
        public string ReportDate { get; set; }
        public string SysConfiguration { get; set; }
        public string InterrogatedOn { get; set; }
        public string ExtractedBy { get; set; }
        public string CntrlSW { get; set; }
        public string CntrlSerial { get; set; }
        public string DCSW { get; set; }
        public string DCSerial { get; set; }
        public string Comment { get; set; }
        public string ProbeCalib { get; set; }
        public string TempUnits { get; set; }
        public string ColdTreatmentDate { get; set; }
        public string ReportGeneratedVersion { get; set; }
        public string ReportRevisionMsg { get; set; }
        public string HeaderSecondLine { get; set; }
        public string Footer { get; set; }
        public string HeaderTitle { get; set; }
    }

    public class CustomTemplateSerializer
    {
        #region Private fields

        const  string CUSTOM_CTRL_CONFIG_FOLDER = "CUSTOM_CONFIG\\CTRL_CONFIG";
        const  string CUSTOM_DC_CONFIG_FOLDER = "CUSTOM_CONFIG\\DC_CONFIG";
        const  string CUSTOM_RPT_TMPL_FOLDER = "CUSTOM_CONFIG\\RPT_TMPL";
        const  string CUSTOM_CTRL_CONFIG_FILE = "Custom_CTRL_Config.cfg";
        const  string CUSTOM_DC_CONFIG_FILE = "Custom_DC_Config.cfg";
        const  string CUSTOM_RPT_TMPL_FILE = "Custom_RPT_TMPL.TMPL";

        #endregion

        private string GetCustomConfigFileName(ConfigSource cfgSource)
        {
            return string.Empty;
        }

        public bool SaveCustomConfig(object listToSerialize, ConfigSource cfgSource)
        {
            Stream stream = null;
            var serlized_successfully = false;
            var fileName = string.Empty;
            try
            {
                fileName = GetCustomConfigFileName(cfgSource);
                
                serlized_successfully = true;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.ALL);
                serlized_successfully = false;
                throw;
            }
            finally
            {
                if (stream != null) stream.Dispose();
            }

            return serlized_successfully;
        }


        public object ReadCustomConfigs(ConfigSource cfgSource)
        {
            object templateSerialized = null;
            Stream stream = null;
            var fileName = string.Empty;
            try
            {
                fileName = GetCustomConfigFileName(cfgSource);
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.ALL);
                throw;
            }
            finally
            {
                if (stream != null) stream.Dispose();
            }

            return templateSerialized;
        }
    }
}
