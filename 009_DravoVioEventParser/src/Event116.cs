using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// This event represents the Water Cooled Condensing Terminated. 
    /// </summary>
    public class Event116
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
            // The message is fixed, so eventData is never read and a zero-length payload is
            // accepted.
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                // Both branches are the same, so the length has no effect on the text.
                if (length == 0)
                {
                    sbMsg.Append("Water Cooled Condensing Terminated");
                }
                else
                {
                    sbMsg.Append("Water Cooled Condensing Terminated");
                }
            }
            catch (Exception)
            {
                // The partial text is discarded before the exception is rethrown to the caller.
                sbMsg.Clear();
                throw;
            }

            strOutput = sbMsg.ToString();
            return sbMsg.ToString();
        }
    }
}
