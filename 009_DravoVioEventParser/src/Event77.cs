/*
 * Formats a CO2/O2 setpoint change. The change source from field 3 comes first, followed by the
 * CO2 and O2 values from fields 0 and 1, each one unit wide in UBYTE format. Field 2 is never
 * read, and both length branches produce identical text.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event77
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                // A length other than Length5 takes the else branch, which reads the same fields
                // 0, 1 and 3.
                if (length == (int)MessageLength.Length5)
                {
                    stringFormatter.Append("CO2/O2 Setpoint Changed");
                    // The source is appended before the percentages even though it is read from
                    // the highest index. The text therefore reads label, then source, then the
                    // values.
                    CommonEventParsing.GetData(eventData, 3, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= By Unknown ,1= By Keypad ,2= By Communications ", false, true, true, false, false);
                    stringFormatter.Append(", CO2%=");
                    // For example, a stored 5 is passed to GetData in UBYTE format right after the
                    // ", CO2%=" text.
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.UBYTE, ref stringFormatter, 0, "", false, true, true, false, false);
                    stringFormatter.Append(", O2%=");
                    CommonEventParsing.GetData(eventData, 1, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.UBYTE, ref stringFormatter, 0, "", false, true, true, false, false);
                }
                else
                {
                    stringFormatter.Append("CO2/O2 Setpoint Changed");
                    CommonEventParsing.GetData(eventData, 3, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= By Unknown ,1= By Keypad ,2= By Communications ", false, true, true, false, false);
                    stringFormatter.Append(", CO2%=");
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.UBYTE, ref stringFormatter, 0, "", false, true, true, false, false);
                    stringFormatter.Append(", O2%=");
                    CommonEventParsing.GetData(eventData, 1, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.UBYTE, ref stringFormatter, 0, "", false, true, true, false, false);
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
