/*
 * Formats a return-air probe calibration with the same layout as the supply-air event. Bytes 1 and
 * 3 are the primary and secondary results, and bytes 2 and 4 are their signed offsets. Each offset
 * is written to a scratch builder, parsed as an integer and passed to GetSbyteData for the final
 * text. The result label is appended after each offset.
 */
using System;
using System.Text;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event136
    /// </summary>
    public class Event136
    {
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            StringBuilder sbTempValue = new StringBuilder();
            try
            {
                // The two branches differ only in the result labels: "Fail"/"Pass" when the length
                // is 5, and "Failed"/"Passed" otherwise.
                if (length == 5)
                {
                    sbReturnValue.Append("Return Air Temperature Probe Calibration:");
                    sbReturnValue.Append("\n      ");
                    sbReturnValue.Append("Primary Return Temp - ");
                    // The offset is written into the scratch builder and then parsed. int.Parse
                    // throws on text that is not an integer, and that exception reaches the catch
                    // below.
                    CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.SBYTE, ref sbTempValue, 2, "", false, true, true);
                    CommonEventParsing.GetSbyteData(int.Parse(sbTempValue.ToString()), ref sbReturnValue);
                    // The scratch builder must be cleared before the secondary offset. Otherwise
                    // both numbers would be joined and the parse would read the wrong value or
                    // fail.
                    sbTempValue.Clear();
                    sbReturnValue.Append(" ");
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false, true, true);
                    sbReturnValue.Append("\n      ");
                    sbReturnValue.Append("Secondary Return Temp - ");
                    CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.SBYTE, ref sbTempValue, 2, "", false, true, true);
                    CommonEventParsing.GetSbyteData(int.Parse(sbTempValue.ToString()), ref sbReturnValue);
                    sbTempValue.Clear();
                    sbReturnValue.Append(" ");
                    CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false, true, true);
                }
                else
                {
                    sbReturnValue.Append("Return Air Temperature Probe Calibration:");
                    sbReturnValue.Append("\n      ");
                    sbReturnValue.Append("Primary Return Temp - ");
                    CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.SBYTE, ref sbTempValue, 2, "", false, true, true);
                    CommonEventParsing.GetSbyteData(int.Parse(sbTempValue.ToString()), ref sbReturnValue);
                    sbTempValue.Clear();
                    sbReturnValue.Append(" ");
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Failed , 1= Passed ,2= Not Calibrated ", false, true, true);
                    sbReturnValue.Append("\n      ");
                    sbReturnValue.Append("Secondary Return Temp - ");
                    CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.SBYTE, ref sbTempValue, 2, "", false, true, true);
                    CommonEventParsing.GetSbyteData(int.Parse(sbTempValue.ToString()), ref sbReturnValue);
                    sbTempValue.Clear();
                    sbReturnValue.Append(" ");
                    CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Failed , 1= Passed ,2= Not Calibrated ", false, true, true);
                }
            }
            catch (System.Exception)
            {
                // Partial text is thrown away and the exception is passed on.
                sbReturnValue.Clear();
                throw;
            }
            strOutput = sbReturnValue.ToString();
            return sbReturnValue.ToString();
        }
    }
}
