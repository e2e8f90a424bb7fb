/*
 * Turns a two-field monitor-mode event into text. After a fixed label, field 0 is mapped through a
 * start/stop string set and field 1 through a cause string set, and CommonEventParsing.GetData
 * appends each one to the builder in place.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event65
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                // The else branch repeats this output. Its first string set differs only by the
                // trailing spaces after the Started entry.
                if (length == (int)MessageLength.Length2)
                {
                    stringFormatter.Append("CA Monitor Mode");
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= Terminated  , 1= Started  ", false, true, true, false, false);
                    // Codes are listed as number=label pairs separated by commas. Code 0 has no
                    // entry in this second set, and neither do codes 3 to 7.
                    CommonEventParsing.GetData(eventData, 1, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "1= By Keypad , 2= By Communication ,8= Due to Pre-Trip Initiation ", false, true, true, false, false);

                }
                else
                {
                    stringFormatter.Append("CA Monitor Mode");
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= Terminated  , 1= Started ", false, true, true, false, false);

                    CommonEventParsing.GetData(eventData, 1, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "1= By Keypad , 2= By Communication ,8= Due to Pre-Trip Initiation ", false, true, true, false, false);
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
