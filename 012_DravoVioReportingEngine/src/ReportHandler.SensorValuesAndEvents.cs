/*
 * Decodes raw sensor bytes from a record buffer into float readings, and turns logged events into
 * short text tokens for a report row. GetSensorValue copies the sensor's slice of the buffer,
 * interprets it by the configured format and stores the result on the sensor's config object.
 * GetEventMessages keeps only listed, non-hidden events whose time fits the current record. It
 * passes each one to FormatEventMsg. FormatEventMsg asks GetEventMessage for the parser's text,
 * cuts it down to a token and appends it to a comma-separated message. The fields _evtMsgTime and
 * _evtMsgTimeLapse carry a warning's time across calls, so a warning must be formatted before the
 * alarm that reports its elapsed minutes.
 */
using DravoVio.Common;
using DravoVio.DataPlugin;
using DravoVio.EventParser;
using DravoVio.OfflineServicesBase;
using DravoVio.OnlineServices;
using DravoVio.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace DravoVio.ReportingEngine
{
    public partial class ReportHandler
    {
        // GetSensorValue() to compute sensor value
        public void GetSensorValue(byte[] bytes, DCXSensorCfg sensorCfg, ref int index)
        {
            // Holds the one-byte reading after sign extension, so the range checks below work on
            // -128 to 127.
            short shortValue;
            // The one-byte branches below cover every value from -128 to 127, so this initial 0 is
            // never what they store.
            float sensorValue = 0;

            try
            {
                // The array is sized from DCXSize. If DCXSize is 0, the reqBytes[0] reads below
                // throw and the outer catch handles it. A negative size throws right here.
                byte[] reqBytes = new byte[sensorCfg.DCXSize];
                try
                {
                    // Throws when DCXOffset plus DCXSize runs past the end of the buffer. The
                    // inner catch only logs it, so decoding goes on with the zero-filled reqBytes;
                    // for a one-byte thermistor format that gives 3.15.
                    Buffer.BlockCopy(bytes, sensorCfg.DCXOffset, reqBytes, 0, sensorCfg.DCXSize);
                }
                catch (Exception ex)
                {
                    MessageLogger.LogMessage(string.Format("Exception in  getting bytes SensorID:{0} DCXSize:{1}", sensorCfg.SensorID, sensorCfg.DCXSize));
                    MessageLogger.HandleException(ex);
                }
                // DCXFmt is a plain int compared against the enum values. A format with no case,
                // or one whose case only breaks, leaves SensorValue as it was.
                switch (sensorCfg.DCXFmt)
                {
                    case (int)SensorFormatValues.UNSIGNED_BYTE:
                        // The raw byte is stored as is, giving 0 to 255.
                        sensorCfg.SensorValue = reqBytes[0];
                        break;
                    case (int)SensorFormatValues.UNSIGNED_INTEGER:
                        // BitConverter reads two bytes in machine byte order as a signed 16-bit
                        // value. On a little-endian machine, bytes 0x10 0x27 give 10000 and 0xFF
                        // 0xFF give -1. If DCXSize is less than 2, this throws into the outer
                        // catch.
                        sensorCfg.SensorValue = BitConverter.ToInt16(reqBytes, 0);
                        break;
                    case (int)SensorFormatValues.ONE_BYTE_THERMISTOR:
                    case (int)SensorFormatValues.ONE_BYTE_NON_THERM_OR_SIGNED_BYTE:
                    case (int)SensorFormatValues.ONE_BYTE_NON_THERM_SIGNED_BYTE:
                        // Bytes above 127 get their upper bits filled, which makes them negative.
                        // For example, 0xF0 (240) becomes 0xFFF0, which is -16. Bytes up to 127
                        // keep their value.
                        shortValue = reqBytes[0] > 127 ? (short)(reqBytes[0] | 0xFF00) : reqBytes[0];
                        //Convert one-byte value to float
                        if (shortValue == -127) //undefined
                        {
                            // -127 is kept as its own marker value (-127.0) rather than being
                            // mapped onto the scale.
                            sensorValue = shortValue;
                        }
                        else if (shortValue <= -126)
                        {
                            // Only -128 and -126 reach this branch, since -127 was taken above;
                            // both clamp to -30.
                            sensorValue = -30;
                        }
                        else if (shortValue >= -125 && shortValue <= -99) //One-byte low end indicator range(-29 to -3)
                        {
                            // Adds 96: -125 maps to -29 and -99 maps to -3.
                            sensorValue = Convert.ToSingle(shortValue + 96);
                        }
                        else if (shortValue == -98)
                        {
                            sensorValue = -2;
                        }
                        else if (shortValue >= -97 && shortValue <= 4)
                        {
                            // A linear map in steps of 0.05: -97 gives -1.7, 0 gives 3.15 and 4
                            // gives 3.35.
                            sensorValue = 3.15f + (Convert.ToSingle(shortValue) / 20);
                        }
                        else if (shortValue > 4 && shortValue <= 14)
                        {
                            // Raw values 5 to 14 all map to the same 3.5.
                            sensorValue = 3.5f;
                        }
                        else if (shortValue >= 15 && shortValue <= 120)
                        {
                            // Quarter steps: 15 gives 3.75 and 120 gives 30.
                            sensorValue = (Convert.ToSingle(shortValue) / 4);
                        }
                        else if (shortValue >= 121)
                        {
                            // 121 to 127 clamp to 30.
                            sensorValue = 30;
                        }
                        sensorCfg.SensorValue = sensorValue;
                        break;
                    case (int)SensorFormatValues.TWO_BYTE_THERISTOR_FLOAT:
                        // The raw value is signed 16-bit, read the same way as the integer formats
                        // above.
                        short dValue = BitConverter.ToInt16(reqBytes, 0);
                        // The out-of-range and off marker values are stored unscaled, so the raw
                        // marker stays recognizable in SensorValue.
                        if (dValue == sensorCfg.OutRngVal)
                        {
                            sensorCfg.SensorValue = (float)dValue;
                            break;
                        }
                        else if (dValue == sensorCfg.OffVal)
                        {
                            sensorCfg.SensorValue = (float)dValue;
                            break;
                        }
                        int DigitsValue = 0;
                        float RoundOff = 0;
                        // The number of decimal places comes from DCXLogMult. The one exception is
                        // a ROC system, where sensor IDs 46 and 47 use 2.
                        if (DCXUtils.DCXSysType == SystemType.ROC)
                        {
                            if (sensorCfg.SensorID == 46 || sensorCfg.SensorID == 47)//only for these 2 sensors,for actual digit count is 2
                            {
                                DigitsValue = 2;
                            }
                            else
                            {
                                DigitsValue = sensorCfg.DCXLogMult;
                            }
                        }
                        else
                        {
                            DigitsValue = sensorCfg.DCXLogMult;
                        }
                        // Divides the raw value by 10 raised to the digit count. Raw 1234 with 2
                        // digits gives 12.34; with 0 digits it stays 1234.
                        RoundOff = (float)Convert.ToSingle(dValue) / (float)Convert.ToSingle(Math.Pow(10.0, DigitsValue));
                        sensorCfg.SensorValue = RoundOff;
                        break;
                    case (int)SensorFormatValues.SIGNED_INTEGER:
                        // Decoded exactly like the unsigned integer case above.
                        sensorCfg.SensorValue = BitConverter.ToInt16(reqBytes, 0);
                        break;
                    // These formats are not decoded, so SensorValue keeps its earlier value.
                    case (int)SensorFormatValues.BITMAP:
                        break;
                    case (int)SensorFormatValues.ONE_BYTE_RELATIVE:
                        break;
                    case (int)SensorFormatValues.UNKNOWN:
                        break;
                    case (int)SensorFormatValues.OTHER:
                        break;
                    case (int)SensorFormatValues.FOR_DEFECT_IN_OLD_FILES:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure here, such as a buffer that is too short, is logged and SensorValue
                // is left unchanged.
                MessageLogger.HandleException(ex, LoggingType.Error);
            }

        }

        // GetEventMessages() to Get Event Messages
        private void GetEventMessages(List<EventInstance> Eventdata, DateTime dtTimeStamp, DateTime oldtime, int sensorRecordIndex, int maxnoofrecords, ref string message)
        {
            // The caller's string is reset first, so tokens from an earlier record never carry
            // over.
            message = "";

            try
            {
                // With an empty list, the result is just the two-space prefix added below.
                if (Eventdata.Count > 0)
                {
                    DateTime datadateTime = new DateTime();
                    foreach (EventInstance sensorEvent in Eventdata)
                    {
                        // An event counts only if its ID is in _eventIDList and an acronym entry
                        // has the same EventCode. Find returns the first such entry.
                        if (_eventIDList.Contains(sensorEvent.ID))
                        {
                            EventAcronym eventAcronym = _eventAcrnymList.
                           Find(item => item.EventCode == sensorEvent.ID);
                            if (eventAcronym != null)
                            {
                                // Hidden acronyms are dropped, even when their ID is listed.
                                if (!eventAcronym.Hidden)
                                {
                                    datadateTime = sensorEvent.TimeStamp;
                                    DateTime dtCurrTimeStamp = dtTimeStamp;
                                    DateTime dtSensorDateTime = datadateTime;
                                    DateTime oldRecTime = oldtime;
                                    // A zero span, used below as the boundary for "before",
                                    // "after" and "equal" comparisons.
                                    TimeSpan ts = new TimeSpan(00, 00, 00);

                                    // On the first record, an event is taken when its time
                                    // formatted as HH:mm matches EVNT_MIN_TIME. The match is on
                                    // text, to the minute, so seconds are ignored.
                                    if ((sensorRecordIndex == 1) && (String.Format("{0:HH:mm}", datadateTime) == EVNT_MIN_TIME))
                                    {
                                        // display only till 12.01 event/record
                                        FormatEventMsg(eventAcronym.Decoded, eventAcronym.Acronym, ref message, sensorEvent);
                                    }
                                    // On the last record, an event is taken when it is later than
                                    // the current record time and its time of day is no later than
                                    // EVNT_MAX_TIME.
                                    if ((sensorRecordIndex == maxnoofrecords) && (dtCurrTimeStamp - dtSensorDateTime < ts) && (datadateTime.TimeOfDay <= EVNT_MAX_TIME))
                                    {
                                        // display events till last event//for the last sample in a file
                                        FormatEventMsg(eventAcronym.Decoded, eventAcronym.Acronym, ref message, sensorEvent);
                                    }
                                    // Together, these two spans select events with oldtime < event
                                    // time <= current time. For old 10:00 and current 10:15, an
                                    // event at 10:15 is in and one at 10:00 is out.
                                    TimeSpan tsCurDifOldRecTime = dtSensorDateTime - dtCurrTimeStamp;
                                    TimeSpan tsOldRecTimeWithTime = oldRecTime - dtSensorDateTime;
                                    // The three checks are separate ifs, so an event that meets
                                    // more than one is formatted once for each check.
                                    if ((tsCurDifOldRecTime <= ts) && (tsOldRecTimeWithTime < ts))
                                    {
                                        // display all events between two records
                                        FormatEventMsg(eventAcronym.Decoded, eventAcronym.Acronym, ref message, sensorEvent);
                                    }
                                }
                            }
                        }
                    }
                }
                // The prefix is added even when no event matched.
                message = "  " + message;

            }
            catch (Exception ex)
            {
                // If an exception occurs, message keeps the tokens built so far, without the
                // prefix.
                MessageLogger.HandleException(ex, LoggingType.Error);
            }
        }

        // FormatEventMsg to Format Event Message
        public void FormatEventMsg(bool decode, string strNewString, ref string strEvtMessage, EventInstance Event)
        {
            try
            {
                // Stays empty unless an alarm follows a warning.
                string strTimeLapse = string.Empty;
                int minTime = 0;
                string message = string.Empty;

                // When decode is false, message stays empty. The parsing cases below then fall
                // into their catch (empty token) or leave the acronym alone; a fault becomes just
                // the acronym followed by "=".
                if (decode)
                {
                    message = GetEventMessage(Event.ID, Event.DataLen, Event.Data);

                    if (Event.ID == (int)EventDictionaryId.EV_FAULT)
                    {
                        // Keeps the text after the last 't' character and removes every "o "
                        // sequence from it. A message with no 't' is kept whole.
                        var values = message.Split('t');
                        message = values[values.Length - 1].Replace("o ", "");
                    }
                }
                switch (Event.ID)
                {
                    // Fault
                    case (int)EventDictionaryId.EV_FAULT:
                        // The fault token is the acronym, "=", and the trimmed fault text.
                        strNewString = string.Format("{0}{1}{2}", strNewString, "=", message.Trim());
                        break;

                    case (int)EventDictionaryId.EV_GENERAL_WARNING:
                        // A warning adds only its acronym. It records its own time and arms the
                        // flag for the next alarm.
                        _evtMsgTime = Event.TimeStamp;
                        _evtMsgTimeLapse = true;
                        break;

                    case (int)EventDictionaryId.EV_GENERAL_ALARM:
                        if (_evtMsgTimeLapse)
                        {
                            // Whole minutes since the warning, cut down toward zero. A warning at
                            // 10:00:00 and an alarm at 10:07:50 give "=7min".
                            minTime = (int)(Event.TimeStamp - _evtMsgTime).TotalMinutes;
                            strTimeLapse = string.Format("{0}{1}{2}", "=", minTime, "min");
                        }
                        // Cleared on every alarm, so only the first alarm after a warning shows a
                        // lapse.
                        _evtMsgTimeLapse = false;
                        break;

                    case (int)EventDictionaryId.EV_SET_SUB_TYPE_PARMS:
                        try
                        {
                            // Expects comma-separated fields whose values follow '=' in fields 1
                            // and 2. Any missing piece throws, and the token becomes empty.
                            var CO2SPValue = (message.Split(',')[1].Split('=')[1]);
                            var O2SPValue = (message.Split(',')[2].Split('=')[1]);
                            strNewString = string.Format("CO2SP={0}, O2SP={1}", CO2SPValue, O2SPValue);
                        }
                        catch (Exception ex)
                        {
                            // An empty token replaces the acronym. If the message already has
                            // text, it still adds a ", " separator.
                            strNewString = string.Empty;
                        }
                        break;
                    case (int)EventDictionaryId.EV_DEFROSTCHANGE:
                    case (int)EventDictionaryId.EV_REG_SET_ERROR_RETURNED:
                    case (int)EventDictionaryId.EV_GET_SUB_TYPE_PARMS:
                        // Only the text between the first and second colon is used. It is appended
                        // to the acronym with no separator, after removing double spaces and
                        // trailing commas.
                        String[] strMesage = message.Trim().Split(':');
                        if (strMesage.Length > 1)
                        {
                            strNewString = string.Format("{0}{1}", strNewString, strMesage[1].Trim().Replace("  ", "").TrimEnd(','));
                        }
                        // Split always returns at least one element, so strMesage[0] is always
                        // there. This text adds " none" to the token.
                        if (strMesage[0] == "No Active Controller Alarms")
                        {
                            strNewString = string.Format("{0}{1}", strNewString, " none");
                        }
                        break;

                    case (int)EventDictionaryId.EV_RESET:
                        // Appends the trimmed text between the first and second colon. With no
                        // colon, the token is the plain acronym.
                        String[] Status = message.Trim().Split(':');
                        if (Status.Length > 1)
                        {
                            strNewString = string.Format("{0}{1}", strNewString, Status[1].Trim());
                        }
                        break;

                    case (int)EventDictionaryId.EV_UY_CGA_RESPONSE_WITH_MODE:
                        try
                        {
                            // Takes the element at index 1 after splitting on the newline
                            // characters, then its text after the first colon. Any missing piece
                            // throws and gives an empty token.
                            var scCCMR = message.Trim().Split(Environment.NewLine.ToCharArray())[1].Split(':')[1];
                            // A value that holds both a comma and PURGE becomes PURG, and OFF
                            // becomes XFOFF. Any other value is used trimmed.
                            if (scCCMR.Contains(",") && scCCMR.Contains("PURGE"))
                                strNewString = "PURG";
                            else
                                strNewString = scCCMR.Trim() == "OFF" ? "XFOFF" : scCCMR.Trim();
                        }
                        catch (Exception ex)
                        {
                            strNewString = string.Empty;
                        }
                        break;
                    case (int)EventDictionaryId.EV_UY_SENSOR_RESPONSE:
                        try
                        {var value2 = message.Trim().Split(Environment.NewLine.ToCharArray())[1].Split(':')[1];
                            // Same line-and-colon extraction as above, with the value prefixed
                            // SC_.
                            strNewString = "SC_" + value2.Trim();
                        }
                        catch (Exception ex)
                        {
                            strNewString = string.Empty;
                        }
                        break;
                    case (int)EventDictionaryId.EV_FAV_SENSOR_SETTINGS_UPDATED:
                        try
                        {
                            // The text between the first and second colon, prefixed FAV_.
                            var value2 = message.Trim().Split(':')[1];
                            strNewString = "FAV_" + value2.Trim();
                        }
                        catch (Exception ex)
                        {
                            strNewString = string.Empty;
                        }
                        break;
                    case (int)EventDictionaryId.EV_UY_VM_ADJUSTMENT_APPLIED:
                        try
                        {
                            // The output takes CO2 from field 2 and O2 from field 1. That is the
                            // reverse of the field order used for EV_SET_SUB_TYPE_PARMS above.
                            var value2 = (message.Split(',')[1].Split('=')[1]);
                            var value3 = (message.Split(',')[2].Split('=')[1]);
                            strNewString = string.Format("CO2 SP={0}, O2 SP={1}", value3, value2);
                        }
                        catch (Exception ex)
                        {
                            strNewString = string.Empty;
                        }
                        break;
                    case (int)EventDictionaryId.EV_UY_FORCE_ATMOS_TEST:
                        try
                        {
                            // The text between the first and second colon, prefixed N2_.
                            var values = message.Split(':');
                            strNewString = "N2_" + values[1].Trim();
                        }
                        catch (Exception ex)
                        {
                            strNewString = string.Empty;
                        }
                        break;
                    case (int)EventDictionaryId.EV_UY_SET_SYS_OP_MODE_EVENT:
                        try
                        {
                            // Same rules as the CGA response, except that OFF maps to EFOFF.
                            var scCGA = message.Trim().Split(Environment.NewLine.ToCharArray())[1].Split(':')[1];
                            if (scCGA.Contains(",") && scCGA.Contains("PURGE"))
                                strNewString = "PURG";
                            else
                                strNewString = scCGA.Trim() == "OFF" ? "EFOFF" : scCGA.Trim();
                        }
                        catch (Exception ex)
                        {
                            strNewString = string.Empty;
                        }
                        break;

                    case (int)EventDictionaryId.EV_UY_CSL_RESPONSE:
                        try
                        {
                            // The text between the first and second colon, prefixed CSV_.
                            var scNCVMR = (message.Split(':'));
                            strNewString = "CSV_" + scNCVMR[1].Trim();
                        }
                        catch (Exception ex)
                        {
                            strNewString = string.Empty;
                        }
                        break;
                }

                // Adds any lapse to the token, giving the acronym followed by "=7min" in the
                // example above.
                strNewString = string.Format("{0}{1}", strNewString, strTimeLapse);
                // The first token goes in with no separator; each later one is joined with ", ".
                if (string.IsNullOrEmpty(strEvtMessage))
                {
                    strEvtMessage = string.Format("{0}{1}", strEvtMessage, strNewString);
                }
                else
                {
                    strEvtMessage = string.Format("{0}{1}{2}", strEvtMessage, ", ", strNewString);
                }
            }
            catch (Exception ex)
            {
                // strEvtMessage is assigned last, so on an exception it is left as it was.
                MessageLogger.HandleException(ex, LoggingType.Error);
            }
        }

        // GetEventMessage to Get Event Message
        public string GetEventMessage(int eventId, int dataLen, byte[] data)
        {
            // An event ID with no case below returns this empty string.
            string message = string.Empty;
            switch (eventId)
            {
                // Fault
                case (int)EventDictionaryId.EV_FAULT:
                    // Each case passes the data to its own parser type, whose ParseEvent writes
                    // the decoded text into message.
                    Event1.ParseEvent(dataLen, data, out message);
                    break;
                // General warning
                case (int)EventDictionaryId.EV_GENERAL_WARNING:
                    Event2.ParseEvent(dataLen, data, out message);
                    break;
                // General Alarm
                case (int)EventDictionaryId.EV_GENERAL_ALARM:
                    Event3.ParseEvent(dataLen, data, out message);
                    break;

                // Configure
                case (int)EventDictionaryId.EV_ORIG_UNIT_CONFIG:
                    Event4.ParseEvent(dataLen, data, out message);
                    break;
                // Unit change state
                case (int)EventDictionaryId.EV_UNIT_STATE:
                    Event6.ParseEvent(dataLen, data, out message);
                    break;
                // EC Event
                case (int)EventDictionaryId.EV_EC_EVENT_X:
                    Event7.ParseEvent(dataLen, data, out message);
                    break;
                // Event start/power up
                case (int)EventDictionaryId.EV_POWER_ON_RESET:
                    Event8.ParseEvent(dataLen, data, out message);
                    break;
                // Cycle select
                case (int)EventDictionaryId.EV_CYCLE_CHANGE:
                    Event9.ParseEvent(dataLen, data, out message);
                    break;
                // Defrost select
                case (int)EventDictionaryId.EV_DEFROSTCHANGE:
                    Event10.ParseEvent(dataLen, data, out message);
                    break;
                // Event date/time change
                case (int)EventDictionaryId.EV_DATETIME_CHANGED:
                    Event11.ParseEvent(dataLen, data, out message);
                    break;
                // Perishable split state
                case (int)EventDictionaryId.EV_PERISHABLE_SPLIT_STATE:
                    Event13.ParseEvent(dataLen, data, out message);
                    break;
                // Configure there
                case (int)EventDictionaryId.EV_FINAL_UNIT_CONFIG:
                    Event14.ParseEvent(dataLen, data, out message);
                    break;
                // CCIL Status similar to fault
                case (int)EventDictionaryId.EV_IP_SCM_COMM_LOST:
                    Event18.ParseEvent(dataLen, data, out message);
                    break;
                // CCIL NAK
                case (int)EventDictionaryId.EV_IP_SCM_COMM_NOACK:
                    Event19.ParseEvent(dataLen, data, out message);
                    break;
                // Remote network alarm
                case (int)EventDictionaryId.EV_REMOTE_NETWORK_ALARM:
                    Event21.ParseEvent(dataLen, data, out message);
                    break;
                // EC power transition
                case (int)EventDictionaryId.EV_EC_PWR_TRANS_EVENT:
                    Event22.ParseEvent(dataLen, data, out message);
                    break;
                // SE Network Event
                case (int)EventDictionaryId.EV_PROTO_CC_EVENT_RCVD:
                    // This case works differently: GetEvent24Text writes its result into the
                    // _eventText field, which is read right after, and dataLen is not passed.
                    GetEvent24Text((int)EventDictionaryId.EV_PROTO_CC_EVENT_RCVD, data);
                    message = _eventText;
                    break;
                // BatteryVoltageAlarm
                case (int)EventDictionaryId.EV_BATTERY_CHRG_XFR:
                    Event29.ParseEvent(dataLen, data, out message);
                    break;
                // Economy control
                case (int)EventDictionaryId.EV_DYN_ALARM_LIMIT_EFFECTIVE:
                    Event30.ParseEvent(dataLen, data, out message);
                    break;
                // TransmitterWarning
                case (int)EventDictionaryId.EV_LCD_UPDATE_EVENT_TX_UNIT:
                    Event31.ParseEvent(dataLen, data, out message);
                    break;
                // WarningAlarmLog
                case (int)EventDictionaryId.EV_IP_TEMP_REC_EVENT:
                    Event32.ParseEvent(dataLen, data, out message);
                    break;
                // Trouble Alarm
                case (int)EventDictionaryId.EV_IP_TEMP_REC_ALARM:
                    Event33.ParseEvent(dataLen, data, out message);
                    break;
                // Event 39
                case (int)EventDictionaryId.EV_LCD_UPDATE_EVENT_RX_UNIT:
                    Event39.ParseEvent(dataLen, data, out message);
                    break;
                // Event 40
                case (int)EventDictionaryId.EV_NETWORK_ERROR:
                    Event40.ParseEvent(dataLen, data, out message);
                    break;
                // SCU status
                case (int)EventDictionaryId.EV_RESET:
                    Event50.ParseEvent(dataLen, data, out message);
                    break;
                // SCU alarm
                case (int)EventDictionaryId.EV_REG_SET_ERROR_RETURNED:
                    Event52.ParseEvent(dataLen, data, out message);
                    break;
                // Temprecorder send
                case (int)EventDictionaryId.EV_IP_TEMP_REC_SEND_CONFIG_INFO:
                    Event53.ParseEvent(dataLen, data, out message);
                    break;
                // Message Parse
                case (int)EventDictionaryId.EV_SAVE_AP_CONFIG_PARMS:
                    Event54.ParseEvent(dataLen, data, out message);
                    break;
                // Message Parse
                case (int)EventDictionaryId.EV_DEFROST_INITIATEDBY_SENSOR:
                    Event58.ParseEvent(dataLen, data, out message);
                    break;
                // Message Parse
                case (int)EventDictionaryId.EV_DEF_PARMS_CHANGED:
                    Event59.ParseEvent(dataLen, data, out message);
                    break;
                // Event63 for  PPD enable/disable Event
                case (int)EventDictionaryId.EV_PPD_PARAM_CHANGED:
                    Event63.ParseEvent(dataLen, data, out message);
                    break;
                // Event64 RIG
                case (int)EventDictionaryId.EV_REMOTE_NETWORK_FUNCTION:
                    Event64.ParseEvent(dataLen, data, out message);
                    break;
                // event66 alarmresend
                case (int)EventDictionaryId.EV_NETWORK_DATA_TIMEOUT:
                    Event66.ParseEvent(dataLen, data, out message);
                    break;
                // UY: USDA Treatment Summary
                case (int)EventDictionaryId.EV_USDA_TREATMENT_SUMMARY_DATA:
                    Event67.ParseEvent(dataLen, data, out message);
                    break;
                // UY: USDA Comment
                case (int)EventDictionaryId.EV_USDA_COMMENT:
                    Event68.ParseEvent(dataLen, data, out message);
                    break;
                // P4: Set Sub Type Parms
                case (int)EventDictionaryId.EV_SET_SUB_TYPE_PARMS:
                    Event77.ParseEvent(dataLen, data, out message);
                    break;
                // P4: Get Sub Type Parms
                case (int)EventDictionaryId.EV_GET_SUB_TYPE_PARMS:
                    Event78.ParseEvent(dataLen, data, out message);
                    break;
                // P4: Set Sub Type Parms Ack
                case (int)EventDictionaryId.EV_SET_SUB_TYPE_PARMS_ACK:
                    Event82.ParseEvent(dataLen, data, out message);
                    break;
                // P4: Lcd key event
                case (int)EventDictionaryId.EV_UY_LCDKEY:
                    Event88.ParseEvent(dataLen, data, out message);
                    break;
                // UY: Vent Adjustment
                case (int)EventDictionaryId.EV_UY_VM_ADJUSTMENT_APPLIED:
                    Event141.ParseEvent(dataLen, data, out message);
                    break;
                // UY: Get V/M Response
                case (int)EventDictionaryId.EV_UY_CGA_RESPONSE_WITH_MODE:
                    Event143.ParseEvent(dataLen, data, out message);
                    break;
                // UY: Get Sensor Response
                case (int)EventDictionaryId.EV_UY_SENSOR_RESPONSE:
                    Event144.ParseEvent(dataLen, data, out message);
                    break;
                // UY: FSP Response
                case (int)EventDictionaryId.EV_FAV_SENSOR_SETTINGS_UPDATED:
                    Event145.ParseEvent(dataLen, data, out message);
                    break;
                // UY: Start atmosphere test
                case (int)EventDictionaryId.EV_UY_FORCE_ATMOS_TEST:
                    Event148.ParseEvent(dataLen, data, out message);
                    break;
                // UY Ventilation Mode Enable Event
                case (int)EventDictionaryId.EV_UY_SET_SYS_OP_MODE_EVENT:
                    Event151.ParseEvent(dataLen, data, out message);
                    break;
                // UY Command Set Vent Option Function
                case (int)EventDictionaryId.EV_UY_CSL_RESPONSE:
                    Event152.ParseEvent(dataLen, data, out message);
                    break;
            }
            return message;
        }

        #region Private methods
        /// <summary>
        /// Walks every type defined in the assembly. For each type whose simple name equals
        /// className, it creates an instance with the parameterless constructor and calls that
        /// type's declared method with the given parameters. If several types share the name, each
        /// one is invoked. It returns false at the first call that throws, including when the
        /// method is not found and insMethod is null. It returns true when every call succeeded or
        /// no type matched. Failures in Activator.CreateInstance or GetDeclaredMethod are outside
        /// the try and reach the caller.
        /// </summary>
        private Boolean MethodInvoke(Assembly assemblyInstance, string className, string methodName, Object[] parameters)
        {
            TypeInfo typeInfo;
            foreach (var type in assemblyInstance.DefinedTypes)
            {
                if (type.Name == className) //This creates instance
                {
                    object validationObj = Activator.CreateInstance(type.AsType());
                    typeInfo = type.AsType().GetTypeInfo();
                    var insMethod = typeInfo.GetDeclaredMethod(methodName);
                    try
                    {
                        insMethod.Invoke(validationObj, parameters);
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion //Private methods

        /// <summary>
        /// The getter always returns an empty string.
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
