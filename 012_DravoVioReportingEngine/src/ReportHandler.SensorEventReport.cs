/*
 * Builds the text of sensor and event reports for one daily record, adding each line both to the
 * shared `_senandeventcolle` list of plain report lines and to a grid collection whose rows also
 * carry a display style. `GetSensorDataSource` writes a setpoint line, a column header and then
 * one row per sensor interval, and afterwards may rewrite the CO2 or O2 part of the setpoint line
 * to OFF; `IndexOfO2Field` supports that rewrite. `GetEventDataSource` writes event rows, choosing
 * between control/pretrip, custom and standard event layouts, and reads the text that
 * `GetEventText` leaves in `_eventText` along with a ref flag that suppresses an event. Both
 * methods read class state (`SensordataInDailyRec`, `Eventdata`, `sensorConfigList`,
 * `_setpointdata`, `_containerserialdata`) that must be filled before the call. Both catch
 * exceptions and pass them to `MessageLogger.HandleException`.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.DataPlugin;
using DravoVio.DomainObjects;
using DravoVio.OfflineServicesBase;
using DravoVio.Utilities;
using DravoVio.Common.ReportClass;

namespace DravoVio.ReportingEngine
{
    #region ReportHandler
    public partial class ReportHandler
    {
        #region Methods
        #region Generating PRE Version Report

        /// <summary>
        /// Appends to `_senandeventcolle` and `gridDataCollection` in place. `datacollection` is
        /// pointed at the same `_senandeventcolle` list, not a copy, and only when the body
        /// finishes without an exception. The report type picks the layout: `SENSOR_RPT` gives time
        /// plus sensor columns, and `SENSORDATA_RPT` adds an event message column.
        /// </summary>
        private void GetSensorDataSource(DailyRecordDCX record, SystemType stsType, List<DCXSensorCfg> listSen, Int32 swRev, ReportTypeTemplate type, ref List<SensorList> datacollection, ref List<ReportTextViewObjects> gridDataCollection)
        {
            // Declared outside the row loop and passed by ref to `GetEventMessages`, so each
            // `SENSORDATA_RPT` row appends whatever value it holds after that call.
            string eventmessage = string.Empty;
            // Collects the display text of every sensor ID 46 cell ("OFF", "OUTRNG" or a number),
            // and the list below does the same for sensor ID 47. After the rows are written, these
            // lists decide whether the setpoint line shows CO2 or O2 as OFF.
            List<string> CO2Spval = new List<string>();
            List<string> O2Spval = new List<string>();
            // Both markers are recomputed for each matched sensor from its config entry before its
            // value is classified.
            float og = 0;
            float outRngDeductedValue = 0;
            try
            {

                MessageLogger.LogMessage("ZZZZ >>Enter GetSensorDataSource");

                #region Initialisations
                // With no interval records, only the no-data line is written. The setpoint line
                // and header are skipped, but `datacollection` is still assigned below.
                if (SensordataInDailyRec.Count == 0)
                {
                    this._senandeventcolle.Add(new SensorList { ReportLine = MessageResource.Report_NO_SENSOR_DATA });
                    gridDataCollection.Add(new ReportTextViewObjects() { StringData = MessageResource.Report_NO_SENSOR_DATA, Style = StyleType.None.ToString() });

                }
                else
                {
                    // The plain report line ends with a newline. The grid gets no newline and
                    // instead gets an explicit blank row next.
                    this._senandeventcolle.Add(new SensorList { ReportLine = string.Format("{0}{1}{2}", _setpointdata, _containerserialdata,Environment.NewLine) });
                    gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}", _setpointdata, _containerserialdata), Style = StyleType.None.ToString() });
                    gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Empty, Style = StyleType.None.ToString() });
                    StringBuilder sensors = new StringBuilder();

                    #region For Shading Sensor Header
                    // Builds the header in the same order as the row cells below: each acronym is
                    // left-padded to 7 characters and passed through `AddBlankSpaceToString` with
                    // 8.
                    for (int j = 0; j < listSen.Count; j++)
                    {
                        // For custom reports, a missing acronym is looked up through the parser
                        // and stored back into `listSen`. This matters because the row loop only
                        // fills a column whose acronym is non-null; otherwise that column shows
                        // N.A on every row.
                        if (listSen[j].Acronym == null && this.isCustomReport)
                        {
                            DravoVio.DomainObjects.Sensor sen = this._dcxParser.GetSensorbyID((Int32)listSen[j].SensorID, stsType);
                            listSen[j].Acronym = sen.Acronym;
                            sensors.Append(AddBlankSpaceToString(string.Format("{0}", sen.Acronym).PadLeft(7, ' '), 8));
                        }
                        else
                        {
                            sensors.Append(AddBlankSpaceToString(string.Format("{0}", listSen[j].Acronym).PadLeft(7, ' '), 8));
                        }
                    }
                    #endregion

                    #region For Sucha Version
                    // `SENSOR_RPT` header: time label followed by the acronyms.
                    if (type == ReportTypeTemplate.SENSOR_RPT)
                    {

                        string repeatSensorRpt = AddBlankSpaceToString(string.Format("{0,-7}{1}", MessageResource.ViewData_SensorTime, sensors), 6);
                        this._senandeventcolle.Add(new SensorList { ReportLine = repeatSensorRpt });
                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0,-7}{1}", MessageResource.ViewData_SensorTime, sensors), Style = StyleType.SenHeading.ToString() });
                    }
                    #endregion
                    #region For PRE Version
                    // `SENSORDATA_RPT` header: adds a messages column after the acronyms, since
                    // its rows carry event messages.
                    if (type == ReportTypeTemplate.SENSORDATA_RPT)
                    {

                        string RpeatSensorDataRpt = AddBlankSpaceToString(string.Format("{0}\t\t{1}\t\t{2}", MessageResource.ViewData_SensorTime, sensors, MessageResource.ViewData_SensorMessages), 6);
                        this._senandeventcolle.Add(new SensorList { ReportLine = RpeatSensorDataRpt });
                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0,-7}{1}\t{2}", MessageResource.ViewData_SensorTime, sensors, MessageResource.ViewData_SensorMessages), Style = StyleType.SenHeading.ToString() });
                    }
                    #endregion

                    #region Initialisations
                    // `bh` is the time of day of the record date on day 1/1/1. It is the first
                    // lower bound handed to `GetEventMessages` and later takes each row's `dm`.
                    // `k` is the 1-based row number passed alongside.
                    DateTime bh = new DateTime(1, 1, 1, record.RecordDate.Hour, record.RecordDate.Minute, record.RecordDate.Second);
                    int k = 1;
                    #endregion

                    #region For Each Interval Value
                    foreach (EventInstance item in this.SensordataInDailyRec)
                    {
                        #region Temporary Variable Declarations
                        StringBuilder sb = new StringBuilder();
                        int position = 0;
                        bool isPresent = false;
                        DateTime eventTime = item.TimeStamp;
                        // A reading stamped exactly 00:00:00 is passed on as 1899-12-31 00:00; any
                        // other time keeps its full timestamp.
                        DateTime dm = (eventTime.Hour == 0 && eventTime.Minute == 0 && eventTime.Second == 0) ? new DateTime(1899, 12, 31, 00, 00, 00) : item.TimeStamp;
                        #endregion
                        #region For Each Sensor Value
                        // For each report column, every config entry with the same `SensorID` is
                        // checked, and each match appends one cell. `position` is advanced before
                        // `GetSensorValue` and passed by ref, so that call can move it further
                        // through `item.Data`.
                        for (int n = 0; n < listSen.Count; n++)
                        {
                            isPresent = false;
                            for (int m = 0; m < this.sensorConfigList.Count; m++)
                            {
                                if (listSen[n].Acronym != null && this.sensorConfigList[m].SensorID == listSen[n].SensorID)
                                {
                                    isPresent = true;
                                    position++;
                                    // The checks below read the reading from this config entry's
                                    // `SensorValue`.
                                    GetSensorValue(item.Data, this.sensorConfigList[m], ref position);
                                    // A configured `OffVal` of -5555 is compared as `OFF_VALUEN`,
                                    // and an `OutRngVal` of -5000 as -50. The raw configured
                                    // values are also accepted, so each test matches either form.
                                    og = sensorConfigList[m].OffVal == -5555 ? OFF_VALUEN : sensorConfigList[m].OffVal;
                                    outRngDeductedValue = sensorConfigList[m].OutRngVal == -5000 ? -50 : sensorConfigList[m].OutRngVal;
                                    // The OFF test runs first, so a value matching both the off
                                    // and out-of-range markers is shown as OFF.
                                    if (sensorConfigList[m].SensorValue == og || sensorConfigList[m].SensorValue == sensorConfigList[m].OffVal)
                                    {
                                        this._offSenVal = "OFF";
                                        // The "0.00" format has no effect on a string argument, so
                                        // the cell is the word padded to 6 characters.
                                        sb.Append(AddBlankSpaceToString(string.Format("{0:0.00}", _offSenVal).PadLeft(6, ' '), 8));
                                        if (sensorConfigList[m].SensorID == 46)
                                        {
                                            CO2Spval.Add(_offSenVal);
                                        }
                                        else if (sensorConfigList[m].SensorID == 47)
                                        {
                                            O2Spval.Add(_offSenVal);
                                        }
                                    }
                                    else if (sensorConfigList[m].SensorValue == outRngDeductedValue || sensorConfigList[m].SensorValue == sensorConfigList[m].OutRngVal)
                                    {
                                        this._outRngSenVal = "OUTRNG";
                                        sb.Append(AddBlankSpaceToString(string.Format("{0:0.00}", _outRngSenVal).PadLeft(6, ' '), 8));
                                        if (sensorConfigList[m].SensorID == 46)
                                        {
                                            CO2Spval.Add(_outRngSenVal);
                                        }
                                        else if (sensorConfigList[m].SensorID == 47)
                                        {
                                            O2Spval.Add(_outRngSenVal);
                                        }
                                    }
                                    else
                                    {
                                        // Temperature sensors are converted to Fahrenheit by
                                        // writing back into the shared config entry's
                                        // `SensorValue`. The CO2/O2 lists and any later reader of
                                        // that entry therefore see the converted number.
                                        if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                                        {
                                            if (sensorConfigList[m].IsTemp)
                                            {
                                                sensorConfigList[m].SensorValue = (float)DataConversion.ConvertCtoF(sensorConfigList[m].SensorValue);
                                            }
                                        }
                                        // Numbers show two decimals, e.g. 3.5 becomes "3.50",
                                        // left-padded to "  3.50". The CO2/O2 lists store the
                                        // plain `ToString()` form instead, which is only ever
                                        // compared with "OFF".
                                        sb.Append(AddBlankSpaceToString(string.Format("{0:0.00}", sensorConfigList[m].SensorValue).PadLeft(6, ' '), 8));
                                        if (sensorConfigList[m].SensorID == 46)
                                        {
                                            CO2Spval.Add(sensorConfigList[m].SensorValue.ToString());
                                        }
                                        else if (sensorConfigList[m].SensorID == 47)
                                        {
                                            O2Spval.Add(sensorConfigList[m].SensorValue.ToString());
                                        }
                                    }
                                }
                            }
                            // No matching config entry, or a null acronym, yields an N.A cell so
                            // the columns stay aligned with the header.
                            if (!isPresent)
                            {
                                sb.Append(AddBlankSpaceToString(string.Format("{0:0.00}", "N.A").PadLeft(6, ' '), 8));
                            }
                        }
                        #endregion
                        // Midnight is printed as 24:00 for every system type except CXSeries.
                        this._formattingTime = string.Format("{0:HH:mm}", item.TimeStamp);

                        if (this._formattingTime == "00:00" && stsType != SystemType.CXSeries)
                        {
                            this._formattingTime = "24:00";
                        }

                        #region For Sucha Version
                        // `SENSORDATA_RPT` row: time, cells, then the event messages that
                        // `GetEventMessages` gathers for the span from `bh` to this row's `dm`.
                        if (type == ReportTypeTemplate.SENSORDATA_RPT)
                        {
                            if (this.SensordataInDailyRec.Count > 0)
                            {
                                GetEventMessages(this.Eventdata, dm, bh, k, this.SensordataInDailyRec.Count, ref eventmessage);
                            }

                            string RpeatSenseventRpt = AddBlankSpaceToString(string.Format("{0}\t{1}{2}", this._formattingTime, sb, eventmessage), 8);
                            this._senandeventcolle.Add(new SensorList { ReportLine = RpeatSenseventRpt });
                            gridDataCollection.Add(new ReportTextViewObjects() { StringData = RpeatSenseventRpt, Style = StyleType.None.ToString() });
                            // The next row's span starts at this row's time.
                            bh = dm;
                            k++;
                        }
                        #endregion
                        #region For PRE Version
                        // `SENSOR_RPT` row: time and sensor cells only.
                        if (type == ReportTypeTemplate.SENSOR_RPT)
                        {

                            string RepeatSensorRpt = AddBlankSpaceToString(string.Format("{0}\t{1}", this._formattingTime, sb), 8);
                            this._senandeventcolle.Add(new SensorList { ReportLine = RepeatSensorRpt });
                            gridDataCollection.Add(new ReportTextViewObjects() { StringData = RepeatSensorRpt, Style = StyleType.None.ToString() });
                        }
                        #endregion
                    }
                    #endregion
                    #region For CO2 (removed the CO2 from setpoint text if it is off)
                    // Only when every collected CO2 cell is "OFF" (an OUTRNG or numeric cell
                    // prevents it), the last line containing "Setpoint:" is rewritten. The 9
                    // characters starting at "CO2:" become "CO2:OFF", e.g. "CO2:10.0%" →
                    // "CO2:OFF". The same is done in the report list and the grid.
                    // `string.Replace` changes every occurrence of those 9 characters in the line.
                    // If no such line or field exists, the index or substring call throws and
                    // `datacollection` is left unassigned.
                    if (CO2Spval != null && CO2Spval.Count() > 0)
                    {
                        List<string> Val = new List<string>();
                        Val = ((CO2Spval).Where(x => x != "OFF")).ToList<string>();
                        if (Val.Count() == 0)
                        {
                            SensorList SpCO2Val = (from x in _senandeventcolle where x.ReportLine.Contains("Setpoint:") select x).LastOrDefault();
                            int indspco2 = _senandeventcolle.IndexOf(SpCO2Val);
                            int length = _senandeventcolle[indspco2].ReportLine.IndexOf("CO2:");
                            _senandeventcolle[indspco2].ReportLine = _senandeventcolle[indspco2].ReportLine.Replace(_senandeventcolle[indspco2].ReportLine.Substring(length, 9), "CO2:OFF");

                            ReportTextViewObjects sncoval = (from x in gridDataCollection where x.StringData.Contains("Setpoint:") select x).LastOrDefault();
                            int ress = gridDataCollection.IndexOf(sncoval);
                            int co2length = gridDataCollection[ress].StringData.IndexOf("CO2:");
                            gridDataCollection[ress].StringData = gridDataCollection[ress].StringData.Replace(gridDataCollection[ress].StringData.Substring(co2length, 9), "CO2:OFF");

                        }
                    }
                    #endregion
                    #region For O2 (removed the O2 from setpoint text if it is off)
                    // Same rewrite for O2, driven by the sensor ID 47 cells. The field is found
                    // with `IndexOfO2Field` and becomes "O2:OFF".
                    if (O2Spval != null && O2Spval.Count() > 0)
                    {
                        List<string> Val = new List<string>();
                        Val = ((O2Spval).Where(x => x != "OFF")).ToList<string>();
                        if (Val.Count() == 0)
                        {
                            SensorList SpO2val = (from x in _senandeventcolle where x.ReportLine.Contains("Setpoint:") select x).LastOrDefault();
                            int ind = _senandeventcolle.IndexOf(SpO2val);
                            // Matches of "O2:" inside "CO2:" are skipped, so only the O2 field is
                            // rewritten whatever the order of the fields on the line.
                            int length = IndexOfO2Field(_senandeventcolle[ind].ReportLine);
                            _senandeventcolle[ind].ReportLine = _senandeventcolle[ind].ReportLine.Replace(_senandeventcolle[ind].ReportLine.Substring(length, 9), "O2:OFF");

                            ReportTextViewObjects sns = (from x in gridDataCollection where x.StringData.Contains("Setpoint:") select x).LastOrDefault();
                            int o2res = gridDataCollection.IndexOf(sns);
                            int o2length = IndexOfO2Field(gridDataCollection[o2res].StringData);
                            gridDataCollection[o2res].StringData = gridDataCollection[o2res].StringData.Replace(gridDataCollection[o2res].StringData.Substring(o2length, 9), "O2:OFF");
                        }
                    }
                    #endregion
                    #endregion
                }

                // The caller's reference now points to the same list instance this method filled.
                datacollection = this._senandeventcolle;
                return;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.File);

            }
            finally
            {
                MessageLogger.LogMessage("ZZZZ <<Exit GetSensorDataSource");

            }
        }

        /// <summary>
        /// Returns the index of the first "O2:" not directly preceded by 'C', or -1 if there is
        /// none. For "CO2:5 O2:21", the first match at index 1 follows 'C', so the search resumes
        /// from 2 and returns 6. A match at index 0 is accepted because there is no character
        /// before it.
        /// </summary>
        private static int IndexOfO2Field(string line)
        {
            int idx = line.IndexOf("O2:");
            while (idx > 0 && line[idx - 1] == 'C')
            {
                idx = line.IndexOf("O2:", idx + 1);
            }
            return idx;
        }




        /// <summary>
        /// Writes the setpoint line, an event header or no-data line, and then the event rows. Rows
        /// go straight into `_senandeventcolle` and the grid, except for control/pretrip reports,
        /// which buffer them and append them at the end. The `datacollection` argument is not
        /// reassigned here.
        /// </summary>
        private void GetEventDataSource(GrenerateReportRequest req, DailyRecordDCX record, SystemType stsType, Int32 swRev, ReportTypeTemplate type, ref List<SensorList> datacollection, ref List<ReportTextViewObjects> gridDataCollection)
        {
            #region Variable declarations
            // `i` is reset to true before each `GetEventText` call, which may clear it to suppress
            // that event's text. `isEventPresent` marks that a pretrip-type ID was seen, and
            // `isEvenTData` stays true until a custom event is handled. `cand` is true until the
            // first grid row of the current event is written, so only that row gets the time
            // prefix.
            bool i = true;
            bool isEventPresent = false;
            bool isEvenTData = true;

            bool cand = true;
            List<SensorList> pretripevent = new List<SensorList>();
            List<ReportTextViewObjects> pretripeventdatacoll = new List<ReportTextViewObjects>();
            List<ReportTextViewObjects> pretripeventdatacolls = new List<ReportTextViewObjects>();
            #endregion
            #region For Analysting
            try
            {
                MessageLogger.LogMessage("ZZZZ >>Enter GetEventDataSource");
                // Unlike the sensor report, the setpoint line is written here even when there are
                // no events.
                this._senandeventcolle.Add(new SensorList { ReportLine = string.Format("{0}{1}{2}",_setpointdata,_containerserialdata,Environment.NewLine) });
                gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}", _setpointdata, _containerserialdata), Style = StyleType.None.ToString() });
                 
                #region For CO2 and O2 value
                // Adds the CO2/O2 setpoint information to the grid before any event rows.
                GetCO2SetPointValue(type, ref gridDataCollection);
                #endregion
                #region For all Event data
                // Counts the events of `record.EventList` whose ID appears in `hiddenEvents`. If
                // every event is hidden (3 of 3, or 0 of an empty list), a no-event line is
                // written for any report type. Otherwise the header is added for `EVENT_RPT` only.
                if (this.Eventdata.Count > 0)
                {

                    int count = 0;
                    foreach (EventInstance h in record.EventList)
                    {
                        if (this.hiddenEvents.Find(delegate(EventAcronym e) { return e.EventCode == h.ID; }) != null)
                        {
                            count++;
                        }
                    }
                    if (record.EventList.Count != count)
                    {
                        #region For Sucha Version
                        if (type == ReportTypeTemplate.EVENT_RPT)
                        {
                            this._senandeventcolle.Add(new SensorList { ReportLine = MessageResource.Report_EVENT_DATA_HEADER });
                            gridDataCollection.Add(new ReportTextViewObjects() { StringData = MessageResource.Report_EVENT_DATA_HEADER, Style = StyleType.EventHeading.ToString() });

                        }
                        #endregion
                    }
                    else
                    {

                        this._senandeventcolle.Add(new SensorList { ReportLine = MessageResource.Report_NO_EVENT_DATA });
                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = MessageResource.Report_NO_EVENT_DATA, Style = StyleType.None.ToString() });

                    }





                }
                #endregion


                #region For no event present
                // With no events at all, only non-custom `EVENT_RPT` writes the no-event line
                // here. Custom and pretrip reports write their own empty-state lines after the
                // loop.
                if (this.Eventdata.Count == 0 && type != ReportTypeTemplate.CNTRLPRETRIPS_RPT)
                {
                    #region Sucha
                    if (type == ReportTypeTemplate.EVENT_RPT && !isCustomReport)
                    {
                        this._senandeventcolle.Add(new SensorList { ReportLine = MessageResource.Report_NO_EVENT_DATA });
                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = MessageResource.Report_NO_EVENT_DATA, Style = StyleType.None.ToString() });

                    }

                    #endregion
                }
                #endregion

                #region Get All event Instances
                // Each event has its own try/catch, so an event that fails to parse is logged and
                // the remaining events are still written.
                foreach (EventInstance item in this.Eventdata)
                {
                    try
                    {
                        cand = true;

                        this._formattingTime = string.Format("{0:HH:mm}", item.TimeStamp);

                        #region For Control and Pretrip
                        // Pretrip reports handle only IDs 4, 5, 16, 17, 24, 53 and 54; any other
                        // ID is ignored. Their lines are buffered, and `isEventPresent` is set
                        // even when `GetEventText` clears `i` and no line is kept.
                        if (type == ReportTypeTemplate.CNTRLPRETRIPS_RPT)
                        {

                            switch (item.ID)
                            {
                                case 4:
                                case 5:
                                case 16:
                                case 17:
                                case 24:
                                case 53:
                                case 54:

                                    i = true;

                                    GetEventText(item.ID, item.DataLen, item.Data, item.TimeStamp, stsType, swRev, ref i);

                                    item.EventText = _eventText;
                                    item.IsParsed = true;
                                    isEventPresent = true;
                                    if (i)
                                    {
                                        pretripevent.Add(new SensorList { ReportLine = string.Format("{0}{1}{2}",_formattingTime," ",_eventText) });
                                    }
                                    // Event 24's text is split on newlines into separate grid
                                    // rows. The first row has the time prefix and each following
                                    // row is indented by one space.
                                    if (item.ID == 24 && i)
                                    {
                                        string[] seperatedstring = _eventText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                                        foreach (string txt in seperatedstring)
                                        {
                                            if (cand)
                                            {
                                                pretripeventdatacoll.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}{2}", _formattingTime, " ", txt), Style = StyleType.None.ToString() });
                                                cand = false;
                                            }
                                            else
                                            {
                                                pretripeventdatacoll.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}", " ", txt), Style = StyleType.None.ToString() });
                                            }

                                        }

                                    }
                                    else
                                    {
                                        if (i)
                                        {
                                            pretripeventdatacoll.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}{2}", _formattingTime, " ", _eventText), Style = StyleType.None.ToString() });
                                        }
                                    }



                                    break;

                                default:
                                    break;
                            }





                        }
                        #endregion
                        #region For Custom
                        else if (this._customEventIds != null && this._customEventIds.Contains(item.ID) && req.ReportTemplate.ReportType == ReportType.CUSTOM)
                        {
                            i = true;
                            // Cleared by the first listed event even if its text is later
                            // suppressed, so the custom no-data line is not written.
                            isEvenTData = false;
                            GetEventText(item.ID, item.DataLen, item.Data, item.TimeStamp, stsType, swRev, ref i);
                            item.EventText = _eventText;
                            item.IsParsed = true;
                            // Events 20, 23, 24, 96 and 114 have multi-line text and are split
                            // into grid rows. Every event goes to the grid only when i is still
                            // true.
                            if ((item.ID == 23 || item.ID == 24 || item.ID == 20 || item.ID == 114 || item.ID == 96) && i)
                            {

                                string[] seperatedstring = _eventText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                                foreach (string txt in seperatedstring)
                                {
                                    if (cand)
                                    {
                                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}{2}", _formattingTime, " ", txt), Style = StyleType.None.ToString() });
                                        cand = false;
                                    }
                                    else
                                    {
                                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}", " ", txt), Style = StyleType.None.ToString() });
                                    }

                                }


                            }
                            if (i)
                            {
                                // The report list keeps a multi-line event as one entry, while the
                                // grid receives it split into rows.
                                this._senandeventcolle.Add(new SensorList { ReportLine = string.Format("{0}{1}{2}", _formattingTime, " ", _eventText) });
                            }
                            if (!(item.ID == 23 || item.ID == 24 || item.ID == 20 || item.ID == 114 || item.ID == 96))
                            {
                                if (i)
                                {
                                    gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}{2}", _formattingTime, " ", _eventText), Style = StyleType.None.ToString() });
                                }
                            }

                        }
                        #endregion
                        #region For sucha
                        else if (!this.isCustomReport && type == ReportTypeTemplate.EVENT_RPT)
                        {
                            i = true;
                            GetEventText(item.ID, item.DataLen, item.Data, item.TimeStamp, stsType, swRev, ref i);
                            item.EventText = _eventText;
                            item.IsParsed = true;
                            if ((item.ID == 23 || item.ID == 24 || item.ID == 20 || item.ID == 114 || item.ID == 96) && i)
                            {
                                string[] seperatedstring = _eventText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                                foreach (string txt in seperatedstring)
                                {
                                    if (cand)
                                    {
                                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}{2}", _formattingTime, " ", txt), Style = StyleType.None.ToString() });
                                        cand = false;
                                    }
                                    else
                                    {
                                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}", " ", txt), Style = StyleType.None.ToString() });
                                    }

                                }

                            }
                            if (i)
                            {
                                this._senandeventcolle.Add(new SensorList
                                {
                                    ReportLine = string.Format("{0}{1}{2}", _formattingTime, " ", _eventText)
                                });
                            }
                            if (!(item.ID == 23 || item.ID == 24 || item.ID == 20 || item.ID == 114 || item.ID == 96))
                            {
                                if (i)
                                {
                                    gridDataCollection.Add(new ReportTextViewObjects() { StringData = string.Format("{0}{1}{2}", _formattingTime, " ", _eventText), Style = StyleType.None.ToString() });
                                }
                            }
                        }
                        #endregion

                    }
                    catch (Exception ex)
                    {
                        MessageLogger.HandleException(ex, LoggingType.File);

                    }




                }
                #endregion
                #region For PRE version for no Events
                // Custom report in which no event from `_customEventIds` was processed.
                if (isEvenTData && this.isCustomReport)
                {
                    this._senandeventcolle.Add(new SensorList { ReportLine = MessageResource.Report_NO_EVENT_DATA });
                    gridDataCollection.Add(new ReportTextViewObjects() { StringData = MessageResource.Report_NO_EVENT_DATA, Style = StyleType.None.ToString() });
                }


                #region Pre Trip
                // The pretrip header and buffered rows are written only if both buffers hold rows.
                // Each grid row is re-created with `None` style rather than reusing the buffered
                // object.
                if (type == ReportTypeTemplate.CNTRLPRETRIPS_RPT)
                {
                    if (pretripevent.Count > 0 && pretripeventdatacoll.Count > 0)
                    {
                        this._senandeventcolle.Add(new SensorList { ReportLine = MessageResource.Report_EVENT_DATA_HEADER });
                        foreach (SensorList item in pretripevent)
                        {
                            this._senandeventcolle.Add(item);
                        }
                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = MessageResource.Report_EVENT_DATA_HEADER, Style = StyleType.EventHeading.ToString() });
                        foreach (ReportTextViewObjects item in pretripeventdatacoll)
                        {
                            pretripeventdatacolls.Add(item);
                        }
                        foreach (ReportTextViewObjects item in pretripeventdatacolls)
                        {
                            gridDataCollection.Add(new ReportTextViewObjects() { StringData = item.StringData, Style = StyleType.None.ToString() });
                        }


                    }
                    // Written only when no event carried one of the pretrip IDs. A pretrip event
                    // whose text was suppressed still prevents this line.
                    if (!isEventPresent)
                    {
                        this._senandeventcolle.Add(new SensorList { ReportLine = MessageResource.Report_NO_PRETRIP_DATA });
                        gridDataCollection.Add(new ReportTextViewObjects() { StringData = MessageResource.Report_NO_PRETRIP_DATA, Style = StyleType.None.ToString() });
                    }

                }
                #endregion
                #endregion
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.File);

            }
            finally
            {
                MessageLogger.LogMessage("ZZZZ <<Exit GetEventDataSource");

            }
            #endregion
        }




        #endregion

        #endregion
    }
    #endregion
}
