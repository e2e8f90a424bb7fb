using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Declares logic to parse the Event 102
    /// </summary>
    public class Event102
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
            // Both branches append the same fixed text, so the payload length and bytes have no
            // effect on the output.
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    sbMsg.Append("All sensors out of range - Start");
                }
                else
                {
                    sbMsg.Append("All sensors out of range - Start");
                }
            }
            catch (Exception)
            {
                // The builder is emptied before the rethrow, matching the other parsers, so no
                // partial text is kept.
                sbMsg.Clear();
                throw;
            }

            strOutput = sbMsg.ToString();

            return sbMsg.ToString();
        }
    }
}
