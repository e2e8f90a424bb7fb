/*
 * Formats a probe calibration result with two probes. Each probe has a result byte and a signed
 * offset byte: bytes 1 and 2 for the primary probe, bytes 3 and 4 for the secondary. Each offset
 * goes through a scratch builder. It is first written as text, then parsed back to an integer,
 * then passed to GetSbyteData, which appends the final form. The result label follows each offset.
 */
using System;
using System.Text;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event127
    /// </summary>
    public class Event127
    {
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            // Scratch builder for one offset at a time. It has to be empty before each use.
            StringBuilder sbTempValue = new StringBuilder();
            try
            {
                if (length == 5)
                {
                    sbReturnValue.Append("Supply Air Temperature Probe Calibration:");
                    sbReturnValue.Append("\n      ");
                    sbReturnValue.Append("Primary Supply Temp - ");
                    // The signed byte at offset 2 is written into the scratch builder rather than
                    // the output, so that it can be parsed as an integer. If that text is not a
                    // plain integer, int.Parse throws and the catch below rethrows.
                    CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.SBYTE, ref sbTempValue, 2, "", false, true, true);
                    CommonEventParsing.GetSbyteData(int.Parse(sbTempValue.ToString()), ref sbReturnValue);
                    // Clearing here is needed. Otherwise the secondary offset would be appended
                    // after the primary one, and the next parse would see both numbers run
                    // together.
                    sbTempValue.Clear();
                    sbReturnValue.Append(" ");
                    // The result byte comes before its offset byte in the record, but it is
                    // written after the offset in the text.
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false, true, true);
                    sbReturnValue.Append("\n      ");
                    sbReturnValue.Append("Secondary Supply Temp - ");
                    CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.SBYTE, ref sbTempValue, 2, "", false, true, true);
                    CommonEventParsing.GetSbyteData(int.Parse(sbTempValue.ToString()), ref sbReturnValue);
                    sbTempValue.Clear();
                    sbReturnValue.Append(" ");
                    CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false, true, true);
                }
                else
                {
                    sbReturnValue.Append("Supply Air Temperature Probe Calibration:");
                    sbReturnValue.Append("\n      ");
                    sbReturnValue.Append("Primary Supply Temp - ");
                    CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.SBYTE, ref sbTempValue, 2, "", false, true, true);
                    CommonEventParsing.GetSbyteData(int.Parse(sbTempValue.ToString()), ref sbReturnValue);
                    sbTempValue.Clear();
                    sbReturnValue.Append(" ");
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false, true, true);
                    sbReturnValue.Append("\n      ");
                    sbReturnValue.Append("Secondary Supply Temp - ");
                    CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.SBYTE, ref sbTempValue, 2, "", false, true, true);
                    CommonEventParsing.GetSbyteData(int.Parse(sbTempValue.ToString()), ref sbReturnValue);
                    sbTempValue.Clear();
                    sbReturnValue.Append(" ");
                    CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false, true, true);
                }
            }
            catch (System.Exception)
            {
                // Partial text is thrown away and the exception, including a parse failure, is
                // passed on.
                sbReturnValue.Clear();
                throw;
            }
            strOutput = sbReturnValue.ToString();
            return sbReturnValue.ToString();
        }
    }
}
