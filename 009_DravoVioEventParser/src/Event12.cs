/*
 * Formats a controller replacement event as a fixed message followed by the new serial number,
 * which is read from the event bytes.
 */
using System;
using System.Text;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event12
    /// </summary>
    public class Event12
    {
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            try
            {
                // The 64-bit field from byte 0 covers eight bytes, matching the length tested
                // here. Both branches run the same code, so any length gives the same read and
                // text.
                if (length == 8)
                {
                    sbReturnValue.Append("Container Control Replaced. New Serial #: ");
                    CommonEventParsing.GetData(eventData, 0, 0, 64, DataFormats.BYTE, ref sbReturnValue, 0, "", false, true, true);
                }
                else
                {
                    sbReturnValue.Append("Container Control Replaced. New Serial #: ");
                    CommonEventParsing.GetData(eventData, 0, 0, 64, DataFormats.BYTE, ref sbReturnValue, 0, "", false, true, true);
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
