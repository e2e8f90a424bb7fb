using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Decalres logic to parse the Event 0x71
    /// </summary>
    public class Event113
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
            // The text is fixed, so the payload length and bytes are ignored.
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    sbMsg.Append("Remote Reboot ");
                }
                else
                {
                    sbMsg.Append("Remote Reboot ");
                }
            }
            catch (Exception)
            {
                // The builder is cleared and the exception rethrown, matching the other parsers.
                sbMsg.Clear();
                throw;
            }

            strOutput = sbMsg.ToString();
            return sbMsg.ToString();
        }
    }
}
