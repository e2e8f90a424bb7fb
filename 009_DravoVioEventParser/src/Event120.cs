/*
 * Turns a one-byte enable record into text: a fixed prefix, then the label that the code in byte 0
 * selects.
 */
using System;
using System.Text;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event120
    /// </summary>
    public class Event120
    {
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            try
            {
                // Both branches are identical, so the length does not affect the result.
                if (length == 1)
                {
                    sbReturnValue.Append("FuelWise");
                    // The label set lists seven codes: 1, 2, 4, 6, 8, 19 and 31. How a code
                    // outside that list is written is left to GetData.
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Enabled by Keypad ,2= Enabled by Communications ,4= Active ,6= Enabled at Midnight ,8= Enabled Due to Pretrip ,19= Enabled Due to Trip Start ,31= Enabled Due to New Setpoint Range ", false, true, true);
                }
                else
                {
                    sbReturnValue.Append("FuelWise");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Enabled by Keypad ,2= Enabled by Communications ,4= Active ,6= Enabled at Midnight ,8= Enabled Due to Pretrip ,19= Enabled Due to Trip Start ,31= Enabled Due to New Setpoint Range ", false, true, true);
                }
            }
            catch (System.Exception)
            {
                // On failure the partial text is thrown away and the exception is rethrown to the
                // caller.
                sbReturnValue.Clear();
                throw;
            }

            strOutput = sbReturnValue.ToString();
            return sbReturnValue.ToString();
        }
    }
}
