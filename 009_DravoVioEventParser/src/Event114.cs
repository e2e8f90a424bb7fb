/*
 * Formats an eight-byte record as a model number, a configuration date and an optional status
 * note. Bytes 4 and 6 start two 16-bit fields that follow a fixed model prefix. Bytes 0, 1 and 2
 * become month, day and year, and byte 3 adds mapped status text when it is above 1. Both branches
 * run the same steps, so the length argument does not change the output, and failures clear the
 * builder and are rethrown.
 */
using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Declares logic to parse the Event 114
    /// </summary>
    public class Event114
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
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                // Only an exact length of 8 takes this branch, but the else branch repeats every
                // call, so any length reads the same offsets up to byte 7.
                if (length == 8)
                {
                    sbMsg.Append("Controller Model Number/Configuration Database change");
                    // A newline followed by six spaces indents each detail line under the heading.
                    sbMsg.Append("\n      ");
                    sbMsg.Append("Model Number: 69NT40-");
                    CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref sbMsg, 0, @"", false, true, true, false, false);
                    sbMsg.Append("-");
                    // The second 16-bit field starts at byte 6 and uses a different format from
                    // the field at byte 4.
                    CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.UINT_PAD_LEFT_ZERO, ref sbMsg, 0, @"", false, true, true, false, false);
                    sbMsg.Append("\n      ");
                    sbMsg.Append("Configuration Database Date: ");
                    // The date parts are read from bytes 0, 1 and 2 in turn and joined with
                    // slashes, each with its own format.
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.MMM, ref sbMsg, 0, @"", false, true, true, false, false);
                    sbMsg.Append("/");
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.DD, ref sbMsg, 0, @"", false, true, true, false, false);
                    sbMsg.Append("/");
                    CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.YYYY, ref sbMsg, 0, @"", false, true, true, false, false);
                    // Status values 0 and 1 print nothing. A byte 3 of 4 adds a line reading
                    // Configuration Database Invalid, and both 2 and 3 read Custom Configuration.
                    if (CommonEventParsing.GetValue(eventData, 3, 0, 8, false) > 1)
                    {
                        sbMsg.Append("\n     ");
                        CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sbMsg, 0,
                        @"2= Custom Configuration ,3= Custom Configuration ,4= Configuration Database Invalid ,8= Unrecognized Model Number ,16= Incompatible Model Number ",
                        false, true, true, false, false);
                    }
                }
                else
                {
                    // Same sequence as the branch above, applied to every length other than 8.
                    sbMsg.Append("Controller Model Number/Configuration Database change");
                    sbMsg.Append("\n      ");
                    sbMsg.Append("Model Number: 69NT40-");
                    CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref sbMsg, 0, @"", false, true, true, false, false);
                    sbMsg.Append("-");
                    CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.UINT_PAD_LEFT_ZERO, ref sbMsg, 0, @"", false, true, true, false, false);
                    sbMsg.Append("\n      ");
                    sbMsg.Append("Configuration Database Date: ");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.MMM, ref sbMsg, 0, @"", false, true, true, false, false);
                    sbMsg.Append("/");
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.DD, ref sbMsg, 0, @"", false, true, true, false, false);
                    sbMsg.Append("/");
                    CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.YYYY, ref sbMsg, 0, @"", false, true, true, false, false);
                    if (CommonEventParsing.GetValue(eventData, 3, 0, 8, false) > 1)
                    {
                        sbMsg.Append("\n     ");
                        CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sbMsg, 0,
                            @"2= Custom Configuration ,3= Custom Configuration ,4= Configuration Database Invalid ,8= Unrecognized Model Number ,16= Incompatible Model Number ",
                            false, true, true, false, false);
                    }
                }
            }
            catch (Exception)
            {
                sbMsg.Clear();
                // Rethrowing leaves strOutput unassigned, and the caller receives the original
                // exception.
                throw;
            }

            // Both outputs carry the same complete text.
            strOutput = sbMsg.ToString();
            return sbMsg.ToString();
        }
    }
}
