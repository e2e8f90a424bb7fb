/*
 * Builds an alarm summary report from decoded record headers. PopulateAlarmSummaryReport walks the
 * daily records and parses each alarm event through a type found by name in a loaded assembly. It
 * passes the parsed text to GetAlarmsumm, which merges each alarm id into the shared
 * _alarmsSummary list with a count and first and last times. Whenever the tracked system type
 * changes, the current list is closed off into lstSummary, so each group covers one run of records
 * under one system type. After the scan, each group is sorted by id and written out as plain text
 * lines into _alarmsummcolle and as styled rows into the grid collection, in controller,
 * datacorder and CA sections.
 */
using DravoVio.Common;
using DravoVio.DataPlugin;
using DravoVio.DomainObjects;
using DravoVio.OfflineServicesBase;
using DravoVio.OnlineServices;
using DravoVio.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Resources = DravoVio.Common.Resources;

namespace DravoVio.ReportingEngine
{
    public partial class ReportHandler
    {
        /// <summary>
        /// Returns false only when no assembly is loaded to parse events with; every other path
        /// returns true, including one where an exception was caught and logged part way through.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> PopulateAlarmSummaryReport(List<HeaderRecord> recordsList, List<DravoVio.Common.ReportClass.SensorList> datacollection, ReportHeader repheader, List<ReportTextViewObjects> gridDataCollection)
        {
            // Completed groups of summaries, one per system type run, rebuilt on every call;
            // _alarmsSummary, the group still being filled, lives in the instance field instead.
            lstSummary = new List<List<AlarmSummary>>();

            List<Object> sensorlist = new List<object>();
            int softwarerev = 0;
            SystemType systemtype = SystemType.UNKNOWN;
            try
            {
                foreach (HeaderRecord hr in recordsList)
                {
                    // Enhanced header records carry the system type and software revision that
                    // later records are read under; storing them in the fields lets events after
                    // this header be handled against that type.
                    if (hr.RecordType == RecTypes.EnhHdrRec)
                    {
                        EnhHdrRecord hrec = (EnhHdrRecord)hr;
                        systemtype = hrec.SysType;
                        softwarerev = hrec.DCSWRev;
                        _currentSWRev = softwarerev;
                        _currentSysType = systemtype;
                    }

                    // Only daily records hold events; every other record type, including the
                    // enhanced header just read, goes no further.
                    if (hr.RecordType != RecTypes.DailyRecF)
                    {
                        continue;
                    }

                    foreach (EventInstance ev in ((DailyRecordDCX)hr).EventList)
                    {
                        // Events whose id is not in _alarmEvents are not summarised and are
                        // skipped.
                        if (!(_alarmEvents.Contains((int)ev.ID)))
                        {
                            continue;
                        }

                        // The parser for an event is looked up by name, so an event with id 11
                        // needs a type named Event11 in the assembly; events without such a type
                        // are skipped.
                        string sClassName = "Event" + ev.ID.ToString();
                        string methodName = "ParseEvent";

                        if (assembly == null)
                        {
                            return false;
                        }

                        var foundType = assembly.DefinedTypes.Where(item => item.Name == sClassName).FirstOrDefault();

                        if (foundType == null)
                        {
                            continue;
                        }
                        string text = string.Empty;
                        // Slot 2 starts empty and is read back after the call as the parsed text,
                        // so the invoked ParseEvent must leave its result there.
                        object [] objparam= new object[] { ev.DataLen,ev.Data, text };
                        // A false result drops the event from the summary.
                        bool re = MethodInvoke(assembly, sClassName, methodName, objparam);
                        if (!re)
                        {
                            continue;
                        }
                        string disval;
                        // Snapshot of the system type before this event, so a change made by
                        // CheckForSysTypeChange can be detected below.
                        SystemType tempSysType = this._currentSysType;
                        // Event 11 is the one checked for a system type change; its parsed text is
                        // also kept in _eventText.
                        if (ev.ID == 11)
                        {
                            CheckForSysTypeChange(ev.Data, AttrSRC.DC);
                            this._eventText = objparam[2].ToString();
                        }
                        // On a change, the alarms gathered under the old type are finalised and
                        // stored as their own group, and counting restarts in a fresh list; an
                        // empty list in place at that point is still stored and later renders as
                        // just a separator line.
                        if (_currentSysType != tempSysType)
                        {
                        if (_alarmsSummary!=null)
                            {
                                UpdateAlarmCount(_alarmsSummary);
                                lstSummary.Add(_alarmsSummary);
                            }
                            _alarmsSummary = new List<AlarmSummary>();
                        }
                        // Merges the alarm ids in the parsed text into _alarmsSummary under the
                        // current type and hands back display text that replaces the event's text.
                        GetAlarmsumm(objparam[2].ToString(), ev.TimeStamp, hr.RecordDate, _currentSysType,out disval);
                        ev.EventText = disval;
                        


                    }
                }
                // There is something to print when the open group has entries or an earlier group
                // was closed; otherwise the else branch writes the no-alarms message.
                if ((_alarmsSummary != null && _alarmsSummary.Count > 0) || lstSummary.Count > 0)
                {
                    // The last open group is never closed by a type change, so it is finalised and
                    // stored here.
                    if (_alarmsSummary != null && _alarmsSummary.Count > 0)
                    {
                        UpdateAlarmCount(_alarmsSummary);
                        lstSummary.Add(_alarmsSummary);
                    }

                    // Each line goes to both outputs: _alarmsummcolle gets the plain text report
                    // line and gridDataCollection gets the matching styled row.
                    _alarmsummcolle.Add(new Common.ReportClass.SensorList
                    {
                        ReportLine = Resources.MessageResource.Report_DAILY_REC_SEPARATOR
                    });
                    gridDataCollection.Add(new ReportTextViewObjects()
                    { StringData = Resources.MessageResource.VD_Report_DAILY_REC_SEPARATOR, Style = StyleType.NewRecord.ToString() });

                    if (lstSummary != null)
                    {
                        for (int j = 0; j < lstSummary.Count; j++)
                        {
                            _alarmsSummary = lstSummary[j];
                            // Sorting by AlarmId makes each section list alarms in ascending id
                            // order.
                            List<AlarmSummary> SortedList = _alarmsSummary.OrderBy(x => x.AlarmId).ToList<AlarmSummary>();

                            // Sections come in a fixed order, controller, datacorder, CA, and a
                            // section and its headers appear only when the group holds at least
                            // one entry for that component.
                            if (SortedList.FindAll(item => item.Component == AttrSRC.NO_SRC).Count > 0)
                            {
                                _alarmsummcolle.Add(new Common.ReportClass.SensorList
                                {
                                    ReportLine = "Controller Alarms:"
                                });
                                _alarmsummcolle.Add(new Common.ReportClass.SensorList
                                {
                                    ReportLine = Resources.MessageResource.Report_ALARM_HEADER
                                });

                                gridDataCollection.Add(new ReportTextViewObjects() { StringData = "Controller Alarms:", Style = StyleType.EventHeading.ToString() });
                                gridDataCollection.Add(new ReportTextViewObjects() { StringData = Resources.MessageResource.VD_Grid_Report_ALARM_HEADER, Style = StyleType.EventHeading.ToString() });

                                foreach (AlarmSummary item in SortedList.FindAll(item => item.Component == AttrSRC.NO_SRC))
                                {
                                    // For a custom report only the ids in _customAlarmIds are
                                    // printed; the section headers are still printed even if every
                                    // entry is filtered out.
                                    if (isCustomReport == false || _customAlarmIds.Contains(item.AlarmId) == true)
                                    {
                                        // Alamtext stays null when the alarm id was not found in
                                        // the plugin's alarm list, and such entries are left out
                                        // of the report.
                                        if (item.Alamtext != null)
                                        {
                                            // Columns are left aligned in fixed widths: id 3, dash
                                            // 2, text 30, first time 19, last time 18, then the
                                            // count; for example, id 5 gives "5  - " before the
                                            // text. Values wider than their column are not cut, so
                                            // they shift the rest of the line right.
                                            _alarmsummcolle.Add(new Common.ReportClass.SensorList
                                            {
                                                ReportLine = String.Format("{0,-3}{1,-2}{2,-30}{3,-19}{4,-18}{5}", item.AlarmId, "-", item.Alamtext, item.FirstDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.LastDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.AlamCount)
                                            });
                                            gridDataCollection.Add(new ReportTextViewObjects()
                                            { StringData = String.Format("{0,-3}{1,-2}{2,-30}{3,-19}{4,-18}{5}", item.AlarmId, "-", item.Alamtext, item.FirstDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.LastDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.AlamCount), Style = StyleType.None.ToString() });
                                        }
                                    }
                                }
                            }

                            if (SortedList.FindAll(item => item.Component == AttrSRC.DC).Count > 0)
                            {
                                _alarmsummcolle.Add(new Common.ReportClass.SensorList
                                {
                                    ReportLine = "Datacorder Alarms:"
                                });


                                _alarmsummcolle.Add(new Common.ReportClass.SensorList
                                {
                                    ReportLine = Resources.MessageResource.Report_ALARM_HEADER
                                });

                                gridDataCollection.Add(new ReportTextViewObjects() { StringData = "Datacorder Alarms:", Style = StyleType.EventHeading.ToString() });
                                gridDataCollection.Add(new ReportTextViewObjects() { StringData = Resources.MessageResource.VD_Grid_Report_ALARM_HEADER, Style = StyleType.EventHeading.ToString() });
                                foreach (AlarmSummary item in SortedList.FindAll(item => item.Component == AttrSRC.DC))
                                {
                                    if (isCustomReport == false || _customAlarmIds.Contains(item.AlarmId) == true)
                                    {
                                        if (item.Alamtext != null)
                                        {
                                            _alarmsummcolle.Add(new Common.ReportClass.SensorList
                                            {
                                                ReportLine = String.Format("{0,-3}{1,-2}{2,-30}{3,-19}{4,-18}{5}", item.AlarmId, "-", item.Alamtext, item.FirstDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.LastDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.AlamCount)
                                            });

                                            gridDataCollection.Add(new ReportTextViewObjects()
                                            { StringData = String.Format("{0,-3}{1,-2}{2,-30}{3,-19}{4,-18}{5}", item.AlarmId, "-", item.Alamtext, item.FirstDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.LastDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.AlamCount), Style = StyleType.None.ToString() });

                                        }
                                    }
                                }
                            }
                            if (SortedList.FindAll(item => item.Component == AttrSRC.CA).Count > 0)
                            {
                                _alarmsummcolle.Add(new Common.ReportClass.SensorList
                                {
                                    ReportLine = "CA Alarms:"
                                });


                                _alarmsummcolle.Add(new Common.ReportClass.SensorList
                                {
                                    ReportLine = Resources.MessageResource.Report_ALARM_HEADER
                                });

                                gridDataCollection.Add(new ReportTextViewObjects() { StringData = "CA Alarms:", Style = StyleType.EventHeading.ToString() });
                                gridDataCollection.Add(new ReportTextViewObjects() { StringData = Resources.MessageResource.VD_Grid_Report_ALARM_HEADER, Style = StyleType.EventHeading.ToString() });
                                foreach (AlarmSummary item in SortedList.FindAll(item => item.Component == AttrSRC.CA))
                                {
                                    if (isCustomReport == false || _customAlarmIds.Contains(item.AlarmId) == true)
                                    {
                                        if (item.Alamtext != null)
                                        {
                                            _alarmsummcolle.Add(new Common.ReportClass.SensorList
                                            {
                                                ReportLine = String.Format("{0,-3}{1,-2}{2,-30}{3,-19}{4,-18}{5}", item.AlarmId, "-", item.Alamtext, item.FirstDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.LastDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.AlamCount)
                                            });

                                            gridDataCollection.Add(new ReportTextViewObjects()
                                            { StringData = String.Format("{0,-3}{1,-2}{2,-30}{3,-19}{4,-18}{5}", item.AlarmId, "-", item.Alamtext, item.FirstDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.LastDate.ToString(Resources.MessageResource.ViewData_DATETIMEFORMAT), item.AlamCount), Style = StyleType.None.ToString() });
                                        }
                                    }
                                }
                            }
                            // Each group is closed by a separator, so n groups give n+1 separators
                            // counting the one written before the first group.
                            _alarmsummcolle.Add(new Common.ReportClass.SensorList
                            {
                                ReportLine = Resources.MessageResource.Report_DAILY_REC_SEPARATOR
                            });
                            gridDataCollection.Add(new ReportTextViewObjects()
                            { StringData = Resources.MessageResource.VD_Report_DAILY_REC_SEPARATOR, Style = StyleType.NewRecord.ToString() });
                        }
                    }
                }
                else
                {
                    _alarmsummcolle.Add(new Common.ReportClass.SensorList
                    {
                        ReportLine = Resources.MessageResource.Report_DAILY_REC_SEPARATOR
                    });
                    _alarmsummcolle.Add(new Common.ReportClass.SensorList
                    {
                        ReportLine = "No Alarms Reported"
                    });

                    gridDataCollection.Add(new ReportTextViewObjects()
                    { StringData = Resources.MessageResource.VD_Report_DAILY_REC_SEPARATOR, Style = StyleType.NewRecord.ToString() });
                    gridDataCollection.Add(new ReportTextViewObjects()
                    { StringData = "No Alarms Reported", Style = StyleType.None.ToString() });
                }
                // The open group is reset so a later call starts counting from nothing.
                _alarmsSummary = new List<AlarmSummary>();
                datacollection = _alarmsummcolle;
            }

            catch (Exception ex)
            {
                // Exceptions are logged to the console and swallowed; lines written before the
                // failure stay in both collections.
                MessageLogger.HandleException(ex, LoggingType.Console);
            }
            return true;
        }

        /// <summary>
        /// GetAlarmsumm sets LastDate only on a repeat occurrence, so for an alarm seen once the
        /// last time is set equal to the first before printing.
        /// </summary>
        private void UpdateAlarmCount(List<AlarmSummary> almSummary)
        {
            foreach (AlarmSummary temp in almSummary)
            {
                if (temp.AlamCount == 1)
                {
                    temp.LastDate = temp.FirstDate;
                }
            }
        }

        /// <summary>
        /// Pads on the right with spaces to at least length; a longer text comes back unchanged,
        /// not truncated.
        /// </summary>
        private string AddBlankSpaceToString(string text, int length)
        {
            return text.PadRight(length, ' ');
        }
        /// <summary>
        /// Expects text made of a label, a colon, then alarm ids separated by spaces or commas; for
        /// example, "Controller Alarms: 3, 7" splits into the label and " 3, 7", whose tokens "3,"
        /// and "7" give ids 3 and 7. Each id updates or creates an entry in _alarmsSummary, and txt
        /// receives the id and description of each known alarm.
        /// </summary>
        public void GetAlarmsumm(string text, DateTime eventTime, DateTime recdate, SystemType type,out string txt)
        {
            txt = string.Empty;

            StringBuilder disptxt = new StringBuilder();
            List<DCXAlarm> listDCXAlarms = new List<DCXAlarm>();
            AlarmSummary Summary = new AlarmSummary();
            try
            {
                // Creates the open group on first use, so this method also works before any group
                // exists.
                if (_alarmsSummary == null)
                {
                    _alarmsSummary = new List<AlarmSummary>();
                }

                // The alarm definitions are fetched per system type, so the same id can map to a
                // different description under another type.
                listDCXAlarms = DravoVio.DataPlugin.DCXDataPlugin.GetAlarmList(type);
                string[] tempText = text.ToString().Trim().Split(':');
                // Text without a colon yields no ids and an empty txt; anything after a second
                // colon is ignored, since only the part after the first one is read.
                if (tempText.Length > 1)
                {
                    string[] temp = tempText[1].Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string newstr in temp)
                    {
                        if (!(string.IsNullOrEmpty(newstr)))
                        {
                            string disval = newstr.Replace(",", "").Trim();
                            // A token that is not a whole number or falls outside the Int16 range
                            // throws; the catch below logs it, txt stays empty and ids already
                            // merged from earlier tokens remain counted.
                            int lastid = Convert.ToInt16(disval);
                            DCXAlarm dcxalarm = listDCXAlarms.Find(item => item.AlarmID == lastid);
                            if (dcxalarm != null)
                            {
                                // Entries are appended back to back with nothing between them; ids
                                // with no definition add nothing to the text.
                                disptxt.Append(dcxalarm.AlarmID.ToString() + "-" + dcxalarm.Desc);
                            }
                            AlarmSummary tempSummary = null;
                            if (_alarmsSummary != null)
                            {
                                // Entries match on id and system type only, not component, so the
                                // same id under a different label adds to the existing entry.
                                tempSummary = _alarmsSummary.Find(item => item.AlarmId == lastid && item.AlmSysType == type);
                            }
                            if (tempSummary != null)
                            {
                                tempSummary.AlamCount += 1;
                                // Timestamps combine the record's date with the event's time of
                                // day; an event at 14:05:09 in a record for a given day becomes
                                // that day at 14:05:09.
                                tempSummary.LastDate = new DateTime(recdate.Year, recdate.Month, recdate.Day, eventTime.Hour, eventTime.Minute, eventTime.Second);

                            }
                            else
                            {
                                Summary = new AlarmSummary();
                                // The label must match exactly; if none of the three matches,
                                // Component keeps the value a new AlarmSummary starts with, and
                                // the entry is printed only if that value is one of the three
                                // components the report lists.
                                if (tempText[0] == "DataCorder Alarms")
                                {
                                    Summary.Component = AttrSRC.DC;
                                }
                                if (tempText[0] == "Controller Alarms")
                                {
                                    Summary.Component = AttrSRC.NO_SRC;
                                }
                                if (tempText[0] == "CA Alarms")
                                {
                                    Summary.Component = AttrSRC.CA;
                                }
                                Summary.AlarmId = lastid;
                                if (dcxalarm != null)
                                {
                                    Summary.Alamtext = dcxalarm.Desc;
                                }
                                // A new entry starts at count 1 with only FirstDate set; LastDate
                                // is filled on a repeat or later by UpdateAlarmCount.
                                Summary.AlamCount = 1;
                                Summary.FirstDate = new DateTime(recdate.Year, recdate.Month, recdate.Day, eventTime.Hour, eventTime.Minute, eventTime.Second);
                                Summary.AlmSysType = type;
                                _alarmsSummary.Add(Summary);
                            }
                        }
                    }
                }
                txt = disptxt.ToString();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, leaving txt as the empty string it was set
                // to at the start.
                MessageLogger.HandleException(ex, LoggingType.Console);
            }
        }
    }
}
