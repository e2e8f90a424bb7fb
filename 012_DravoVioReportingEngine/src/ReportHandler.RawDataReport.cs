/*
 * Builds the raw-data and sensor-event report for one daily record in two parallel forms: plain
 * text lines in the shared _senandeventcolle list, also handed back through datacollection, and
 * styled rows in gridDataCollection. GetRawDataDataSource appends in a fixed order: the setpoint
 * and container line, an optional sensor configuration block, a time/sensor heading with one row
 * per sensor data event, an event heading or no-data message, and then the event lines.
 * GetCO2SetPointValue decodes sensors 46 and 47 again from the same events. When every such
 * reading is OFF, it rewrites the CO2 or O2 field of the last Setpoint line in both collections.
 * Both methods rely on fields of the partial class, such as sensorConfigList,
 * SensordataInDailyRec, Eventdata, _eventText and _formattingTime.
 */
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.DataPlugin;
using DravoVio.DomainObjects;
using DravoVio.EventParser;
using DravoVio.OfflineServicesBase;
using DravoVio.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using SensorList = DravoVio.Common.ReportClass.SensorList;

namespace DravoVio.ReportingEngine
{
    /// <summary>
    /// Handle reports on server side
    /// </summary>
    public partial class ReportHandler
    {
        #region Methods

        //Raw data report
        /// <summary>
        /// Fetch CO2 Setpoint value
        /// </summary>
        /// <param name="type"></param>
        /// <param name="gridDataCollection"></param>
        private string GetCO2SetPointValue(ReportTypeTemplate type, ref List<ReportTextViewObjects> gridDataCollection)
        {
            // Always returns string.Empty. Its only effect is the rewrite of the newest Setpoint
            // line in _senandeventcolle and gridDataCollection. offval and outrangval are
            // recomputed from each sensor's own sentinels before every comparison.
            float offval = 0.0f;
            float outrangval = 0.0f;
            // Each decoded reading of sensor 46 or 47 adds exactly one entry, whichever branch it
            // takes. Afterwards the lists are only tested for whether every entry is "OFF".
            List<string> CO2values = new List<string>();
            List<string> O2values = new List<string>();
            foreach (EventInstance evt in SensordataInDailyRec)
            {
                // As in the full row loop, msb restarts at zero for every event and is increased
                // before each GetSensorValue call, which takes it by reference.
                int msb = 0;

                // FindAll builds a fresh list of selected configs for every event. The config
                // objects themselves are shared and carry the decoded SensorValue.
                foreach (DCXSensorCfg sensor in sensorConfigList.FindAll(item => item.Selected == true))
                {


                    // Only sensors 46 and 47 are decoded here. GetSensorValue reads each sensor
                    // at its own DCXOffset, so they are decoded from the same bytes as in the
                    // full row loop of GetRawDataDataSource.
                    if (sensor.SensorID == 46 || sensor.SensorID == 47)
                    {
                        msb++;
                        GetSensorValue(evt.Data, sensor, ref msb);
                        // An OffVal of -5555 is compared as OFF_VALUEN and an OutRngVal of -5000
                        // as -50. The raw field is also accepted, so with OutRngVal -5000 a
                        // reading of either -50 or -5000 counts as out of range.
                        offval = (sensor.OffVal == -5555) ? OFF_VALUEN : sensor.OffVal;
                        outrangval = (sensor.OutRngVal == -5000) ? -50 : sensor.OutRngVal;
                        if ((sensor.SensorValue == offval) || (sensor.SensorValue == sensor.OffVal))
                        {
                            // _offSenVal is a class field, so the value written here stays set
                            // after the method returns.
                            _offSenVal = "OFF";
                            if (sensor.SensorID == 46)
                                CO2values.Add(_offSenVal);
                            else if (sensor.SensorID == 47)
                                O2values.Add(_offSenVal);
                        }
                        else if ((sensor.SensorValue == outrangval) || (sensor.SensorValue == sensor.OutRngVal))
                        {
                            _outRngSenVal = "OUTRNG";
                            if (sensor.SensorID == 46)
                                CO2values.Add(_outRngSenVal);
                            else if (sensor.SensorID == 47)
                                O2values.Add(_outRngSenVal);
                        }
                        else
                        {
                            // The Fahrenheit conversion is written back into SensorValue on the
                            // shared config object and applies only to temperature sensors.
                            if (AppSettings.SelectedTemperatureUnits == TemperatureUnits.Fahrenheit)
                            {
                                if (sensor.IsTemp)
                                    sensor.SensorValue = (float)DataConversion.ConvertCtoF(sensor.SensorValue);
                            }
                            if (sensor.SensorID == 46)
                                CO2values.Add(_outRngSenVal);
                            else if (sensor.SensorID == 47)
                                O2values.Add(_outRngSenVal);
                        }
                    }
                }
            }

            // The rewrite happens only when at least one CO2 reading exists and all of them are
            // "OFF". For example, OFF, OFF, OFF rewrites the line, while OFF, OUTRNG leaves it
            // unchanged.
            if (CO2values != null && CO2values.Count() > 0)
            {
                if (new List<string>(CO2values.Where(x => x != "OFF")).Count() == 0)
                {
                    // LastOrDefault picks the most recently appended line containing "Setpoint:",
                    // so only the newest record's setpoint line changes. If no such line exists,
                    // offtext is null, IndexOf returns -1 and the indexer throws
                    // ArgumentOutOfRangeException, which nothing in this method catches.
                    var offtext = _senandeventcolle.Where(x => x.ReportLine.Contains("Setpoint:")).LastOrDefault();
                    int offnum = _senandeventcolle.IndexOf(offtext);
                    // Nine characters starting at "CO2:" are taken, meaning "CO2:" plus the next
                    // five. Every occurrence of that slice in the line is replaced by the
                    // seven-character "CO2:OFF", so each occurrence shortens the line by two. A
                    // missing "CO2:", or fewer than nine characters from it to the end, makes
                    // Substring throw.
                    int setpoint_offset_R = _senandeventcolle[offnum].ReportLine.IndexOf("CO2:");
                    _senandeventcolle[offnum].ReportLine = _senandeventcolle[offnum].ReportLine.Replace(_senandeventcolle[offnum].ReportLine.Substring(setpoint_offset_R, 9), "CO2:OFF");
                    #region GridCollection
                    // The same lookup is repeated on the grid rows, because that list is indexed
                    // on its own and its strings lack the trailing NewLine of the text line.
                    var offtext_style = gridDataCollection.Where(x => x.StringData.Contains("Setpoint:")).LastOrDefault();
                    int offnum_style = gridDataCollection.IndexOf(offtext_style);
                    int setpoint_offset_style = gridDataCollection[offnum_style].StringData.IndexOf("CO2:");
                    gridDataCollection[offnum_style].StringData = gridDataCollection[offnum_style].StringData.Replace(gridDataCollection[offnum_style].StringData.Substring(setpoint_offset_style, 9), "CO2:OFF");
                    #endregion
                }
            }
            if (O2values != null && O2values.Count() > 0)
            {
                // O2 follows the same all-OFF rule, using the readings of sensor 47.
                if (new List<string>(O2values.Where(x => x != "OFF")).Count() == 0)
                {

                    // This does the same as the CO2 step above for O2, with the slice starting at
                    // the first "O2:" in the line that is not part of "CO2:".
                    var offtext = _senandeventcolle.Where(x => x.ReportLine.Contains("Setpoint:")).LastOrDefault();
                    int offnum = _senandeventcolle.IndexOf(offtext);
                    int setpoint_offset_R = IndexOfO2Field(_senandeventcolle[offnum].ReportLine);
                    // The nine-character slice becomes the six-character "O2:OFF", so each
                    // replaced occurrence shortens the line by three.
                    _senandeventcolle[offnum].ReportLine = _senandeventcolle[offnum].ReportLine.Replace(_senandeventcolle[offnum].ReportLine.Substring(setpoint_offset_R, 9), "O2:OFF");
                    #region GridCollection
                    var offtext_style = gridDataCollection.Where(x => x.StringData.Contains("Setpoint:")).LastOrDefault();
                    int offnum_style = gridDataCollection.IndexOf(offtext_style);
                    int setpoint_offset_style = IndexOfO2Field(gridDataCollection[offnum_style].StringData);
                    gridDataCollection[offnum_style].StringData = gridDataCollection[offnum_style].StringData.Replace(gridDataCollection[offnum_style].StringData.Substring(setpoint_offset_style, 9), "O2:OFF");
                    #endregion
                }
            }
            // The result carries nothing; callers depend on the changes made to the two
            // collections.
            return string.Empty;
        }

        /// <summary>
        /// fetch sensor data report
        /// </summary>
        /// <param name="record"></param>
        /// <param name="stsType"></param>
        /// <param name="swRev"></param>
        /// <param name="type"></param>
        /// <param name="datacollection"></param>
        private void GetRawDataDataSource(
            DailyRecordDCX record,
            SystemType stsType,
            List<DCXSensorCfg> listsensors,
            int swRev,
            ReportTypeTemplate type,
            ref List<SensorList> datacollection,
            ref List<ReportTextViewObjects> gridDataCollection)
        {
            // Appends to the shared _senandeventcolle and never clears it, so rows from earlier
            // calls stay ahead of these. Rows go into both collections in the same order. The
            // exceptions are multi-line events, which form one text line but several grid rows,
            // and separators, which differ in places.
            bool _isEventdatavisible = true;
            float offval = 0.0f;
            float outrangval = 0.0f;
            try
            {
                // The text line ends with Environment.NewLine while the grid row does not, because
                // the grid keeps one object per row.
                _senandeventcolle.Add(new SensorList
                {
                    ReportLine = string.Format("{0}{1}{2}", _setpointdata, _containerserialdata, Environment.NewLine)
                });
                #region GridCollection
                // Grid rows carry a StyleType name as a string: plain rows use None, and headings
                // use SenHeading or EventHeading.
                gridDataCollection.Add(new ReportTextViewObjects()
                {
                    StringData = string.Format("{0}{1}", _setpointdata, _containerserialdata),
                    Style = StyleType.None.ToString()
                });
                #endregion

                // Record number 1 always shows the config block and short-circuits before
                // AssociatedConfigRecord is read. Later records show it only when their config
                // header address differs from _prevRecordConfigAdress, which this method reads but
                // never updates.
                _isSensorConfigVisible = (record.RecordNumber == 1) ? true : (record.AssociatedConfigRecord.ConfigHdrAddress == _prevRecordConfigAdress) ? false : true;

                if (_isSensorConfigVisible)
                {
                    // The check counts all configs, but the line reports only the selected ones.
                    // For example, 8 configs with 5 selected gives a line starting with "5".
                    if (sensorConfigList.Count > 0)
                    {
                        _senandeventcolle.Add(new SensorList
                        {
                            ReportLine = string.Format("{0} {1} {2}{3}",
                            sensorConfigList.FindAll(item => item.Selected == true).Count,
                            MessageResource.Report_SENSOR_LOGGED,
                            record.AssociatedConfigRecord.LoggingInterval,
                            MessageResource.Report_SENSOR_INTRVL)
                        });
                        _senandeventcolle.Add(new SensorList
                        {
                            ReportLine = MessageResource.Report_SENSOR_CONFIG_HEADER
                        });
                        #region GridCollection
                        gridDataCollection.Add(new ReportTextViewObjects()
                        {
                            StringData = string.Format("{0} {1} {2}{3}",
                            sensorConfigList.FindAll(item => item.Selected == true).Count,
                            MessageResource.Report_SENSOR_LOGGED,
                            record.AssociatedConfigRecord.LoggingInterval,
                            MessageResource.Report_SENSOR_INTRVL),
                            Style = StyleType.None.ToString()
                        });
                        gridDataCollection.Add(new ReportTextViewObjects()
                        {
                            StringData = MessageResource.Report_SENSOR_CONFIG_HEADER,
                            Style = StyleType.SenHeading.ToString()
                        });
                        #endregion
                    }

                    // These are declared outside the loop, but every switch case, including
                    // default, assigns them, so no text carries over from the previous sensor.
                    string logType = string.Empty;
                    string resType = string.Empty;

                    foreach (DCXSensorCfg sensor in sensorConfigList.FindAll(item => item.Selected == true))
                    {
                        switch (sensor.LogType)
                        {
                            case DCXLoggingTypes.AVG:
                                logType = "Average";
                                break;
                            case DCXLoggingTypes.SNAP:
                                logType = "Snapshot";
                                break;
                            case DCXLoggingTypes.USDA:
                                logType = "USDA";
                                break;
                            default:
                                logType = string.Empty;
                                break;
                        }

                        switch (sensor.Resolution)
                        {
                            case DCXSensorResType.High:
                                resType = "High";
                                break;
                            case DCXSensorResType.Low:
                                resType = "Low";
                                break;
                            case DCXSensorResType.Normal:
                                resType = "Normal";
                                break;
                            default:
                                resType = string.Empty;
                                break;
                        }
                        // Each column goes through AddBlankSpaceToString with 20. The text row
                        // joins the three columns with tabs, while the grid row below joins them
                        // with single spaces.
                        string column1 = AddBlankSpaceToString(string.Format("{0}", sensor.Desc), 20);
                        string column2 = AddBlankSpaceToString(string.Format("{0}", logType), 20);
                        string column3 = AddBlankSpaceToString(string.Format("{0}", resType), 20);
                        string sensorConfigRow = string.Format("{0}\t{1}\t{2}", column1, column2, column3);

                        _senandeventcolle.Add(new SensorList
                        {
                            ReportLine = sensorConfigRow
                        });

                        gridDataCollection.Add(new ReportTextViewObjects()
                        {
                            StringData = string.Format("{0} {1} {2}", column1, column2, column3),
                            Style = StyleType.None.ToString()
                        });
                    }
                }
                // With no sensor events, the heading and rows are skipped and only this message is
                // added; the event section further down still runs.
                if (SensordataInDailyRec.Count == 0)
                {
                    _senandeventcolle.Add(new SensorList
                    {
                        ReportLine = MessageResource.Report_NO_SENSOR_DATA
                    });
                    #region GridCollection
                    gridDataCollection.Add(new ReportTextViewObjects()
                    {
                        StringData = MessageResource.Report_NO_SENSOR_DATA,
                        Style = StyleType.None.ToString()
                    });
                    #endregion

                }
                else
                {
                    StringBuilder logValueTimeHeadingBuilder = new StringBuilder();
                    string logValueTimeHeading;
                    // Heading columns come from the selected configs for RAWDATA_RPT and from
                    // listsensors for SENSOREVENT_RPT; for any other type only "Time" is written.
                    // Each acronym is left-padded to seven characters and then passed to
                    // AddBlankSpaceToString with 8, so "T1" first becomes "     T1".
                    if (type == ReportTypeTemplate.RAWDATA_RPT)
                    {
                        foreach (DCXSensorCfg sensor in sensorConfigList.FindAll(item => item.Selected == true))
                        {
                            logValueTimeHeadingBuilder.Append(AddBlankSpaceToString(string.Format("{0}", sensor.Acronym).PadLeft(7, ' '), 8));
                        }
                    }
                    if (type == ReportTypeTemplate.SENSOREVENT_RPT)
                    {
                        for (int senarrpos = 0; senarrpos < listsensors.Count; senarrpos++)
                        {
                            logValueTimeHeadingBuilder.Append(AddBlankSpaceToString(string.Format("{0}", listsensors[senarrpos].Acronym).PadLeft(7, ' '), 8));
                        }
                    }
                    // The text heading separates "Time" from the columns with two tabs, while the
                    // grid heading uses one.
                    logValueTimeHeading = AddBlankSpaceToString(string.Format("{0}\t\t{1}", "Time", logValueTimeHeadingBuilder), 6);
                    _senandeventcolle.Add(new SensorList
                    {
                        ReportLine = logValueTimeHeading
                    });
                    #region GridCollection
                    gridDataCollection.Add(new ReportTextViewObjects()
                    {
                        StringData = string.Format("{0}\t{1}", "Time", logValueTimeHeadingBuilder),
                        Style = StyleType.SenHeading.ToString()
                    });
                    #endregion

                    foreach (EventInstance evt in SensordataInDailyRec)
                    {
                        StringBuilder sensorText = new StringBuilder();
                        // msb restarts at zero for every event, so it counts only the sensors
                        // decoded for this row.
                        int msb = 0;

                        foreach (DCXSensorCfg sensor in sensorConfigList.FindAll(item => item.Selected == true))
                        {
                            // For SENSOREVENT_RPT, a selected sensor is decoded once for each
                            // listsensors entry with the same SensorID. Cells follow
                            // sensorConfigList order rather than listsensors order, and selected
                            // sensors absent from listsensors add no cell.
                            if (type == ReportTypeTemplate.SENSOREVENT_RPT)
                            {
                                for (int senarrpos = 0; senarrpos < listsensors.Count; senarrpos++)
                                {
                                    if (sensor.SensorID == listsensors[senarrpos].SensorID)
                                    {
                                        msb++;
                                        GetSensorValue(evt.Data, sensor, ref msb);
                                        offval = (sensor.OffVal == -5555) ? OFF_VALUEN : sensor.OffVal;
                                        outrangval = (sensor.OutRngVal == -5000) ? -50 : sensor.OutRngVal;
                                        if ((sensor.SensorValue == offval) || (sensor.SensorValue == sensor.OffVal))
                                        {
                                            _offSenVal = "OFF";
                                            // "{0:0.00}" has no effect on a string, so "OFF" is
                                            // only padded to "   OFF"; "OUTRNG" already fills six
                                            // characters.
                                            sensorText.Append(AddBlankSpaceToString(string.Format("{0:0.00}", _offSenVal).PadLeft(6, ' '), 8));
                                        }
                                        else if ((sensor.SensorValue == outrangval) || (sensor.SensorValue == sensor.OutRngVal))
                                        {
                                            _outRngSenVal = "OUTRNG";
                                            sensorText.Append(AddBlankSpaceToString(string.Format("{0:0.00}", _outRngSenVal).PadLeft(6, ' '), 8));
                                        }
                                        else
                                        {
                                            // This branch checks
                                            // ApplicationOptions.TemperatureUnit and stores the
                                            // converted value back on the config object.
                                            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                                            {
                                                if (sensor.IsTemp)
                                                    sensor.SensorValue = (float)DataConversion.ConvertCtoF(sensor.SensorValue);
                                            }
                                            // Numbers are rounded to two decimals and left-padded
                                            // to six, so 3.456 gives "  3.46" and -12.5 gives
                                            // "-12.50". Wider values are not cut.
                                            sensorText.Append(AddBlankSpaceToString(string.Format("{0:0.00}", sensor.SensorValue).PadLeft(6, ' '), 8));
                                        }
                                    }
                                }
                            }

                            // For RAWDATA_RPT every selected sensor is decoded, giving one cell
                            // per heading column.
                            if (type == ReportTypeTemplate.RAWDATA_RPT)
                            {
                                msb++;
                                GetSensorValue(evt.Data, sensor, ref msb);
                                offval = (sensor.OffVal == -5555) ? OFF_VALUEN : sensor.OffVal;
                                outrangval = (sensor.OutRngVal == -5000) ? -50 : sensor.OutRngVal;
                                if ((sensor.SensorValue == offval) || (sensor.SensorValue == sensor.OffVal))
                                {
                                    _offSenVal = "OFF";
                                    sensorText.Append(AddBlankSpaceToString(string.Format("{0:0.00}", _offSenVal).PadLeft(6, ' '), 8));
                                }
                                else if ((sensor.SensorValue == outrangval) || (sensor.SensorValue == sensor.OutRngVal))
                                {
                                    _outRngSenVal = "OUTRNG";
                                    sensorText.Append(AddBlankSpaceToString(string.Format("{0:0.00}", _outRngSenVal).PadLeft(6, ' '), 8));
                                }
                                else
                                {
                                    if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                                    {
                                        if (sensor.IsTemp)
                                            sensor.SensorValue = (float)DataConversion.ConvertCtoF(sensor.SensorValue);
                                    }
                                    sensorText.Append(AddBlankSpaceToString(string.Format("{0:0.00}", sensor.SensorValue).PadLeft(6, ' '), 8));
                                }
                            }
                        }
                        // Compares the count of all configs, selected or not, with listsensors and
                        // appends one "N.A" cell per missing entry, for both report types. For
                        // example, 4 configs and 6 listed sensors add two "   N.A" cells.
                        if (sensorConfigList.Count < listsensors.Count)
                        {
                            int _countmissingsensor = listsensors.Count - sensorConfigList.Count;
                            for (int arrpos = 0; arrpos < _countmissingsensor; arrpos++)
                            {
                                sensorText.Append(AddBlankSpaceToString(string.Format("{0:0.00}", "N.A").PadLeft(6, ' '), 8));
                            }
                        }
                        _formattingTime = string.Format("{0:HH:mm}", evt.TimeStamp);
                        // Midnight is printed as "24:00" for every system type except Graphic, so
                        // an event stamped 00:00 shows "24:00".
                        if (_formattingTime == "00:00" && stsType != SystemType.Graphic)
                        {
                            _formattingTime = "24:00";
                        }
                        // The same padded string, tab included, goes to both collections.
                        var formattedSensorText = AddBlankSpaceToString(string.Format("{0}\t{1}", _formattingTime, sensorText), 8);
                        _senandeventcolle.Add(new SensorList
                        {
                            ReportLine = formattedSensorText
                        });
                        #region GridCollection
                        gridDataCollection.Add(new ReportTextViewObjects()
                        {
                            StringData = formattedSensorText,
                            Style = StyleType.None.ToString()
                        });
                        #endregion
                    }
                }
                // The choice between heading and no-data message counts record.EventList entries
                // whose ID matches a hiddenEvents EventCode, and shows the message when all of
                // them match. An empty EventList gives 0 == 0 and so also yields the message, even
                // though Eventdata has entries.
                if (Eventdata.Count > 0)
                {

                    int matchingevents = 0;
                    foreach (EventInstance evt in record.EventList)
                    {
                        if (hiddenEvents.Find(e => e.EventCode == evt.ID) != null)
                            matchingevents++;
                    }
                    if (record.EventList.Count != matchingevents)
                    {
                        _senandeventcolle.Add(new SensorList
                        {
                            ReportLine = MessageResource.Report_EVENT_DATA_HEADER
                        });
                        #region GridCollection
                        gridDataCollection.Add(new ReportTextViewObjects()
                        {
                            StringData = MessageResource.Report_EVENT_DATA_HEADER,
                            Style = StyleType.EventHeading.ToString()
                        });
                        #endregion
                    }
                    else
                    {
                        _senandeventcolle.Add(new SensorList
                        {
                            ReportLine = MessageResource.Report_NO_EVENT_DATA
                        });
                        #region GridCollection
                        gridDataCollection.Add(new ReportTextViewObjects()
                        {
                            StringData = MessageResource.Report_NO_EVENT_DATA,
                            Style = StyleType.None.ToString()
                        });
                        #endregion
                    }

                }
                // Together with the branch above, this ensures exactly one heading or message line
                // precedes the event lines.
                if (Eventdata.Count == 0)
                {
                    _senandeventcolle.Add(new SensorList
                    {
                        ReportLine = MessageResource.Report_NO_EVENT_DATA
                    });
                    #region GridCollection
                    gridDataCollection.Add(new ReportTextViewObjects()
                    {
                        StringData = MessageResource.Report_NO_EVENT_DATA,
                        Style = StyleType.None.ToString()
                    });
                    #endregion
                }
                foreach (EventInstance evt in Eventdata)
                {
                    // The flag is reset for every event because GetEventText receives it by
                    // reference and its value after the call decides whether the event is written.
                    // Without the reset, one hidden event would hide every later one.
                    _isEventdatavisible = true;
                    _formattingTime = string.Format("{0:HH:mm}", evt.TimeStamp);
                    GetEventText(evt.ID, evt.DataLen, evt.Data, evt.TimeStamp, stsType, swRev, ref _isEventdatavisible);
                    // The event text is read from the _eventText field after GetEventText, stored
                    // on the event, and then used for every line below.
                    evt.EventText = _eventText;
                    evt.IsParsed = true;
                    // Events 20, 23, 24 and 114 can hold several lines. In the grid, each line
                    // becomes its own row: the first carries the time and the rest are indented by
                    // one space. These grid rows are added only when the event is visible.
                    if ((evt.ID == 23 || evt.ID == 24 || evt.ID == 20 || evt.ID == 114) && _isEventdatavisible)
                    {
                        // StringSplitOptions.None keeps empty pieces, so text ending in a newline
                        // adds a final grid row holding only a space.
                        var events = _eventText.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                        bool flag = true;
                        foreach (var tempraw in events)
                        {
                            if (flag)
                            {
                                gridDataCollection.Add(new ReportTextViewObjects()
                                {
                                    StringData = string.Format("{0}{1}{2}", _formattingTime, " ", tempraw),
                                    Style = StyleType.None.ToString()
                                });
                                flag = false;
                            }
                            else
                            {
                                gridDataCollection.Add(new ReportTextViewObjects()
                                {
                                    StringData = string.Format("{0}{1}", " ", tempraw),
                                    Style = StyleType.None.ToString()
                                });
                            }
                        }
                    }
                    
                    if (_isEventdatavisible)
                    {
                        // In the text collection a multi-line event stays a single entry with its
                        // embedded newlines.
                        _senandeventcolle.Add(new SensorList
                        {
                            ReportLine = string.Format("{0}{1}{2}", _formattingTime, " ", _eventText)
                        });
                    }
                    // Every other event gives exactly one grid row, matching its text line.
                    if (evt.ID != 23 && evt.ID != 24 && evt.ID != 20 && evt.ID != 114)
                    {
                        #region GridCollection
                        if (_isEventdatavisible)
                        {
                            gridDataCollection.Add(new ReportTextViewObjects()
                            {
                                StringData = string.Format("{0}{1}{2}", _formattingTime, " ", _eventText),
                                Style = StyleType.None.ToString()
                            });
                        }
                        #endregion
                    }
                }
                // The field list itself is handed back, not a copy, so later changes to
                // _senandeventcolle, such as the Setpoint rewrite in GetCO2SetPointValue, are seen
                // through datacollection.
                datacollection = _senandeventcolle;
            }
            catch (Exception ex)
            {
                // Any exception is logged at Debug and swallowed. Rows added before the failure
                // stay in both collections, and datacollection is left as the caller passed it.
                MessageLogger.HandleException(ex, LoggingType.Debug);
            }
        }
        #endregion
    }
}
