using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Declares logic to parse the Event 101
    /// </summary>
    public class Event101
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
            // The text is identical whatever the length, so eventData is never read and may hold
            // any bytes.
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    sbMsg.Append("Unknown (Bad) Event");
                }
                else
                {
                    sbMsg.Append("Unknown (Bad) Event");
                }
            }
            catch (Exception)
            {
                // Nothing in the try block reads input, so this handler only preserves the shared
                // clear-and-rethrow pattern.
                sbMsg.Clear();
                throw;
            }

            strOutput = sbMsg.ToString();
            return sbMsg.ToString();
        }
    }
}
