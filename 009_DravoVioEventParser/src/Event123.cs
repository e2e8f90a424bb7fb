/*
 * Reports the state of an economy feature. Byte 1 chooses both the heading and the source label,
 * and byte 0 gives the state. The text order is heading, then state, then source.
 */
using System;
using System.Text;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event123
    /// </summary>
    public class Event123
    {
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            try
            {
                // Both branches read bytes 0 and 1 and contain the same code.
                if (length == 1)
                {
                    // A 0 in byte 1 gives the "Frozen Economy Mode" heading and a 1 gives
                    // "FuelWise". Any other value gives no heading, so the state label starts the
                    // text.
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 0)
                    {
                        sbReturnValue.Append("Frozen Economy Mode");
                    }
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 1)
                    {
                        sbReturnValue.Append("FuelWise");
                    }
                    // The state from byte 0 (1 disabled, 2 suspended, 4 active) comes before the
                    // source from byte 1. For example, byte 1 = 1 and byte 0 = 4 give "FuelWise",
                    // then "Active", then "By EEM".
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Disabled ,2= Suspended ,4= Active ", false, true, true);
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= By Quest ,1= By EEM ", false, true, true);
                }
                else
                {
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 0)
                    {
                        sbReturnValue.Append("Frozen Economy Mode");
                    }
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 1)
                    {
                        sbReturnValue.Append("FuelWise");
                    }
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Disabled ,2= Suspended ,4= Active ", false, true, true);
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= By Quest ,1= By EEM ", false, true, true);
                }
            }
            catch (System.Exception)
            {
                // Partial text is thrown away and the exception is passed on.
                sbReturnValue.Clear();
                throw;
            }
            strOutput = sbReturnValue.ToString();
            return sbReturnValue.ToString();
        }
    }
}
