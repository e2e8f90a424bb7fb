/*
 * Formats a fresh-air vent position event. A two-unit unsigned value from field 0 is followed by
 * CMH, then a source label from field 2 is looked up in a string set.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event76
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                // The two branches differ only in the trailing spaces after the last string-set
                // entry. A length other than Length3 therefore decodes the same fields.
                if (length == (int)MessageLength.Length3)
                {

                    stringFormatter.Append("Fresh Air Vent Position ");
                    CommonEventParsing.GetData(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, DataFormats.UINT, ref stringFormatter, 0, "", false, true, true, false, false);
                    // The unit text follows the number directly; for example, a value of 120 is
                    // rendered and then " CMH" is appended.
                    stringFormatter.Append(" CMH");
                    // Code 2 is absent from this set, so a source of 2 has no listed label. Codes
                    // 0, 1 and 3 to 6 do have labels.
                    CommonEventParsing.GetData(eventData, 2, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0=  By Unknown , 1=  By Manual ,3=  By Timer (Autofresh) ,4=  By Trip Start ,5=  By Power On ,6=  By Midnight Logging ", false, true, true, false, false);
                }
                else
                {
                    stringFormatter.Append("Fresh Air Vent Position ");
                    CommonEventParsing.GetData(eventData, 0, 0, 2 * ConstLib.INT_BYTESIZE, DataFormats.UINT, ref stringFormatter, 0, "", false, true, true, false, false);
                    stringFormatter.Append(" CMH");
                    CommonEventParsing.GetData(eventData, 2, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0=  By Unknown , 1=  By Manual ,3=  By Timer (Autofresh) ,4=  By Trip Start ,5=  By Power On ,6=  By Midnight Logging  ", false, true, true, false, false);
                }
            }
            catch (Exception e)
            {
                stringFormatter.Clear(); throw;
            }
            strOutput = stringFormatter.ToString();
            return stringFormatter.ToString();
        }
    }
}
