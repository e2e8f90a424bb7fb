using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Declares logic to parse the Event 110
    /// </summary>
    public class Event110
    {
        /// <summary>
        /// Pareses the supplied data and returs it as a string
        /// </summary>
        /// <param name="length">The length of event data to parse</param>
        /// <param name="eventData">Byte array conatining event data to be parsed</param>
        /// <param name="strOutput">The string output</param>
        /// <returns>The parsed event data</returns>
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            // The termination cause is read as a whole byte and decoded through the string set, so
            // byte 0 must always be present.
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                // One byte holds the cause code; other lengths are decoded the same way.
                if (length == 1)
                {
                    sbMsg.Append("High Speed Evaporator Fan Terminated");
                    // Only codes 1, 2, 7, 8 and 19 are listed in this set; other values depend on
                    // how GetData treats an unmatched STRINGSET entry.
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbMsg, 0,
                    @"1= By Keypad , 2= By Communication ,8= By Pretrip Initiation ,19= By Tripstart ,7= By Frozen setpoint ",
                    false, true, true, false, false);
                }
                else
                {
                    sbMsg.Append("High Speed Evaporator Fan Terminated");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbMsg, 0,
                    @"1= By Keypad , 2= By Communication ,8= By Pretrip Initiation ,19= By Tripstart ,7= By Frozen setpoint ",
                    false, true, true, false, false);
                }
            }
            catch (Exception)
            {
                sbMsg.Clear();
                throw;
            }

            strOutput = sbMsg.ToString();
            return sbMsg.ToString();
        }
    }
}
