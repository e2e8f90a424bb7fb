using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Declares logic to parse the Event 103
    /// </summary>
    public class Event103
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
            // The message is fixed, so eventData is never read and no length check can fail here.
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    sbMsg.Append("All sensors out of range - End");
                }
                else
                {
                    sbMsg.Append("All sensors out of range - End");
                }
            }
            catch (Exception)
            {
                // This clear-and-rethrow keeps the same failure behaviour as the other event
                // parsers.
                sbMsg.Clear();
                throw;
            }

            strOutput = sbMsg.ToString();
            return sbMsg.ToString();
        }
    }
}
