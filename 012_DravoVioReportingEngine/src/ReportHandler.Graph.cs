/*
 * Turns the daily and setpoint records of a report request into per-sensor chart points.
 * GenerateGraph walks the records in order and keeps a running setpoint that setpoint records
 * change. For each daily record in the date range it emits one entry per selected sensor per
 * sensor event, plus optional setpoint entries and bar entries for off events, sorted by event
 * order. PopulateData hands the graphical templates to PopulateGraphReport on a worker task; that
 * method lays out a fixed time grid per sensor for each calendar day and fills grid points whose
 * time matches a sensor event. Both decoding paths read the reading from the config's SensorValue
 * after calling GetSensorValue, and take message text from GetEventMessages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.ReportClass;
using DravoVio.DataPlugin;
using DravoVio.OfflineServicesBase;
using DravoVio.Utilities;
using DravoVio.EventParser;


namespace DravoVio.ReportingEngine
{
    /// <summary>
    /// Reportinghandler - Based on request from view and populate all required reporting and PDF generation
    /// </summary>
    public partial class ReportHandler
    {
        #region GenerateGraph
        /// <summary>
        /// GenerateGraph -> public Method to Generate Data collection 
        /// </summary>
        /// <param name="GraphRequest"> Request Cotaining the Configid, date, Senlist</param>
        /// <param name="GraphSensorsList">Sensor datacollection List</param>
        /// <param name="GraphBarSensorsList">List for Bar Points</param>
        public void GenerateGraph(GrenerateReportRequest GraphRequest, out List<GraphSensors> GraphSensorsList, out List<BarSensors> GraphBarSensorsList)
        {
            // Both lists are created before the try, so the caller always gets non-null lists,
            // even when processing throws after only part of the records has been added.
            GraphSensorsList = new List<GraphSensors>();
            GraphBarSensorsList = new List<BarSensors>();
            try
            {
                MessageLogger.LogMessage("ZZZZ >>Enter PopulateGraphReport");
                GraphSensors sensordata = null, sensordataoff = null;
                List<GraphSensors> SensorsList = null;
                string message = string.Empty;
                // SetPt lives outside the record loop, so a setpoint taken from a SETPOINT_RECORD
                // or parsed from an event carries over to every later daily record until replaced;
                // the order of RecordsList therefore matters.
                float SetPt = 0;
                float OFFDefine = 0;
                float Out_Rang = 0;
                double flt = 0;


                // Records are handled in list order; only daily and setpoint records are acted on,
                // and any other record type passes through the switch without effect.
                foreach (HeaderRecord header in GraphRequest.RecordsList)
                {

                    switch (header.RecordType)
                    {
                        case RecTypes.DAILY_RECORD:
                            DailyRecordDCX data = (DailyRecordDCX)header;
                            List<DCXSensorCfg> SensorConfigsList = data.AssociatedConfigRecord.SensorConfigs;
                            List<EventInstance> SensorEventslist = data.SensorEventList;
                            List<EventInstance> eventlist = data.EventList;
                            // A fresh list per daily record, so the sort at the end orders entries
                            // within this record only; records themselves keep list order in the
                            // output.
                            SensorsList = new List<GraphSensors>();
                            // Inclusive range check on the full RecordDate; records outside it add
                            // nothing, whereas setpoint records are applied whatever their date.
                            if (data.RecordDate >= GraphRequest.Startrecord && data.RecordDate <= GraphRequest.Endrecord)
                            {
                                // eorderdt starts as the record's time of day on 1/1/0001 and
                                // serves as the previous time handed to GetEventMessages for the
                                // first sensor event.
                                DateTime eorderdt = new DateTime(1, 1, 1, header.RecordDate.Hour, header.RecordDate.Minute, header.RecordDate.Second);
                                int eorder = 1;
                                string prevmsg = string.Empty;
                                //To get Temp OffSet
                                foreach (EventInstance ev in eventlist)
                                {
                                    if (ev.ID == (int)EventInstance.EventID.OFFSET_VALU)
                                    {
                                        string strText = string.Empty;
                                        byte[] b = new byte[2];
                                        // Copies the first two bytes of the event payload; a
                                        // payload shorter than two bytes makes BlockCopy throw,
                                        // and the outer catch then ends the whole method. Each
                                        // matching event overwrites flt, so the value from the
                                        // last one in the list is what remains.
                                        Buffer.BlockCopy(ev.Data, 0, b, 0, 2);
                                        GetUnsignedtwoByteValue(b, ref flt);
                                    }
                                }

                                int? index = null;
                                // Uses the same event ID as the loop above to pick the candidate
                                // setpoint events that are checked against each sensor event
                                // below.
                                List<EventInstance> settpoints = eventlist.FindAll(x => x.ID == (int)EventInstance.EventID.OFFSET_VALU);
                                foreach (EventInstance events in SensorEventslist)
                                {
                                    // index and ordrno are reset per sensor event: index tells the
                                    // setpoint block whether an event value was parsed for this
                                    // sensor event, and ordrno is the running position passed to
                                    // GetSensorValue for each sensor of this event.
                                    index = null;
                                    int ordrno = 0;
                                    DateTime eventorderdt = events.TimeStamp;
                                    DateTime refeorderdt = default(DateTime);

                                    // A timestamp at exactly midnight is replaced by a fixed base
                                    // date, 1/1/0001 for the DCM_R and DCM_R_T system types and
                                    // 31/12/1899 otherwise, before it is used as the current time
                                    // for the message lookup; any other time is used unchanged.
                                    if (((int)DCXUtils.DCXSysType == (int)SYSTEM_TYPE.DCM_R || (int)DCXUtils.DCXSysType == (int)SYSTEM_TYPE.DCM_R_T))
                                    {
                                        refeorderdt =  (eventorderdt.Hour == 0 && eventorderdt.Minute == 0 && eventorderdt.Second == 0) ? new DateTime(1, 1, 1, 0, 0, 0) : events.TimeStamp;
                                    }
                                    else
                                    {
                                        refeorderdt =  (eventorderdt.Hour == 0 && eventorderdt.Minute == 0 && eventorderdt.Second == 0) ? new DateTime(1899, 12, 31, 00, 00, 00) : events.TimeStamp;
                                    }

                                    // GetEventMessages receives the current and previous reference
                                    // times, the 1-based position of this sensor event and the
                                    // total count. The message it leaves in message is stored on
                                    // every entry made for this event. eorderdt then moves
                                    // forward, so the next event's call gets this event's time as
                                    // its previous time.
                                    GetEventMessages(eventlist, refeorderdt, eorderdt, eorder, SensorEventslist.Count, ref message);

                                    prevmsg = message;
                                    eorderdt = refeorderdt;
                                    eorder++;
                                    bool ispresent = false;
                                    foreach (EventInstance setpoint in settpoints)
                                    {

                                        // A setpoint event is considered only when it is not later
                                        // than the sensor event. FormatEventMsg fills SPData by
                                        // ref; that text is stripped of '=' at both ends and then
                                        // of whitespace, e.g. "=22.5" gives "22.5" and SetPt
                                        // becomes 22.5. Parse failures are swallowed and leave
                                        // SetPt and index as they were; when several events
                                        // qualify, the last successful one in list order wins.
                                        if (setpoint.TimeStamp <= events.TimeStamp)
                                        {
                                            if ((setpoint.TimeStamp - events.TimeStamp).TotalMinutes < data.AssociatedConfigRecord.LoggingInterval)
                                            {
                                                string SPData = string.Empty;
                                                FormatEventMsg(true, SPData, ref SPData, setpoint);
                                                string TrimtedSP = SPData.Trim(new char[] { '=' }).Trim();

                                                if (TrimtedSP != string.Empty)
                                                {
                                                    try
                                                    {
                                                        SetPt = float.Parse(TrimtedSP, CultureInfo.InvariantCulture.NumberFormat);
                                                        index = setpoint.TimeStampOrder;
                                                    }
                                                    catch { }
                                                }

                                            }

                                        }
                                    }






                                    // Each selected sensor yields entries for every sensor event:
                                    // one per config with a matching SensorID, or a placeholder
                                    // with a null value when the record's configuration has no
                                    // such sensor. As a result every selected series has a point
                                    // at every event time.
                                    for (int i = 0; i < GraphRequest.SelecSenlist.Count; i++)
                                    {
                                        ispresent = false;
                                        foreach (DCXSensorCfg configs in SensorConfigsList)
                                        {
                                            if (configs.SensorID == GraphRequest.SelecSenlist[i].SensorID)
                                            {
                                                ispresent = true;
                                                sensordata = new GraphSensors();
                                                ordrno++;
                                                // ordrno is incremented before the call and passed
                                                // by ref, so GetSensorValue may advance it further;
                                                // configs.SensorValue is then read as this event's
                                                // reading for the sensor.
                                                GetSensorValue(events.Data, configs, ref ordrno);
                                                // The sentinel values -5555 and -5000 in the
                                                // configuration are mapped to OFF_VALUEN and -50;
                                                // the check below compares the reading against both
                                                // the mapped and the raw sentinels.
                                                if (configs.OffVal == -5555)//Since BCM GOffval - 55.55 cannot send to WEB, 
                                                {
                                                    OFFDefine = OFF_VALUEN;
                                                }
                                                else
                                                {
                                                    OFFDefine = configs.OffVal;
                                                }
                                                if (configs.OutRngVal == -5000)//Since BCM GOffval - 50.00 cannot send to WEB, 
                                                {
                                                    Out_Rang = -50f;
                                                }
                                                else
                                                {
                                                    Out_Rang = configs.OutRngVal;
                                                }
                                                sensordata.TypeOfSeries = SeriesType.Line;
                                                sensordata.SensorId = configs.SensorID;
                                                sensordata.SensorName = configs.Acronym;
                                                #region OFF MapItems
                                                // A reading equal to any off or out-of-range
                                                // sentinel becomes null, which leaves a gap in the
                                                // series; the setpoint sensor is never treated as
                                                // off.
                                                bool isOffValue = configs.SensorID != (int)(EventInstance.SensorID.SP) &&
                                                    (configs.SensorValue == OFFDefine || configs.SensorValue == Out_Rang ||
                                                     configs.SensorValue == configs.OffVal || configs.SensorValue == configs.OutRngVal);
                                                if (isOffValue)
                                                {
                                                    sensordata.SensorValue = null;
                                                }
                                                else
                                                {
                                                    if ((ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT) && (configs.IsTemp == true))
                                                    {
                                                        // The Fahrenheit value is written back into the
                                                        // config object that belongs to the record's
                                                        // configuration. It is then rounded to two decimals,
                                                        // e.g. a reading of 21.456 is stored as 21.46.
                                                        configs.SensorValue = (float)DataConversion.ConvertCtoF(configs.SensorValue);
                                                    }
                                                    sensordata.SensorValue = Math.Round(Convert.ToDouble(configs.SensorValue), 2);
                                                }
                                                #endregion
                                                sensordata.SensorDt = data.RecordDate;
                                                // A day-first date followed by a 12-hour time with
                                                // an AM/PM designator; the date separator and the
                                                // designator come from the current culture.
                                                sensordata.SensorTempDate = data.RecordDate.ToString("dd/MM/yyyy") + " " + events.TimeStamp.ToString("hh:mm tt");
                                                sensordata.SensorIsTemp = configs.IsTemp;
                                                sensordata.SensorTimeStamp = events.TimeStamp;
                                                sensordata.LoggingInterval = data.AssociatedConfigRecord.LoggingInterval;
                                                sensordata.SensorMessage = prevmsg;
                                                sensordata.SensorOrder = events.TimeStampOrder;

                                                SensorsList.Add(sensordata);
                                            }
                                        }
                                        // The placeholder takes its name from the request's Desc
                                        // instead of a config Acronym and keeps the default series
                                        // type.
                                        if (!ispresent)
                                        {
                                            sensordataoff = new GraphSensors();
                                            sensordataoff.SensorId = GraphRequest.SelecSenlist[i].SensorID;
                                            sensordataoff.SensorName = GraphRequest.SelecSenlist[i].Desc;
                                            sensordataoff.SensorValue = null;
                                            sensordataoff.SensorDt = data.RecordDate;
                                            sensordataoff.SensorTempDate = data.RecordDate.ToString("dd/MM/yyyy") + " " + events.TimeStamp.ToString("hh:mm tt");
                                            sensordataoff.SensorIsTemp = GraphRequest.SelecSenlist[i].IsTemp;
                                            sensordataoff.SensorTimeStamp = events.TimeStamp;
                                            sensordataoff.LoggingInterval = data.AssociatedConfigRecord.LoggingInterval;
                                            sensordataoff.SensorMessage = prevmsg;
                                            sensordataoff.SensorOrder = events.TimeStampOrder;
                                            SensorsList.Add(sensordataoff);
                                        }
                                    }

                                    // Adds a SetPoint entry per sensor event when the report
                                    // template includes setpoints. Its value is the running SetPt,
                                    // so it holds the latest value from a setpoint record, a
                                    // setpoint event or the message text.
                                    if ((SensorEventslist.Count > 0) && GraphRequest.ReportTemplate.InclSetpoint == true)
                                    {
                                        #region Setpoint

                                        sensordata = new GraphSensors();
                                        sensordata.TypeOfSeries = SeriesType.Line;
                                        sensordata.SensorName = "SetPoint";
                                        sensordata.SensorId = (int)EventInstance.SensorID.SP;
                                        sensordata.SensorMessage = prevmsg;
                                        if (prevmsg.Contains("SP"))
                                        {
                                            // The message is consulted only when no setpoint event
                                            // was parsed for this sensor event; every
                                            // comma-separated entry containing "SP" is tried, so
                                            // the last one that parses wins.
                                            if (index == null)
                                            {
                                                foreach (var displVal in prevmsg.Trim().Split(','))
                                                {
                                                    if (displVal.Contains("SP"))
                                                    {
                                                        // The first three characters are dropped, so an
                                                        // entry such as "SP=22.5" leaves "22.5". This parse
                                                        // uses the invariant culture, like the
                                                        // parse above. If it fails, SetPt is unchanged.
                                                        string Data = displVal.Trim().Remove(0, 3);
                                                        float addition = 0;
                                                        if (float.TryParse(Data, NumberStyles.Float, CultureInfo.InvariantCulture, out addition))
                                                        {
                                                            SetPt = addition;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // SetPt is widened to double and rounded to two decimals
                                        // like the sensor readings; SensorTempDate and
                                        // LoggingInterval are not set on this entry.
                                        sensordata.SensorValue = Math.Round(Convert.ToDouble(SetPt), 2);
                                        sensordata.SensorTimeStamp = events.TimeStamp;
                                        sensordata.SensorDt = data.RecordDate;
                                        sensordata.SensorIsTemp = true;
                                        sensordata.SensorOrder = events.TimeStampOrder;
                                        SensorsList.Add(sensordata);
                                        #endregion
                                    }


                                }

                                // After the sensor events, each system-off event, and each
                                // smoke-control event whose first payload byte equals the OFF
                                // value, adds a Bar entry under the BAK_EV sensor ID with the
                                // message "OFF".
                                if (eventlist.Count > 0)
                                {
                                    foreach (EventInstance events in eventlist)
                                    {
                                        if (events.ID == (int)EventInstance.EventID.SYST_DESR_OFF)
                                        {
                                            sensordata = new GraphSensors();
                                            sensordata.SensorId = (int)EventInstance.SensorID.BAK_EV;
                                            sensordata.TypeOfSeries = SeriesType.Bar;
                                            sensordata.SensorDt = data.RecordDate;
                                            sensordata.SensorIsTemp = true;
                                            sensordata.SensorMessage = "OFF";
                                            sensordata.SensorTimeStamp = events.TimeStamp;
                                            sensordata.SensorOrder = events.TimeStampOrder;
                                            SensorsList.Add(sensordata);

                                        }
                                        if (events.ID == (int)DATALOGGERCMDS_EVENTS.SMOKE_CONTROL && events.Data[0] == (int)SYST_SMOKE_ON.OFF)//0x8C - 0x00 : 140 - 0
                                        {
                                            sensordata = new GraphSensors();
                                            sensordata.SensorId = (int)EventInstance.SensorID.BAK_EV;
                                            sensordata.TypeOfSeries = SeriesType.Bar;
                                            sensordata.SensorDt = data.RecordDate;
                                            sensordata.SensorIsTemp = true;
                                            sensordata.SensorMessage = "OFF";
                                            sensordata.SensorTimeStamp = events.TimeStamp;
                                            sensordata.SensorOrder = events.TimeStampOrder;
                                            SensorsList.Add(sensordata);
                                        }
                                    }
                                }
                                if (SensorsList.Count > 0)
                                {
                                    // OrderBy is stable, so entries with equal SensorOrder, such
                                    // as all sensors of one event and its setpoint, keep the order
                                    // they were added in; bar entries are merged in by their own
                                    // TimeStampOrder.
                                    SensorsList = SensorsList.OrderBy(x => x.SensorOrder).ToList();
                                    GraphSensorsList.AddRange(SensorsList);
                                }
                            }
                            break;
                        case RecTypes.SETPOINT_RECORD:
                            SetPointRecordDCX setpointrec = (SetPointRecordDCX)header;
                            // A setpoint record sets the running setpoint for the following daily
                            // records, converted to Fahrenheit when that unit is selected.
                            SetPt = (ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT) ? (float)DataConversion.ConvertCtoF(setpointrec.Setpoint) : setpointrec.Setpoint;
                            break;
                    }

                }
                return;
            }
            catch (Exception ex)
            {
                // Any exception stops processing of all remaining records; it is logged, and the
                // out lists keep whatever was added before the failure.
                MessageLogger.HandleException(ex, LoggingType.BOTH);
                return;
            }
            finally
            {
                // Runs on every exit path, including after an exception.
                MessageLogger.LogMessage("ZZZZ >>Enter PopulateGraphReport");
            }
        }
        #endregion

        #region PopulateData
        /// <summary>
        /// Pupulatedata-> public Async method to generte the data collection based on parameter and and calls the 
        /// Populate sensor data or Populate Graph data method seuentially
        /// </summary>
        /// <param name="populaterequest">Request collection</param>
        /// <param name="recordsList">records List</param>
        /// <param name="reportType">Reporttype</param>
        /// <param name="SelecSenlist">Selected Sensorslist </param>
        /// <param name="datacollection">Out param to push data collection</param>
        /// <param name="repheader">out param to repheader</param>
        /// <param name="gridDataCollection">Table data collection for grid setup</param>
        /// <returns>Intrrmgrcodes Object</returns>
        private async Task<InterrMgrErrCodes> PopulateData(GrenerateReportRequest populaterequest, List<HeaderRecord> recordsList,
               ReportTypeTemplate reportType, List<DCXSensorCfg> SelecSenlist, List<SensorList> datacollection,
               ReportHeader repheader, List<ReportTextViewObjects> gridDataCollection)
        {
            try
            {
                // Only the four graphical templates do any work here; any other report type falls
                // through and still returns NoErr.
                switch (reportType)
                {
                    case ReportTypeTemplate.GRAPHICAL_ACCTUAL_CHART_RPT:
                    case ReportTypeTemplate.GRAPHICAL_BAR_CHART:
                    case ReportTypeTemplate.GRAPHICAL_LINEAR_TEMP_CHART_RPT:
                    case ReportTypeTemplate.GRAPHICAL_CIRCULAR_TEMP_CHART_RPT:
                        List<GraphSensors> graphcollection = new List<GraphSensors>();
                        // PopulateGraphReport runs on a thread-pool task and is awaited, so
                        // exceptions it does not catch itself surface here and are logged below.
                        // graphcollection is a local captured by the lambda, which lets it be
                        // passed by ref from inside it.
                        await Task.Run(() => PopulateGraphReport(recordsList, reportType, SelecSenlist, populaterequest.Startrecord, populaterequest.Endrecord, ref graphcollection));
                        break;
                    
                }
                return InterrMgrErrCodes.NoErr;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.BOTH);
                // The error path returns the same code as the success path, so the exception shows
                // up only in the log.
                return InterrMgrErrCodes.NoErr;
            }
        }
        #endregion
        #region PopulateGraphReport
        /// <summary>
        /// PopulateGraphReport - > Private Methods to Populate Linear Graph Report
        /// </summary>
        /// <param name="GraphrecordsList">Record List</param>
        /// <param name="reptype">Report template type</param>
        /// <param name="UserSelectedSenList">User Selected Sensors List</param>
        /// <param name="StartRecord">Start Record Datetime</param>
        /// <param name="EndRecord">End Record Datetime</param>
        /// <param name="sensordatacollection">Data Collection</param>
        private void PopulateGraphReport(List<HeaderRecord> GraphrecordsList, ReportTypeTemplate reptype,
         List<DCXSensorCfg> UserSelectedSenList, DateTime StartRecord, DateTime EndRecord, ref List<GraphSensors> sensordatacollection
            )
        {
            try
            {
                string message = string.Empty;
                // Pseudo-sensor with ID 0 that stands for the setpoint series. The same instance
                // goes into every record's config list, so a value written to its SensorValue is
                // shared across records.
                DCXSensorCfg setpointsensor = new DCXSensorCfg();
                setpointsensor.SensorID = 0;
                setpointsensor.Acronym = "SetPoint";
                setpointsensor.Desc = "SetPoint";
                // Overwritten by the first daily record before use, because reccount starts true.
                DateTime prevrectime = DateTime.Now;

                // reccount stays true until the first daily record in the date range is processed.
                // issamerec marks a record on the same calendar day as the previous processed one.
                // Together they decide when a new grid is built and when points are added to the
                // output.
                bool reccount = true;
                bool issamerec = false;
                List<GraphSensors> datacollection = null;
                // Running setpoint, taken unconverted from SETPOINT_RECORDs and applied to the ID
                // 0 series of later daily records.
                float SetpintValue = 0;
                // One grid of points per entry of UserSelectedSenList, index-aligned with it. It
                // is kept across records, so same-day records fill the grid built by the first
                // record of that day.
                List<List<GraphSensors>> lstlstGraphSensor = null;
                float OFFDefine = 0;
                float Out_Rang = 0;




                // The setpoint pseudo-sensor (ID 0) is put first in copies of the caller's selected
                // list and of each record's config list. Because of this, the first series is always
                // the setpoint and the lookup below finds a config for it.
                UserSelectedSenList = new List<DCXSensorCfg>(UserSelectedSenList);
                UserSelectedSenList.Insert(0, setpointsensor);
                MessageLogger.LogMessage("ZZZZ >>Enter PopulateGraphReport");

                foreach (HeaderRecord record in GraphrecordsList)
                {
                    switch (record.RecordType)
                    {
                        case RecTypes.DAILY_RECORD:
                            DailyRecordDCX daily = (DailyRecordDCX)record;
                            if (reccount == true)
                            {
                                // While reccount is true, every daily record, even one outside the
                                // range, updates prevrectime; because of this the first in-range
                                // record always compares equal to itself.
                                prevrectime = record.RecordDate;
                            }
                            // Copied so that inserting the setpoint pseudo-sensor does not alter
                            // the record's own configuration list.
                            List<DCXSensorCfg> SensorConfigsList = new List<DCXSensorCfg>(daily.AssociatedConfigRecord.SensorConfigs);
                            List<EventInstance> SensorEventlist = daily.SensorEventList;
                            List<EventInstance> eventlist = daily.EventList;
                            SensorConfigsList.Insert(0, setpointsensor);
                            if (daily.RecordDate >= StartRecord && daily.RecordDate <= EndRecord)
                            {
                                // Eventdata is shared state of the partial class; each in-range
                                // daily record overwrites it with its own event list.
                                Eventdata = daily.EventList;
                                DateTime OFFSETDT = new DateTime(1, 1, 1, 0, 0, 0);
                                // Starting previous time for the message lookup: the record's time
                                // of day on 1/1/0001.
                                DateTime prevTimestamp = new DateTime(1, 1, 1, record.RecordDate.Hour, record.RecordDate.Minute, record.RecordDate.Second);

                                int Index = 1;
                                issamerec = false;
                                // Compares only the year, month and day of the previous processed
                                // in-range record with those of this one.
                                if (prevrectime.Year == daily.RecordDate.Year && prevrectime.Month == daily.RecordDate.Month && prevrectime.Day == daily.RecordDate.Day)
                                {
                                    issamerec = true;
                                }
                                int intervalminutes = daily.AssociatedConfigRecord.LoggingInterval;
                                DateTime startDate = new DateTime(1, 1, 1, 0, 0, 0);

                                // startDate is the first sensor event's timestamp, or midnight on
                                // 1/1/0001 when the record has none. A new set of grids is built
                                // only for the first processed record or when the day changes; a
                                // same-day record with events only moves startDate.
                                if (SensorEventlist.Count > 0 || !issamerec || reccount)
                                {
                                    startDate = SensorEventlist.Count > 0 ? SensorEventlist[0].TimeStamp : new DateTime(1, 1, 1, 0, 0, 0);
                                    DateTime endDate = new DateTime(1, 1, 1, 23, 59, 00);

                                    if (!issamerec || reccount == true)
                                    {
                                        lstlstGraphSensor = new List<List<GraphSensors>>();
                                        for (int j = 0; j < UserSelectedSenList.Count; j++)
                                        {
                                            datacollection = new List<GraphSensors>();
                                            DateTime start = startDate;
                                            // Points run from startDate in steps of
                                            // intervalminutes while not past endDate plus three
                                            // minutes, that is 00:02 on the next day. E.g. with
                                            // start 00:00 and an interval of 15 the points are
                                            // 00:00, 00:15 … 23:45 and 00:00 of the next day, 97
                                            // points in all. The loop relies on intervalminutes
                                            // being positive; with zero, start never advances.
                                            while (start <= endDate.AddMinutes(3))//to plot the last minute marker in x-axis
                                            {

                                                GraphSensors model = new GraphSensors();
                                                GraphSensors SensorGraphtk = new GraphSensors();
                                                // Each point keeps only the time of day on 1/1/0001,
                                                // so the last point of the example above reads 00:00
                                                // again; its value stays null until an event fills
                                                // it.
                                                SensorGraphtk.SensorTimeStamp = new DateTime(1, 1, 1, start.Hour, start.Minute, start.Second);
                                                SensorGraphtk.SensorValue = null;

                                                datacollection.Add(SensorGraphtk);

                                                start = start.AddMinutes(intervalminutes);
                                                start.AddMinutes(intervalminutes);

                                            }
                                            lstlstGraphSensor.Add(datacollection);
                                        }
                                    }
                                }
                                DateTime SensorEvents = startDate;

                                DateTime prevTime = default(DateTime);
                                // prevTime starts at 31/12/1899 when the first event is at
                                // midnight, and at startDate otherwise; after that it tracks the
                                // timestamp of the latest matched event.
                                prevTime =  (SensorEvents.Hour == 0 && SensorEvents.Minute == 0 && SensorEvents.Second == 0) ? new DateTime(1899, 12, 31, 00, 00, 00) : startDate;

                                for (int j = 0; j < UserSelectedSenList.Count; j++)
                                {
                                    datacollection = null;
                                    if (lstlstGraphSensor != null)
                                    {
                                        datacollection = lstlstGraphSensor[j];
                                    }
                                    if (datacollection != null)
                                    {

                                        foreach (GraphSensors sensorPoint in datacollection)
                                        {
                                            int ordrno = 0;

                                            // An event matches a point only when its TimeStamp
                                            // equals the point's time exactly, date part included,
                                            // so only events on the 1/1/0001 base date are
                                            // plotted. The config is looked up by the selected
                                            // sensor's ID in this record's list.
                                            EventInstance instance = SensorEventlist.Find(x => x.TimeStamp == sensorPoint.SensorTimeStamp);
                                            DCXSensorCfg cfg = SensorConfigsList.Find(item => item.SensorID == UserSelectedSenList[j].SensorID);

                                            if (cfg != null && instance != null)
                                            {
                                                prevTime = instance.TimeStamp;
                                                DateTime temptime = instance.TimeStamp;
                                                ordrno++;
                                                // The setpoint series takes the running
                                                // SetpintValue, written into the shared
                                                // pseudo-sensor config; OFFDefine and Out_Rang keep
                                                // their last values in that case.
                                                if (UserSelectedSenList[j].SensorID == 0)
                                                {
                                                    cfg.SensorValue = SetpintValue;
                                                }
                                                else
                                                {
                                                    // GetSensorValue gets the event payload and the
                                                    // config; the reading is then taken from
                                                    // cfg.SensorValue, with the same sentinel mapping as
                                                    // in GenerateGraph.
                                                    GetSensorValue(instance.Data, cfg, ref ordrno);

                                                    if (cfg.OffVal == -5555)//Since BCM GOffval - 55.55 cannot send to WEB, 
                                                    {
                                                        OFFDefine = OFF_VALUEN;
                                                    }
                                                    else
                                                    {
                                                        OFFDefine = cfg.OffVal;
                                                    }

                                                    if (cfg.OutRngVal == -5000)//Since BCM GOffval - 50.00 cannot send to WEB, 
                                                    {
                                                        Out_Rang = -50f;
                                                    }
                                                    else
                                                    {
                                                        Out_Rang = cfg.OutRngVal;
                                                    }
                                                }

                                                bool isOffValue = (cfg.SensorID != (int)(EventInstance.SensorID.SP)) &&
                                                    (cfg.SensorValue == OFFDefine || cfg.SensorValue == Out_Rang ||
                                                     cfg.SensorValue == cfg.OffVal || cfg.SensorValue == cfg.OutRngVal);
                                                // An off or out-of-range reading becomes a gap in
                                                // the linear chart and 0 in the circular chart; for
                                                // other templates the point keeps whatever value it
                                                // already had.
                                                if (isOffValue)
                                                {
                                                    if (reptype == ReportTypeTemplate.GRAPHICAL_LINEAR_TEMP_CHART_RPT)
                                                    {
                                                        sensorPoint.SensorValue = null;
                                                    }
                                                    else if (reptype == ReportTypeTemplate.GRAPHICAL_CIRCULAR_TEMP_CHART_RPT)
                                                    {
                                                        sensorPoint.SensorValue = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT) && (cfg.IsTemp == true))
                                                    {
                                                        // The conversion is written back into the record's
                                                        // config object before the value is rounded to two
                                                        // decimals.
                                                        cfg.SensorValue = (float)DataConversion.ConvertCtoF(cfg.SensorValue);
                                                    }
                                                    sensorPoint.SensorValue = Math.Round(Convert.ToDouble(cfg.SensorValue), 2);
                                                }
                                                sensorPoint.SensorId = cfg.SensorID;
                                                sensorPoint.SensorName = cfg.Acronym;
                                                sensorPoint.SensorDt = record.RecordDate;
                                                sensorPoint.SensorTempDate = record.RecordDate.ToString("dd/MM/yyyy") + " "
                                                    + instance.TimeStamp.ToString("hh:mm tt");
                                                sensorPoint.SensorIsTemp = cfg.IsTemp;
                                                sensorPoint.LoggingInterval = daily.AssociatedConfigRecord.LoggingInterval;
                                                // Points are added to the output only by the record
                                                // that built the grid. Later same-day records change
                                                // the same point objects that are already in the
                                                // output, so their values still appear.
                                                if (!issamerec || reccount == true)
                                                { sensordatacollection.Add(sensorPoint); }
                                            }
                                            else if (cfg != null)
                                            {
                                                sensorPoint.SensorId = cfg.SensorID;
                                                sensorPoint.SensorName = cfg.Acronym;
                                                sensorPoint.SensorDt = record.RecordDate;
                                                if (!issamerec || reccount == true)
                                                { sensordatacollection.Add(sensorPoint); }

                                            }

                                            if (sensorPoint != null)
                                            {
                                                // Called once for every grid point, matched or not.
                                                // Index counts points across all sensors of this
                                                // record. For an unmatched point prevTime has not
                                                // moved, so the previous and current times passed
                                                // can be equal.
                                                GetEventMessages(eventlist, prevTime, prevTimestamp, Index, SensorEventlist.Count, ref message);
                                                sensorPoint.SensorMessage = message;
                                                prevTimestamp = prevTime;
                                                Index++;
                                            }
                                        }
                                    }

                                }
                                // Marks this day as processed, so the next in-range record on the
                                // same day reuses its grid.
                                prevrectime = daily.RecordDate;
                                reccount = false;
                            }
                            break;
                        case RecTypes.SETPOINT_RECORD:
                            SetPointRecordDCX setpointrec = (SetPointRecordDCX)record;
                            // Stored as read; GenerateGraph, by contrast, converts the setpoint
                            // record to Fahrenheit at this step.
                            SetpintValue = setpointrec.Setpoint;
                            break;
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                // An exception stops all remaining records; points already added to
                // sensordatacollection stay there.
                MessageLogger.HandleException(ex, LoggingType.BOTH);
                return;
            }
            finally
            {
                MessageLogger.LogMessage("ZZZZ >>Enter PopulateGraphReport");
            }
        }
        #endregion
    }
}
