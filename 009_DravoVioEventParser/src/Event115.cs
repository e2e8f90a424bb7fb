using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// This event represents the water cooled condensing.
    /// </summary>
    public class Event115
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
            // Byte 0 holds the state code decoded by the string set, so the payload must be at
            // least 1 byte.
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                // A length of 1 is expected, but any other length is decoded the same way.
                if (length == 1)
                {
                    sbMsg.Append("Water Cooled Condensing");
                    // Only codes 4 and 6 have text here; any other value depends on how GetData
                    // handles an unmatched STRINGSET entry.
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbMsg, 0, @"4= Initiated ,6= Active at Midnight ", false, true, true, false, false);
                }
                else
                {
                    sbMsg.Append("Water Cooled Condensing");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbMsg, 0, @"4= Initiated ,6= Active at Midnight ", false, true, true, false, false);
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
