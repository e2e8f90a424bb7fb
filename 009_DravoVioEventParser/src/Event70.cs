/*
 * Renders a daily-record-problem event by mapping field 0 through a string set of problem codes.
 * Both length branches emit the same text.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event70
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                if (length == (int)MessageLength.Length1)
                {
                    stringFormatter.Append("Daily Record Problem :");
                    // Codes 0 and 1 carry the same label, so the text alone cannot tell them
                    // apart. Codes above 2 have no entry in this set.
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= Missing Data Since Last Record , 1= Missing Data Since Last Record , 2= Missing Event(s) Since Last Record ", false, true, true, false, false);

                }
                else
                {
                    stringFormatter.Append("Daily Record Problem :");
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= Missing Data Since Last Record , 1= Missing Data Since Last Record , 2= Missing Event(s) Since Last Record ", false, true, true, false, false);
                }

            }
            catch (Exception e)
            {
                stringFormatter.Clear(); throw;
            }
            // A rethrow in the catch skips these assignments, so strOutput is set only when
            // parsing finishes without an exception.
            strOutput = stringFormatter.ToString();
            return stringFormatter.ToString();
        }
    }
}
