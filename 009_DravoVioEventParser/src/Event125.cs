/*
 * Formats an alarm-list-clear event as a fixed message followed by the source taken from the code
 * in byte 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event125
    /// </summary>
    public class Event125
    {
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            try
            {
                // Both branches are identical, so the length does not affect the result.
                if (length == 1)
                {
                    sbReturnValue.Append("Controller Alarm List Cleared");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= By Keypad ,2= By Communications ", false, true, true);
                }
                else
                {
                    sbReturnValue.Append("Controller Alarm List Cleared");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= By Keypad ,2= By Communications ", false, true, true);
                }
            }
            catch (System.Exception)
            {
                // On failure the partial text is thrown away and the exception is rethrown.
                sbReturnValue.Clear();
                throw;
            }
            strOutput = sbReturnValue.ToString();
            return sbReturnValue.ToString();
        }

    }
}
