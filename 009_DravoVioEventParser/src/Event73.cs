/*
 * Formats a humidity-setpoint event from a two-unit setpoint value in field 0 and a one-unit
 * change source in field 2. A raw value of 2 means the sensor is disabled. Otherwise the setpoint
 * is shown as OFF, TEST, HUM TEST or a signed percentage. A source label from a string set follows
 * in every case. The length check only changes trailing spacing: the Length3 branch appends "%"
 * and the other branch appends "% ".
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event73
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                if (length == (int)MessageLength.Length3)
                {
                    // Code 2 is tested first, so it never reaches the setpoint branch below. Every
                    // other value, including 0, prints the change message.
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) == 2)
                    {
                        stringFormatter.Append("Humidity Sensor disabled ");
                    }
                    else
                    {
                        stringFormatter.Append("Humidity Setpoint Changed to ");
                        // The setpoint is re-read with GetValue for each test rather than stored
                        // once. All of these reads pass identical arguments.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) == 0)
                        {
                            stringFormatter.Append("OFF ");
                        }
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) == 1)
                        {
                            stringFormatter.Append("TEST ");
                        }
                        // A value of 101 prints HUM TEST instead of a number, so it is excluded
                        // from the percentage branch.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) == 101)
                        {
                            stringFormatter.Append("HUM TEST ");
                        }
                        // Only values outside the three special codes reach this branch. For
                        // example, a raw 65 is formatted by GetData as SINT and followed by a
                        // percent sign, with no space after it in this branch.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) != 0 && CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) != 1 && CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) != 101)
                        {
                            CommonEventParsing.GetData(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, DataFormats.SINT, ref stringFormatter, 0, "", false, true, true, false, false);
                            stringFormatter.Append("%");
                        }
                    }
                    // This is appended after both the disabled message and the setpoint text. Code
                    // 0 maps to an unknown source, and unlisted codes such as 3 have no entry.
                    CommonEventParsing.GetData(eventData, 2, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= By Unknown , 1= By Keypad ,2= By Communication ,8= Due to Pre-Trip Initialization ", false, true, true, false, false);

                }
                else
                {
                    // Decoding here matches the Length3 branch. The only difference is the space
                    // appended after the percent sign below.
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) == 2)
                    {
                        stringFormatter.Append("Humidity Sensor disabled ");
                    }
                    else
                    {
                        stringFormatter.Append("Humidity Setpoint Changed to ");
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) == 0)
                        {
                            stringFormatter.Append("OFF ");
                        }
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) == 1)
                        {
                            stringFormatter.Append("TEST ");
                        }
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) == 101)
                        {
                            stringFormatter.Append("HUM TEST ");
                        }
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) != 0 && CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) != 1 && CommonEventParsing.GetValue(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, false) != 101)
                        {
                            CommonEventParsing.GetData(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, DataFormats.SINT, ref stringFormatter, 0, "", false, true, true, false, false);
                            stringFormatter.Append("% ");
                        }
                    }
                    CommonEventParsing.GetData(eventData, 2, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= By Unknown , 1= By Keypad ,2= By Communication ,8= Due to Pre-Trip Initialization ", false, true, true, false, false);
                }

            }
            catch (Exception e)
            {
                stringFormatter.Clear(); throw;
            }
            strOutput = stringFormatter.ToString();
            return stringFormatter.ToString();
        }
    }
}
