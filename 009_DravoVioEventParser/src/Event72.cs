/*
 * Reports a power-phasing change by mapping field 0 through a two-entry string set (0 Normal, 1
 * Reversed) and placing the result between fixed text. For example, code 1 puts the Reversed label
 * between "Power Switched to" and " phasing.".
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event72
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                // Length only selects between two identical branches. Any length, including one
                // other than Length1, reads field 0 the same way.
                if (length == (int)MessageLength.Length1)
                {
                    stringFormatter.Append("Power Switched to");
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= Normal , 1= Reversed ", false, true, true, false, false);
                    stringFormatter.Append(" phasing.");
                }
                else
                {
                    stringFormatter.Append("Power Switched to");
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= Normal , 1= Reversed ", false, true, true, false, false);
                    stringFormatter.Append(" phasing.");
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
