/*
 * Turns a one-byte record into text: a fixed prefix, then the label that the code in byte 0
 * selects from a list of disable and suspend reasons. This is the counterpart of the enable event,
 * which formats a code from the same byte in the same way.
 */
using System;
using System.Text;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event121
    /// </summary>
    public class Event121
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
                    // Fifteen codes are labelled. Codes 27 and 29 both map to "Suspended", so the
                    // text alone cannot tell them apart. The label for 7 contains a double space,
                    // which appears in the output.
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Disabled by Keypad ,2= Disabled by Communications ,7= Suspended  Due to Setpoint Change ,8= Disabled Due to Pretrip ,9= Disabled Due to Dehumidification ,14= Disabled Due to ACT Enabled ,15= Disabled Due to ASC Activation ,18= Suspended Due to Shutdown Alarm ,19= Disabled Due to Trip Start ,23= Disabled Due to QUEST Enabled ,27= Suspended ,28= Suspended Due to Defrost ,29= Suspended ,30= Disabled Due to Configuration Change ,31= Disabled Due to New Setpoint Range ", false, true, true);
                }
                else
                {
                    sbReturnValue.Append("FuelWise");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Disabled by Keypad ,2= Disabled by Communications ,7= Suspended  Due to Setpoint Change ,8= Disabled Due to Pretrip ,9= Disabled Due to Dehumidification ,14= Disabled Due to ACT Enabled ,15= Disabled Due to ASC Activation ,18= Suspended Due to Shutdown Alarm ,19= Disabled Due to Trip Start ,23= Disabled Due to QUEST Enabled ,27= Suspended ,28= Suspended Due to Defrost ,29= Suspended ,30= Disabled Due to Configuration Change ,31= Disabled Due to New Setpoint Range ", false, true, true);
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
