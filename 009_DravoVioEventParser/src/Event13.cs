/*
 * Formats a container ID change as a fixed message followed by the new ID, read from the event
 * bytes.
 */
using System;
using System.Text;
using DravoVio.Common;
namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event13
    /// </summary>
    public class Event13
    {
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            try
            {
                // The 88-bit field from byte 0 covers eleven bytes, matching the length tested
                // here. Both branches run the same read.
                if (length == 11)
                {
                    sbReturnValue.Append("Container ID Changed to ");
                    CommonEventParsing.GetData(eventData, 0, 0, 88, DataFormats.BYTE, ref sbReturnValue, 0, "", false, true, true);
                }
                else
                {
                    sbReturnValue.Append("Container ID Changed to ");
                    CommonEventParsing.GetData(eventData, 0, 0, 88, DataFormats.BYTE, ref sbReturnValue, 0, "", false, true, true);
                }
            }
            catch (System.Exception)
            {
                // Partial text is thrown away and the exception is passed on to the caller.
                sbReturnValue.Clear();
                throw;
            }

            strOutput = sbReturnValue.ToString();
            return sbReturnValue.ToString();


        }
    }
}
