using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Declares lopgic to parse the Event 111
    /// </summary>
    public class Event111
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
            // The message is fixed and eventData is never read, so a zero-length payload is
            // accepted.
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                if (length == 0)
                {
                    sbMsg.Append("VFD Communication Recovery Initiated ");
                }
                else
                {
                    sbMsg.Append("VFD Communication Recovery Initiated ");
                }
            }
            catch (Exception)
            {
                // The exception is rethrown after clearing, so the caller sees the failure rather
                // than text.
                sbMsg.Clear();
                throw;
            }

            strOutput = sbMsg.ToString();
            return sbMsg.ToString();
        }
    }
}
