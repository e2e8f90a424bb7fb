/*
 * Builds the data behind a temperature graph. For every selected sensor, plus a set point series,
 * it keeps a list of time-stamped points in _FilteredGraphSensorDataDictonary under the sensor ID,
 * with key -100 for event-message markers and key -101 for OFF markers. PopulateTempGraphReport
 * walks the records in list order: set-point records supply the set point, and each daily record
 * in the date range has its logging interval inferred and gets one point per series for every
 * sample. Missing times, empty days and the tail of the previous day are padded with null-valued
 * points that draw as gaps. All series share one running point index, so entry n of every list
 * belongs to the same moment, and CreateSensors must add a series key before AddDataToSensor
 * writes to it. GetSensorExportDataSource separately formats one text row per logged sample into
 * _sensorExportDataColl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DravoVio.OfflineServicesBase;
using DravoVio.Utilities;
using DravoVio.EventParser;
using DravoVio.Common;
using System.Globalization;

namespace DravoVio.ReportingEngine
{
    public partial class ReportHandler
    {
        #region Private Methods

        /// <summary>
        /// This will populate graph recordsList to GraphSensors tat will be used in the view
        /// </summary>
        /// <param name="GraphRequest"></param>
        /// <param name="GraphrecordsList"></param>
        /// <param name="reptype"></param>
        /// <param name="UserSelectedSenList"></param>
        /// <param name="StartRecord"></param>
        /// <param name="EndRecord"></param>
        private void PopulateTempGraphReport(GrenerateReportRequest GraphRequest, List<HeaderRecord> GraphrecordsList,
            ReportTypeTemplate reptype, List<DCXSensorCfg> UserSelectedSenList, DateTime StartRecord, DateTime EndRecord)
        {
            // Running point index shared by all series. Each step that raises it first calls
            // AddDataToSensor once for every entry of UserSelectedSenList, so all series lists
            // grow together and index n in each list refers to the same moment. It is never reset
            // between records, so the points of later days follow those of earlier days.
            int i = 0;
            // Value handed by ref to AddDataToSensor, which sets it back to null after storing it.
            // Any point added without assigning it first therefore carries null and shows as a
            // gap.
            float? Setpoint = 0;
            DateTime dtCurrentDate = DateTime.MinValue;
            DateTime dtDBrecDate = DateTime.MinValue;
            bool bDisplayDate;
            int iSeriesIndex;
            int iSensorID;
            string sSensorName = string.Empty;
            bool bIsTempSensor;
            DateTime dtPreviousTimeStamp = DateTime.MinValue;
            string sEventMessage = string.Empty;
            // 1-based position of the current sample within its daily record, reset to 1 for each
            // record and passed to GetEventMessages.
            int iEventPosn = -1;
            DateTime dtPreviousDate = DateTime.MinValue;
            // Stays true until the first in-range daily record is reached. If that record is
            // empty, it seeds dtNoDataLoggedFilledDateTime with its own date.
            bool bNeedForIntialization = false;
            // Becomes true once a real sample has created the series keys. Every padding loop
            // checks it, because AddDataToSensor looks up the dictionary by sensor ID and needs
            // the key to exist.
            bool bCurrentDisplay = false;
            // Set when an in-range daily record had no samples, so the next record with samples
            // first pads the whole empty day.
            bool bNoDataLoggedInBetween = false;
            // Date stamped on whole-day padding points. It is compared with dtPreviousDate so a
            // day that already has points is not padded again.
            DateTime dtNoDataLoggedFilledDateTime = DateTime.MinValue;
            // Logging interval in minutes, inferred from sample times. It carries over from record
            // to record and is forced to 15, 30, 45 or 60 before use.
            int iMinutesCurrenttime = 0;
            // Number of padding points that fill one whole day at the current interval.
            int iFillMinutes = 0;
            int iCount;
            DateTime dtNewTime = DateTime.MinValue;
            DateTime dtCurrentTempDate;
            DateTime dtLastDate = DateTime.MinValue;
            DateTime dtLastTempDate = DateTime.MinValue;
            DateTime samplestartDate = DateTime.MinValue;
            DateTime sampleendDate = DateTime.MinValue;
            DateTime dtExpectedTime;
            DateTime dtCurrentTime = DateTime.MinValue;
            double itimebetweenTwoPointsInMinutes;
            // Number of padding points to insert, recomputed for each gap.
            double fNoOfjumpPointsforSingleCurrentTempDate = -1;
            // _VisibleDateCounter is reset for this run and raised by CalculatePoints each time a
            // new date appears.
            _VisibleDateCounter = 0;
            _NoOfVisiblePoints = 0;
            List<EventInstance> dbGraphEventRecords = null;
            List<DCXSensorCfg> dbGraphSensorConfigs;
            List<EventInstance> dbGraphSensorEvents;

            // Current controller set point in display units. SP_CLOCK_CHANGE records and parsed ID
            // 1 events set it, and it feeds the set point series of every later sample, so a set
            // point record only affects daily records that follow it in the list.
            float fSetPoint = 0f;
            float? offValue;
            float? outOfRngeValue;
            try
            {
                DCXSensorCfg dcxsenConfigSetPoint = new DCXSensorCfg();
                dcxsenConfigSetPoint.SensorID = 0;
                dcxsenConfigSetPoint.Acronym = "SetPoint";
                dcxsenConfigSetPoint.Desc = "SetPoint";
                // The set point pseudo-sensor (ID 0) is put first so series index 0 is always the
                // set point; later checks on iSeriesIndex == 0 rely on this position. It goes into
                // a copy, so the caller's list is left as it was.
                UserSelectedSenList = new List<DCXSensorCfg>(UserSelectedSenList);
                UserSelectedSenList.Insert(0, dcxsenConfigSetPoint);
                MessageLogger.LogMessage("ZZZZ >>Enter PopulateGraphReport");
                bNeedForIntialization = true;
                bCurrentDisplay = false;
                bNoDataLoggedInBetween = false;
                // Both bounds start at 0 and AddDataToSensor only widens them, so the range always
                // includes 0: samples of -5 and -2 leave MaxSensorValue at 0 and MinSensorValue at
                // -5.
                MaxSensorValue = 0;
                MinSensorValue = 0;

                if (_FilteredGraphSensorDataDictonary == null)
                {
                    _FilteredGraphSensorDataDictonary = new Dictionary<int, List<GraphSensorData>>();
                }

                // The dictionary field outlives a call, so it is emptied before the reserved keys
                // are added again; Add would throw on a key left from an earlier run.
                if (_FilteredGraphSensorDataDictonary.Count > 0)
                {
                    _FilteredGraphSensorDataDictonary.Clear();
                }

                // Key -100 collects one marker per sample that has an event message; their values
                // are set to MaxSensorValue + 1 at the very end.
                _FilteredGraphSensorDataDictonary.Add(-100, new List<GraphSensorData>());

                // Create alarm msg key
                _FilteredGraphSensorDataDictonary.Add(-101, new List<GraphSensorData>());



                // Records are handled strictly in list order, because the set point, interval and
                // gap state held in the locals depend on the records that came before.
                foreach (HeaderRecord item in GraphrecordsList)
                {
                    switch (item.RecordType)
                    {
                        case RecTypes.CHARTLOG_DAILY:
                            DailyRecordDCX Graphrecord = (DailyRecordDCX)item;

                            // A new list is made so that inserting the set point config below
                            // leaves the record's own SensorConfigs untouched; the config objects
                            // inside it are still the record's own.
                            dbGraphSensorConfigs = new List<DCXSensorCfg>(Graphrecord.AssociatedConfigRecord.SensorConfigs);
                            dbGraphSensorEvents = Graphrecord.SensorEventList;
                            dbGraphEventRecords = Graphrecord.EventList;
                            // The set point config is put at the front of a copy of each daily
                            // record's sensor list, so a Find on SensorID 0 matches it for every
                            // record processed.
                            dbGraphSensorConfigs.Insert(0, dcxsenConfigSetPoint);

                            // Records outside the range are skipped entirely, including their OFF
                            // markers. The interval, dates and set point left by earlier records
                            // carry over to the next in-range record.
                            if (Graphrecord.RecordDate >= StartRecord &&
                                Graphrecord.RecordDate <= EndRecord)
                            {
                                // Per-day reset: event positions restart at 1 and GetEventMessages
                                // has no previous timestamp yet.
                                iEventPosn = 1;
                                dtPreviousTimeStamp = DateTime.MinValue;
                                TimeSpan ts;
                                if (dbGraphSensorEvents.Count > 0)
                                {
                                    bNeedForIntialization = false;
                                    int iCounter1 = 0, iCounter2 = 0;
                                    // Interval detection compares the minute difference of each
                                    // pair of consecutive samples with the previous difference;
                                    // two equal differences in a row settle it. For samples at
                                    // 10:00, 10:15 and 10:30, the first difference (15) differs
                                    // from the starting 0 and the second (15) matches, so the loop
                                    // breaks with 15. Hourly samples give a difference of 0, which
                                    // matches the starting 0 at once and becomes 60. The starting
                                    // difference carries over from the previous record.
                                    foreach (EventInstance eventModel in dbGraphSensorEvents)
                                    {
                                        dtCurrentTempDate = dtCurrentDate;
                                        dtCurrentDate = eventModel.TimeStamp;
                                        iCounter1++;
                                        iCounter2++;
                                        if (iCounter1 == 2)
                                        {
                                            iCounter2 = 0;

                                            int TempStoreInterval = iMinutesCurrenttime;
                                            iMinutesCurrenttime = dtCurrentDate.Minute -
                                           dtCurrentTempDate.Minute;
                                            if (TempStoreInterval == iMinutesCurrenttime)
                                            {
                                                // A repeated difference of 15, 30, 45 or 60 is taken
                                                // as the interval; any other repeated value is taken
                                                // as hourly.
                                                if (iMinutesCurrenttime == 60 || iMinutesCurrenttime == 45
                                                 || iMinutesCurrenttime == 30 || iMinutesCurrenttime == 15)
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    iMinutesCurrenttime = 60;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                // On a mismatch iCounter1 drops back to 1, so the
                                                // next sample forms a new pair with this one. The
                                                // loop ends without a match if no two consecutive
                                                // differences agree.
                                                iCounter1 = 1;
                                            }
                                        }
                                    }

                                    // iCounter2 is still 1 here only when the day had exactly one
                                    // sample, because from the second sample on every pass resets
                                    // it to 0. The interval is then guessed from that sample's
                                    // minute (15, 30 or 45 gives 15, and 0 gives 60), unless this
                                    // record's date was already plotted.
                                    if (iCounter2 == 1 && dtPreviousDate != Graphrecord.RecordDate)
                                    {
                                        if (dtCurrentDate.Minute == 15 || dtCurrentDate.Minute == 30 || dtCurrentDate.Minute == 45)
                                        {
                                            iMinutesCurrenttime = 15;
                                        }
                                        else if (dtCurrentDate.Minute == 0)
                                        {
                                            iMinutesCurrenttime = 60;
                                        }
                                    }

                                    if (iMinutesCurrenttime == 0)
                                    {
                                        //this will occurs only if there is no logging records on particular date in daily rectype
                                        iMinutesCurrenttime = 60;
                                    }

                                    // Any other result, such as -45 from a pair like 10:45 and
                                    // 11:00 where the minute wraps past the hour, is treated as
                                    // hourly.
                                    if (iMinutesCurrenttime != 60 && iMinutesCurrenttime != 45 &&
                                        iMinutesCurrenttime != 30 && iMinutesCurrenttime != 15)
                                    {
                                        iMinutesCurrenttime = 60;
                                    }

                                    if (iMinutesCurrenttime != 0)
                                    {
                                        // Points per day: 60 gives 24, 30 gives 48, 15 gives 96,
                                        // and 45 gives 24 because 60 / 45 is 1 in integer
                                        // division.
                                        iFillMinutes = 24 * (60 / iMinutesCurrenttime);
                                    }
                                    else
                                    {
                                        iFillMinutes = 24;
                                    }

                                    // dtLastTempDate keeps the previous daily record's date, so
                                    // padding for the rest of that day can be stamped with it.
                                    dtLastTempDate = dtLastDate;
                                    dtLastDate = Graphrecord.RecordDate;
                                    // Fixed times on 1 January of year 1. Only their time of day
                                    // matters, because AddDataToSensor stores recordDate plus
                                    // timeStamp.TimeOfDay.
                                    samplestartDate = new DateTime(1, 1, 1, 0, 0, 0);
                                    sampleendDate = new DateTime(1, 1, 1, 23, 59, 0);

                                    // The expected-time cursor starts at 00:00 and moves one
                                    // interval before each sample is checked, so with hourly
                                    // logging the first expected sample is 01:00.
                                    dtExpectedTime = samplestartDate;
                                    fNoOfjumpPointsforSingleCurrentTempDate = 0;

                                    // A second record for the same date continues from the last
                                    // sample time instead of restarting at midnight.
                                    if (dtLastDate == dtLastTempDate)
                                    {
                                        dtExpectedTime = dtCurrentTime;
                                    }
                                    else if (dtCurrentTime.ToString("HHmm") != "0000")
                                    {
                                        // The previous day ended before midnight, so points are
                                        // padded from its last sample time up to 23:59. For a last
                                        // sample at 22:00 on the same date as sampleendDate and an
                                        // hourly interval, 119 minutes remain and (119 + 1) / 60
                                        // gives 2 points, at 23:00 and at 00:00.
                                        ts = sampleendDate - dtCurrentTime;
                                        double itimebetweenTwoPointsInMinutesSamplePoints = ts.TotalMinutes;
                                        // In effect this accepts only values above -1, so a last
                                        // time a minute or more past 23:59 adds no padding.
                                        if (itimebetweenTwoPointsInMinutesSamplePoints != -1 && itimebetweenTwoPointsInMinutesSamplePoints >= -1)
                                        {
                                            fNoOfjumpPointsforSingleCurrentTempDate = ((itimebetweenTwoPointsInMinutesSamplePoints + 1) / iMinutesCurrenttime);
                                            if (fNoOfjumpPointsforSingleCurrentTempDate < 0)
                                            {
                                                fNoOfjumpPointsforSingleCurrentTempDate = 1;
                                            }

                                            // Padding only starts once a real sample has created
                                            // every series key.
                                            if (bCurrentDisplay == true)
                                            {
                                                bDisplayDate = false;
                                                for (int t2 = 1; t2 <= fNoOfjumpPointsforSingleCurrentTempDate; t2++)
                                                {
                                                    dtNewTime = dtCurrentTime.AddMinutes(iMinutesCurrenttime);
                                                    // On SCREEN_SERIES2, a padded time whose date
                                                    // becomes 2 January of year 1 (where a year-1 time
                                                    // lands after passing midnight) is skipped without
                                                    // using up an index. In the 22:00 example, only the
                                                    // 23:00 point is kept.
                                                    if (DCXUtils.DCXSysType == SystemType.SCREEN_SERIES2)
                                                    {
                                                        DateTime dtTempTime = dtNewTime.Date;

                                                        if (dtTempTime.ToString("M/d/yyyy") == "1/2/0001" || (dtNewTime.Day == 2 && dtNewTime.Month == 1 && dtNewTime.Year == 1))
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    for (iSeriesIndex = 0; iSeriesIndex < UserSelectedSenList.Count; iSeriesIndex++)
                                                    {
                                                        // These points carry the previous record's date and
                                                        // a null value, because the last AddDataToSensor
                                                        // call reset Setpoint, so the line shows a gap.
                                                        AddDataToSensor(UserSelectedSenList[iSeriesIndex].SensorID, i, ref Setpoint, SeriesType.Line,
                                                            dtLastTempDate, dtNewTime, bDisplayDate, UserSelectedSenList[iSeriesIndex].Acronym, iMinutesCurrenttime, "", UserSelectedSenList[iSeriesIndex].IsTemp);
                                                    }

                                                    i++;
                                                    CalculatePoints(dtLastTempDate);
                                                    // Moving dtCurrentTime forward makes each pass add
                                                    // one more interval.
                                                    dtCurrentTime = dtNewTime; //TimeStamp will stored in case of Sample Points at previous Log Day
                                                }
                                            }
                                        }
                                    }
                                    // The ID 1 events of this day are picked out once and checked
                                    // against every sample below for a new set point.
                                    List<EventInstance> evntsForControlRunAndStop = dbGraphEventRecords.FindAll(x => x.ID == 1);

                                    foreach (EventInstance eventModel in dbGraphSensorEvents)
                                    {
                                        // The previous in-range record had no samples. On the
                                        // first sample here, a full day of gap points is added for
                                        // the date held in dtNoDataLoggedFilledDateTime, unless
                                        // that date is this record's or already has points.
                                        if (bNoDataLoggedInBetween == true)
                                        {
                                            // Only a date other than this record's is padded.
                                            if (dtNoDataLoggedFilledDateTime != Graphrecord.RecordDate)
                                            {
                                                //fill with dummy values which will have gaps in graphs
                                                if (bCurrentDisplay == true)
                                                {
                                                    // Starts at midnight and advances one interval
                                                    // before each point, so hourly padding runs from
                                                    // 01:00 through 00:00 of the next day. That is 24
                                                    // points for iFillMinutes = 24, or 23 on
                                                    // SCREEN_SERIES2, where the last one falls on 2
                                                    // January of year 1 and is skipped.
                                                    dtNewTime = new DateTime(1, 1, 1, 0, 0, 0);
                                                    for (int t1Temp = 1; t1Temp <= iFillMinutes; t1Temp++)
                                                    {
                                                        // Stops when the fill date equals the last date that
                                                        // received points, so a day is not padded twice.
                                                        if (dtNoDataLoggedFilledDateTime == dtPreviousDate)
                                                        {
                                                            break;
                                                        }
                                                        // Only the first padding point of the filled date is
                                                        // marked for a date label.
                                                        bDisplayDate = NeedToDisplayDate(dtNoDataLoggedFilledDateTime);

                                                        dtNewTime = dtNewTime.AddMinutes(iMinutesCurrenttime);
                                                        if (DCXUtils.DCXSysType == SystemType.SCREEN_SERIES2)
                                                        {
                                                            DateTime dtTempTime = dtNewTime.Date;

                                                            if (dtTempTime.ToString("M/d/yyyy") == "1/2/0001" || (dtNewTime.Day == 2 && dtNewTime.Month == 1 && dtNewTime.Year == 1))
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        for (iSeriesIndex = 0; iSeriesIndex < UserSelectedSenList.Count; iSeriesIndex++)
                                                        {
                                                            AddDataToSensor(UserSelectedSenList[iSeriesIndex].SensorID, i, ref Setpoint, SeriesType.Line,
                                                                dtNoDataLoggedFilledDateTime, dtNewTime, bDisplayDate, UserSelectedSenList[iSeriesIndex].Acronym, iMinutesCurrenttime, "", UserSelectedSenList[iSeriesIndex].IsTemp);
                                                        }

                                                        i++;
                                                        CalculatePoints(dtNoDataLoggedFilledDateTime);
                                                    }

                                                    // The filled date becomes the last plotted date, and
                                                    // this record's date becomes the next candidate for
                                                    // filling.
                                                    dtPreviousDate = dtNoDataLoggedFilledDateTime;
                                                    dtNoDataLoggedFilledDateTime = Graphrecord.RecordDate;
                                                }
                                            }
                                        }
                                        // Cleared after the first sample, so the whole-day fill
                                        // runs once per record.
                                        bNoDataLoggedInBetween = false;

                                        // Advances the expected time by one interval for this
                                        // sample.
                                        dtExpectedTime = dtExpectedTime.AddMinutes(iMinutesCurrenttime);
                                        dtCurrentTime = eventModel.TimeStamp;
                                        // Only hour and minute are compared, so the date parts of
                                        // the two times do not affect the match.
                                        if (dtExpectedTime.ToString("HHmm") != dtCurrentTime.ToString("HHmm"))
                                        {
                                            //If event/data logging are on Different times fill with dummy values which will have gaps in graphs
                                            ts = dtCurrentTime - dtExpectedTime;
                                            itimebetweenTwoPointsInMinutes = ts.TotalMinutes;
                                            // Number of missing samples. With both times on the
                                            // same date, an expected 10:00, an actual 12:00 and a
                                            // 60-minute interval give 120 / 60 = 2 points, at
                                            // 10:00 and 11:00, before the real 12:00 sample.
                                            fNoOfjumpPointsforSingleCurrentTempDate = (itimebetweenTwoPointsInMinutes / iMinutesCurrenttime);
                                            if (fNoOfjumpPointsforSingleCurrentTempDate < 0)
                                            {
                                                // A sample earlier than expected gives a negative
                                                // count, which is clamped so no padding is added.
                                                fNoOfjumpPointsforSingleCurrentTempDate = 0;
                                            }

                                            if (bCurrentDisplay == true)
                                            {
                                                // The count is a double, so a fractional count
                                                // rounds down: 1.5 gives one padding point.
                                                for (iCount = 1; iCount <= fNoOfjumpPointsforSingleCurrentTempDate; iCount++)
                                                {
                                                    dtNewTime = dtExpectedTime;
                                                    bDisplayDate = false;

                                                    for (iSeriesIndex = 0; iSeriesIndex < UserSelectedSenList.Count; iSeriesIndex++)
                                                    {
                                                        // Gap points inside the day take this record's date
                                                        // and a null value.
                                                        AddDataToSensor(UserSelectedSenList[iSeriesIndex].SensorID, i, ref Setpoint, SeriesType.Line,
                                                            dtLastDate, dtNewTime, bDisplayDate, UserSelectedSenList[iSeriesIndex].Acronym, iMinutesCurrenttime, "", UserSelectedSenList[iSeriesIndex].IsTemp);
                                                    }

                                                    i++;
                                                    CalculatePoints(dtLastDate);
                                                    dtExpectedTime = dtExpectedTime.AddMinutes(iMinutesCurrenttime);
                                                }
                                            }
                                            // The cursor resyncs to the actual sample time, so
                                            // later expectations count from it rather than from
                                            // the padded sequence.
                                            dtExpectedTime = dtCurrentTime;
                                        }

                                        // Each ID 1 event that passes both tests below and whose
                                        // message parses sets the set point. With several, the
                                        // last one in list order wins.
                                        foreach (EventInstance eventInstance in evntsForControlRunAndStop)
                                        {
                                            // Only ID 1 events no later than this sample are
                                            // considered.
                                            if (eventInstance.TimeStamp <= eventModel.TimeStamp)
                                            {
                                                TimeSpan diffs = eventInstance.TimeStamp - eventModel.TimeStamp;
                                                // The difference is event time minus sample time,
                                                // which is zero or negative here, and it is compared
                                                // with the record's LoggingInterval.
                                                if (diffs.TotalMinutes < Graphrecord.AssociatedConfigRecord.LoggingInterval)
                                                {
                                                    string evntMeg = string.Empty;
                                                    // FormatEventMsg gets evntMeg both by value and by
                                                    // ref. The text left in evntMeg has its leading and
                                                    // trailing '=' characters removed, then its
                                                    // surrounding white space.
                                                    FormatEventMsg(true, evntMeg, ref evntMeg, eventInstance);
                                                    string sFinalevntMeg = evntMeg.Trim(new char[] { '=' }).Trim();
                                                    if (sFinalevntMeg != string.Empty)
                                                    {
                                                        try
                                                        {
                                                            // Parsed with the invariant culture, so a '.'
                                                            // decimal separator is read the same under any
                                                            // system culture. Text that does not parse leaves
                                                            // fSetPoint unchanged.
                                                            fSetPoint = float.Parse(sFinalevntMeg, CultureInfo.InvariantCulture.NumberFormat);
                                                        }
                                                        catch
                                                        {
                                                            // Do Nothing
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Adds one point per series for this sample, in
                                        // UserSelectedSenList order, with the set point series
                                        // first.
                                        for (iSeriesIndex = 0; iSeriesIndex < UserSelectedSenList.Count; iSeriesIndex++)
                                        {
                                            // The set point config was inserted at the front of
                                            // dbGraphSensorConfigs, so series 0 is always found
                                            // here.
                                            DCXSensorCfg eventModelSensorConfig =
                                                dbGraphSensorConfigs.Find(sensorCfg => sensorCfg.SensorID == UserSelectedSenList[iSeriesIndex].SensorID);

                                            // The selected sensor is not configured in this
                                            // record. Its series is still created and given a
                                            // point, but Setpoint is not assigned, so the value is
                                            // null, or 0 on the first call of the run while
                                            // Setpoint still holds its initial value.
                                            if (eventModelSensorConfig == null)
                                            {
                                                if (GraphRequest.IncludeControllerSetPoint && iSeriesIndex == 0)
                                                {
                                                    iSensorID = 0;
                                                    sSensorName = "SetPoint";

                                                    bIsTempSensor = true;
                                                    Setpoint = fSetPoint;
                                                }
                                                else
                                                {
                                                    // A sensor not configured in this record keeps its
                                                    // own series, where its data is added below.
                                                    iSensorID = UserSelectedSenList[iSeriesIndex].SensorID;
                                                    sSensorName = "SensorId" + UserSelectedSenList[iSeriesIndex].SensorID;
                                                    bIsTempSensor = false;
                                                }
                                                // Same date bookkeeping as for configured sensors:
                                                // this record's date becomes the last plotted date
                                                // and the fill date.
                                                dtNewTime = eventModel.TimeStamp;
                                                dtDBrecDate = Graphrecord.RecordDate;

                                                dtPreviousDate = dtDBrecDate;
                                                dtNoDataLoggedFilledDateTime = dtDBrecDate;
                                                bDisplayDate = NeedToDisplayDate(dtDBrecDate);

                                                // CreateSensors must run before AddDataToSensor,
                                                // which looks up the list by sensor ID; it only adds
                                                // a key the first time.
                                                CreateSensors(iSeriesIndex, iSensorID, sSensorName, bIsTempSensor);
                                                bCurrentDisplay = true;
                                                AddDataToSensor(UserSelectedSenList[iSeriesIndex].SensorID, i, ref Setpoint, SeriesType.Line,
                                                    dtDBrecDate, dtNewTime, bDisplayDate, UserSelectedSenList[iSeriesIndex].Acronym, iMinutesCurrenttime, "", UserSelectedSenList[iSeriesIndex].IsTemp);
                                            }
                                            else
                                            {
                                                // With IncludeControllerSetPoint, series 0 is named
                                                // SetPoint and drawn from fSetPoint rather than from
                                                // sample data.
                                                if (GraphRequest.IncludeControllerSetPoint && iSeriesIndex == 0)
                                                {
                                                    iSensorID = 0;
                                                    sSensorName = "SetPoint";

                                                    bIsTempSensor = true;
                                                }
                                                else
                                                {
                                                    iSensorID = eventModelSensorConfig.SensorID;
                                                    sSensorName = eventModelSensorConfig.Acronym.Replace(" ", "");
                                                    bIsTempSensor = eventModelSensorConfig.IsTemp;
                                                    
                                                }
                                                CreateSensors(iSeriesIndex, iSensorID, sSensorName, bIsTempSensor);

                                                bCurrentDisplay = true;

                                                if (GraphRequest.IncludeControllerSetPoint && iSeriesIndex == 0)
                                                {
                                                    Setpoint = fSetPoint;
                                                }
                                                else
                                                {
                                                    int dataIndex = 0;
                                                    // dataIndex restarts at 0 for each series. The value
                                                    // checked below is read from
                                                    // eventModelSensorConfig.SensorValue after
                                                    // GetSensorValue has been given this sample's Data.
                                                    GetSensorValue(eventModel.Data, eventModelSensorConfig, ref dataIndex);
                                                    // When OffVal or OutRngVal hold -5555 or -5000,
                                                    // OFF_VALUEN and -50 are compared instead, alongside
                                                    // the raw config values.
                                                    offValue = eventModelSensorConfig.OffVal == -5555 ? OFF_VALUEN : eventModelSensorConfig.OffVal;
                                                    outOfRngeValue = eventModelSensorConfig.OutRngVal == -5000 ? -50 : eventModelSensorConfig.OutRngVal;

                                                    // A reading equal to any off or out-of-range value
                                                    // is stored as null, so the line breaks there.
                                                    // Series ID 0 is never treated this way.
                                                    if (eventModelSensorConfig.SensorID != 0 && (eventModelSensorConfig.SensorValue == offValue
                                                        || eventModelSensorConfig.SensorValue == outOfRngeValue || eventModelSensorConfig.SensorValue == eventModelSensorConfig.OffVal
                                                        || eventModelSensorConfig.SensorValue == eventModelSensorConfig.OutRngVal || eventModelSensorConfig.SensorValue == offValue
                                                        || eventModelSensorConfig.SensorValue == outOfRngeValue))
                                                    {
                                                        // Null is stored as a gap and leaves the value range
                                                        // unchanged.
                                                        Setpoint = null;
                                                    }
                                                    else
                                                    {
                                                        // Converted in place: the Fahrenheit value is
                                                        // written back to the config object, which is shared
                                                        // with the daily record's SensorConfigs.
                                                        if (ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT && eventModelSensorConfig.IsTemp)
                                                        {
                                                            eventModelSensorConfig.SensorValue = (float)DataConversion.ConvertCtoF(eventModelSensorConfig.SensorValue);
                                                        }

                                                        double iRoundValue = eventModelSensorConfig.SensorValue;
                                                        // Rounded to two decimals before storing, so a
                                                        // reading of 21.456 becomes 21.46.
                                                        Setpoint = (float)Math.Round(iRoundValue, 2);

                                                    }
                                                }
                                                dtNewTime = eventModel.TimeStamp;
                                                dtDBrecDate = Graphrecord.RecordDate;

                                                dtPreviousDate = dtDBrecDate;
                                                dtNoDataLoggedFilledDateTime = dtDBrecDate;
                                                bDisplayDate = NeedToDisplayDate(dtDBrecDate);
                                                // sEventMessage still holds what GetEventMessages
                                                // produced after the previous sample, because it is
                                                // refreshed only after this loop.
                                                AddDataToSensor(UserSelectedSenList[iSeriesIndex].SensorID, i, ref Setpoint, SeriesType.Line,
                                                    dtDBrecDate, dtNewTime, bDisplayDate, UserSelectedSenList[iSeriesIndex].Acronym, iMinutesCurrenttime, sEventMessage, UserSelectedSenList[iSeriesIndex].IsTemp);
                                            }

                                        }
                                        // Refreshes sEventMessage for this sample from the day's
                                        // event records, using this sample's time, the previous
                                        // sample's time, the 1-based position and the day's sample
                                        // count.
                                        GetEventMessages(dbGraphEventRecords, dtNewTime, dtPreviousTimeStamp, iEventPosn,
                                            dbGraphSensorEvents.Count, ref sEventMessage);
                                        // A marker is added only when this sample has a non-blank
                                        // message.
                                        if (!String.IsNullOrWhiteSpace(sEventMessage))
                                        {
                                            // i has not been raised yet, so this reads the set
                                            // point series entry just added for this sample. Key 0
                                            // exists because the set point series is created on
                                            // the first sample.
                                            GraphSensorData tempObj = _FilteredGraphSensorDataDictonary[0][i];
                                            _FilteredGraphSensorDataDictonary[-100].Add(new GraphSensorData()
                                            {
                                                SensorId = tempObj.SensorId,
                                                SensorDateTime = tempObj.SensorDateTime,
                                                SensorName = tempObj.SensorName,
                                                SensorMessage = sEventMessage.Trim()
                                            });
                                        }

                                        // Saved so the next GetEventMessages call knows the
                                        // previous sample time.
                                        dtPreviousTimeStamp = dtNewTime;
                                        iEventPosn++;
                                        i++;
                                        // Counted against this record's date, so the visible-date
                                        // counter steps when the day changes.
                                        CalculatePoints(dtDBrecDate);
                                    }//End of DBGraph Loop
                                }//End of dbevents.count is nozero
                                else
                                {
                                    // The record has no samples; gap points may be added instead.
                                    dtDBrecDate = Graphrecord.RecordDate;

                                    // If the first in-range record is empty, it seeds the fill
                                    // date with its own date.
                                    if (bNeedForIntialization)
                                    {
                                        bNeedForIntialization = false;
                                        dtNoDataLoggedFilledDateTime = dtDBrecDate;
                                    }

                                    // Tells the next record with samples to fill this day first.
                                    bNoDataLoggedInBetween = true;
                                    if (dtDBrecDate != dtNoDataLoggedFilledDateTime)
                                    {
                                        // The last plotted day ended early. Its remaining times
                                        // are padded up to 23:59 with the previous record's date,
                                        // and this date is marked for filling.
                                        if (dtNoDataLoggedFilledDateTime == dtPreviousDate)
                                        {
                                            dtNoDataLoggedFilledDateTime = dtDBrecDate;
                                            if (dtCurrentTime.ToString("HHmm") != "0000")
                                            {
                                                ts = sampleendDate - dtCurrentTime;
                                                // Truncated to whole minutes here, unlike the same
                                                // calculation for records with samples.
                                                itimebetweenTwoPointsInMinutes = (int)ts.TotalMinutes;
                                                if (itimebetweenTwoPointsInMinutes != -1 && itimebetweenTwoPointsInMinutes >= -1)
                                                {
                                                    // Same tail padding as for records with samples,
                                                    // stamped with the previous record's date.
                                                    fNoOfjumpPointsforSingleCurrentTempDate = ((itimebetweenTwoPointsInMinutes + 1) / iMinutesCurrenttime);
                                                    if (fNoOfjumpPointsforSingleCurrentTempDate < 0)
                                                    {
                                                        fNoOfjumpPointsforSingleCurrentTempDate = 1;
                                                    }

                                                    if (bCurrentDisplay == true)
                                                    {
                                                        bDisplayDate = false;
                                                        for (int t2 = 1; t2 <= fNoOfjumpPointsforSingleCurrentTempDate; t2++)
                                                        {
                                                            dtNewTime = dtCurrentTime.AddMinutes(iMinutesCurrenttime);

                                                            if (DCXUtils.DCXSysType == SystemType.SCREEN_SERIES2)
                                                            {
                                                                DateTime dtTempTime = dtNewTime.Date;

                                                                if (dtTempTime.ToString("M/d/yyyy") == "1/2/0001" || (dtNewTime.Day == 2 && dtNewTime.Month == 1 && dtNewTime.Year == 1))
                                                                {
                                                                    continue;
                                                                }
                                                            }

                                                            for (iSeriesIndex = 0; iSeriesIndex < UserSelectedSenList.Count; iSeriesIndex++)
                                                            {
                                                                AddDataToSensor(UserSelectedSenList[iSeriesIndex].SensorID, i, ref Setpoint, SeriesType.Line,
                                                                    dtLastTempDate, dtNewTime, bDisplayDate, UserSelectedSenList[iSeriesIndex].Acronym, iMinutesCurrenttime, "", UserSelectedSenList[iSeriesIndex].IsTemp);
                                                            }

                                                            i++;
                                                            CalculatePoints(dtLastTempDate);
                                                            dtCurrentTime = dtNewTime; //TimeStamp will stored in case of Sample Points at previous Log Day
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The fill date is this record's date, so a full day
                                            // of gap points is added for it, and it then becomes
                                            // the last plotted date.
                                            if (bCurrentDisplay == true)
                                            {
                                                dtNewTime = new DateTime(1, 1, 1, 0, 0, 0);
                                                // Adds iFillMinutes points from 01:00 on, as in the
                                                // fill at the start of the sample loop.
                                                for (int t1Temp = 1; t1Temp <= iFillMinutes; t1Temp++)
                                                {
                                                    bDisplayDate = NeedToDisplayDate(dtNoDataLoggedFilledDateTime);
                                                    dtNewTime = dtNewTime.AddMinutes(iMinutesCurrenttime);
                                                    if (DCXUtils.DCXSysType == SystemType.SCREEN_SERIES2)
                                                    {
                                                        DateTime dtTempTime = dtNewTime.Date;

                                                        if (dtTempTime.ToString("M/d/yyyy") == "1/2/0001" || (dtNewTime.Day == 2 && dtNewTime.Month == 1 && dtNewTime.Year == 1))
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    for (iSeriesIndex = 0; iSeriesIndex < UserSelectedSenList.Count; iSeriesIndex++)
                                                    {
                                                        AddDataToSensor(UserSelectedSenList[iSeriesIndex].SensorID, i, ref Setpoint, SeriesType.Line,
                                                            dtNoDataLoggedFilledDateTime, dtNewTime, bDisplayDate, UserSelectedSenList[iSeriesIndex].Acronym, iMinutesCurrenttime, "", UserSelectedSenList[iSeriesIndex].IsTemp);
                                                    }

                                                    i++;
                                                    CalculatePoints(dtNoDataLoggedFilledDateTime);
                                                }

                                                // Marks the filled date as plotted so it is not
                                                // filled again.
                                                dtPreviousDate = dtNoDataLoggedFilledDateTime;
                                                dtNoDataLoggedFilledDateTime = dtDBrecDate;
                                                // The clock is reset to 00:00 so the next record
                                                // does not pad the tail of this already filled day.
                                                dtCurrentTime = samplestartDate;
                                            }
                                        }
                                    }
                                }

                                // Only the graphical report gets OFF markers under key -101.
                                if (reptype == ReportTypeTemplate.GRAPHICAL_RPT)
                                {
                                    // The null-conditional count test is false when
                                    // dbGraphEventRecords is null, which skips the markers.
                                    if (dbGraphEventRecords?.Count > 0)
                                    {
                                        foreach (var item1 in dbGraphEventRecords)
                                        {
                                            if (item1.ID == (int)DCXEventsEnum.CONTROL_RUN)
                                            {
                                                // A CONTROL_RUN event whose first data value is 0
                                                // adds an OFF marker.
                                                if (item1.Data[0] == 0)
                                                {
                                                    GraphSensorData graphSensorData = new GraphSensorData();
                                                    graphSensorData.SensorId = 999;
                                                    // The marker time is the record's date plus the
                                                    // event's time of day; sensor ID 999 is stored as
                                                    // is.
                                                    graphSensorData.SensorDateTime = item.RecordDate + item1.TimeStamp.TimeOfDay;
                                                    graphSensorData.SensorMessage = "OFF";
                                                    _FilteredGraphSensorDataDictonary[-101].Add(graphSensorData);
                                                }
                                            }

                                            // Every out-of-range sensor event adds an OFF marker,
                                            // with no check of its data.
                                            if (item1.ID == (int)DCXEventsEnum.EVENT_SENSOR_OUT_OF_RANGE)
                                            {
                                                GraphSensorData graphSensorData = new GraphSensorData();
                                                graphSensorData.SensorId = 999;
                                                graphSensorData.SensorDateTime = item.RecordDate + item1.TimeStamp.TimeOfDay;
                                                graphSensorData.SensorMessage = "OFF";
                                                _FilteredGraphSensorDataDictonary[-101].Add(graphSensorData);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case RecTypes.SP_CLOCK_CHANGE:
                            // Set-point records carry no samples; they only change fSetPoint for
                            // the daily records after them.
                            SetPointRecordDCX spTempOnRec = (SetPointRecordDCX)item;
                            GraphSensors SetPointTempGraphs = new GraphSensors();
                            // Converted to Fahrenheit when that unit is selected, as temperature
                            // sensor readings are, so the set point is held in display units.
                            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT)
                            {
                                fSetPoint = (float)DataConversion.ConvertCtoF(spTempOnRec.Setpoint);
                            }
                            else
                            {
                                fSetPoint = (float)spTempOnRec.Setpoint;
                            }
                            break;
                    }//End of Switch Loop For Record levels
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. Points gathered before it stay in the
                // dictionary, and the marker values below are still set.
                MessageLogger.HandleException(ex, LoggingType.CONSOLE_AND_FILE);
            }
            finally
            {
                MessageLogger.LogMessage("ZZZZ >>Enter PopulateGraphReport");
            }

            // Event-message markers are drawn one unit above the highest reading: with a highest
            // value of 24.5 they sit at 25.5.
            MaxSensorValue = MaxSensorValue + 1;
            // Every event-message marker takes that value, so all of them sit at one height.
            _FilteredGraphSensorDataDictonary[-100].ForEach(x => x.SensorValue = MaxSensorValue);
        }
        /// <summary>
        /// This will used to calculate the number of points in between two dates
        /// </summary>
        /// <param name="dateCurrentDate"></param>
        private void CalculatePoints(DateTime dateCurrentDate)
        {
            // Counts distinct dates as points arrive in order, and counts points only while no
            // more than _NumVisibleDates dates have appeared. With _NumVisibleDates of 2 and point
            // dates A, A, B, B, C, _VisibleDateCounter ends at 3 and _iNoOfVisiblePoints rises by
            // 4. _PrevPointDate carries over between calls, so only a change from the last date
            // counts.
            if (_PrevPointDate != dateCurrentDate)
            {
                _PrevPointDate = dateCurrentDate;
                _VisibleDateCounter++;
            }
            if (_VisibleDateCounter <= _NumVisibleDates)
            {
                _iNoOfVisiblePoints++;
            }
        }
        /// <summary>
        /// This will used to return either data date or not toshow on perticular day
        /// </summary>
        /// <param name="dateCurrentDate"></param>
        /// <returns></returns>
        private bool NeedToDisplayDate(DateTime dateCurrentDate)
        {
            // Returns true only when the date differs from the one passed last time, so only the
            // first point of each day in sequence is marked for a date label. Dates A, A, B, A
            // give true, false, true, true.
            if (_PrevDate != dateCurrentDate)
            {
                _PrevDate = dateCurrentDate;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// This will Create Sensors Dictionary
        /// </summary>
        /// <param name="iIndex"></param>
        /// <param name="iSensorID"></param>
        /// <param name="sSensorName"></param>
        /// <param name="bIsTempSensor"></param>
        private void CreateSensors(int iIndex, int iSensorID, string sSensorName, bool bIsTempSensor)
        {
            // Creates the dictionary if needed, so this can run even before
            // PopulateTempGraphReport has set it up.
            if (_FilteredGraphSensorDataDictonary == null)
            {
                _FilteredGraphSensorDataDictonary = new Dictionary<int, List<GraphSensorData>>();
            }

            // Adds an empty list only for a new sensor ID; repeated calls for the same ID, one per
            // sample, change nothing.
            if (!_FilteredGraphSensorDataDictonary.ContainsKey(iSensorID))
            {
                _FilteredGraphSensorDataDictonary.Add(iSensorID, new List<GraphSensorData>());
                // Rises once per new sensor key, not once per call.
                _TotalSensorCount++;
            }
        }
        /// <summary>
        /// This will Add Data to Dictionary Sensors
        /// </summary>
        /// <param name="iSensorIndex"></param>
        /// <param name="iDataIndex"></param>
        /// <param name="fValue"></param>
        /// <param name="seriesType"></param>
        /// <param name="recordDate"></param>
        /// <param name="timeStamp"></param>
        /// <param name="bDisplayDate"></param>
        /// <param name="sensorName"></param>
        /// <param name="loggingInterval"></param>
        /// <param name="eventMessage"></param>
        /// <param name="isTemperature"></param>
        private void AddDataToSensor(int iSensorIndex, int iDataIndex, ref float? fValue, SeriesType seriesType,
            DateTime recordDate, DateTime timeStamp, bool bDisplayDate, string sensorName, int loggingInterval, string eventMessage, bool isTemperature)
        {
            // Lifted comparisons with a null value are false, so null gap points never move
            // MaxSensorValue or MinSensorValue.
            if (MaxSensorValue < fValue)
            {
                MaxSensorValue = fValue;
            }

            if (MinSensorValue > fValue)
            {
                MinSensorValue = fValue;
            }

            // Appends when the list length equals iDataIndex. Otherwise the entry already at that
            // index has its time, value and ID replaced in place, while its name and message stay.
            if (_FilteredGraphSensorDataDictonary[iSensorIndex].Count == iDataIndex)
            {
                // The point's time is recordDate plus the time of day of timeStamp, so a padded
                // 13:00 on record date D becomes 13:00 on D, whatever date timeStamp itself
                // carries.
                _FilteredGraphSensorDataDictonary[iSensorIndex].Add(new GraphSensorData()
                {
                    SensorId = iSensorIndex,
                    SensorDateTime = recordDate + timeStamp.TimeOfDay,
                    SensorValue = fValue,
                    SensorName = sensorName,
                    SensorMessage = eventMessage
                });
            }
            else
            {
                _FilteredGraphSensorDataDictonary[iSensorIndex][iDataIndex].SensorDateTime = recordDate + timeStamp.TimeOfDay;
                _FilteredGraphSensorDataDictonary[iSensorIndex][iDataIndex].SensorValue = fValue;
                _FilteredGraphSensorDataDictonary[iSensorIndex][iDataIndex].SensorId = iSensorIndex;
            }

            // Resets the caller's variable through ref, so every later point is null unless the
            // caller assigns a value again before the next call.
            fValue = default;
        }
        /// <summary>
        /// This function will used to populate the  data to sensors collections which will be used to show sensor set 
        /// and using this data user can go through sensor set wise data
        /// </summary>
        /// <param name="record"></param>
        /// <param name="stsType"></param>
        /// <param name="listSen"></param>
        /// <param name="swRev"></param>
        /// <param name="sensorcollection"></param>
        private void GetSensorExportDataSource(DailyRecordDCX @record, SystemType stsType, List<DCXSensorCfg> listSen, int swRev, ref List<string> sensorcollection)
        {
            // Makes one export row per entry in SensordataInDailyRec, taking sensor settings from
            // sensorConfigList; record only supplies the date printed on each row.
            string date = string.Empty;

            try
            {
                MessageLogger.LogMessage("ZZZZ >>Enter GetSensorDataSource");
                foreach (var dataInDailyRec in SensordataInDailyRec)
                {
                    StringBuilder sensorData = new StringBuilder();
                    // The read position restarts for each sample.
                    int dataIndex = 0;
                    bool isSensorIdFound;

                    // Columns follow listSen order, one per selected sensor.
                    for (int i = 0; i < listSen.Count; i++)
                    {
                        isSensorIdFound = false;

                        foreach (var config in sensorConfigList)
                        {
                            // A selected sensor with a null Acronym never matches and gets N.A.
                            if (listSen[i].Acronym != null)
                            {
                                if (config.SensorID == listSen[i].SensorID)
                                {
                                    isSensorIdFound = true;
                                    // dataIndex is raised before each matched sensor is read and
                                    // is passed by ref, so the position left after GetSensorValue
                                    // carries to the next matched sensor of the same sample.
                                    dataIndex++;
                                    GetSensorValue(dataInDailyRec.Data, config, ref dataIndex);

                                    // The -5555 and -5000 values are replaced by OFF_VALUEN and
                                    // -50 for comparison, as in the graph.
                                    var offValue = config.OffVal == -5555 ? OFF_VALUEN : config.OffVal;
                                    var outOfRngeValue = config.OutRngVal == -5000 ? -50 : config.OutRngVal;
                                    //sensor values checked for NA
                                    if ((config.SensorValue == offValue || config.SensorValue == config.OffVal || config.SensorValue == config.OffVal))
                                    {
                                        // The "{0:0.00}" format has no effect on a string, so the
                                        // column is the word padded to 7 characters before
                                        // AddBlankSpaceToString.
                                        _offSenVal = "OFF";
                                        sensorData.Append(AddBlankSpaceToString(string.Format("{0:0.00}", _offSenVal).PadRight(7, ' '), 10));
                                    }
                                    //sensor values checked for OUT OF RANGE
                                    else if ((config.SensorValue == outOfRngeValue || config.SensorValue == config.OutRngVal || config.SensorValue == config.OutRngVal))
                                    {
                                        _outRngSenVal = "OUTRNG";
                                        sensorData.Append(AddBlankSpaceToString(string.Format("{0:0.00}", _outRngSenVal).PadRight(7, ' '), 10));
                                    }
                                    else
                                    {
                                        // Converted in place on the shared config object before
                                        // being formatted with two decimals.
                                        if (ApplicationOptions.TemperatureUnit == TemperatureUnits.FAHRENHEIT && config.IsTemp)
                                        {
                                            config.SensorValue = (float)DataConversion.ConvertCtoF(config.SensorValue);
                                        }
                                        sensorData.Append(AddBlankSpaceToString(string.Format("{0:0.00}", config.SensorValue).PadRight(7, ' '), 10));
                                    }
                                }
                            }
                        }

                        // No config with this ID, or a null Acronym, prints N.A.
                        if (!isSensorIdFound)
                        {
                            // The N.A column is padded the same way as numeric values, so the
                            // columns stay aligned.
                            sensorData.Append(AddBlankSpaceToString(string.Format("{0:0.00}", "N.A").PadRight(7, ' '), 10));
                        }
                    }
                    // The date comes from the resource date format; the time comes from the
                    // sample's timestamp.
                    date = (@record.RecordDate).ToString(DravoVio.Common.Resources.MessageResource.ViewData_DATEFORMAT);
                    _formattingTime = string.Format("{0:HH:mm}", dataInDailyRec.TimeStamp);

                    // Midnight prints as 24:00, marking the end of the record's day, except on
                    // SCREEN_SERIES2.
                    if (_formattingTime == "00:00" && stsType != SystemType.SCREEN_SERIES2)
                    {
                        _formattingTime = "24:00";
                    }

                    // Row layout: the quoted date and time, a tab, the Setpoint member formatted
                    // with two decimals, then the sensor columns.
                    _sensorExportDataColl.Add(AddBlankSpaceToString(string.Format("{0}\t{1}{2}", "\"" + date + " " + _formattingTime + "\"",
                        "  " + string.Format("{0:0.00}", Setpoint),
                        "    " + sensorData), 10));
                }
                return;
            }
            catch (Exception ex)
            {
                // Errors go to the log file only; rows added before the error stay in
                // _sensorExportDataColl.
                MessageLogger.HandleException(ex, LoggingType.FILE_ONLY);
            }
            finally
            {
                MessageLogger.LogMessage("ZZZZ <<Exit GetSensorDataSource");
            }
        }

        #endregion
    }
}
