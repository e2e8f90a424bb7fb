using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// This event represents a software change. 
    /// </summary>
    public class Event11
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
            // Both branches read the revision as a 16-bit unsigned value starting at byte 0, so
            // eventData needs at least 2 bytes.
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                // A length of 2 matches one 16-bit field, but other lengths are decoded the same
                // way.
                if (length == 2)
                {
                    sbMsg.Append("Controller Software Changed to Rev ");
                    CommonEventParsing.GetData(eventData, 0, 0, 16,
                        DataFormats.UINT, ref sbMsg, 0, @"", false, true, true, false, false);
                }
                else
                {
                    sbMsg.Append("Controller Software Changed to Rev ");
                    CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.UINT, ref sbMsg, 0, @"", false, true, true, false, false);
                }
            }
            catch (Exception)
            {
                // Unlike most parsers here, this handler swallows the exception, so on failure
                // strOutput and the return value are an empty string.
                sbMsg.Clear();
            }
            strOutput = sbMsg.ToString();
            return sbMsg.ToString();
        }
    }
}
