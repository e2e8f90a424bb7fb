/*
 * Builds the text for a setpoint-change event, choosing the payload layout from its length and
 * appending each field through CommonEventParsing.GetData.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event1
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder str = new StringBuilder();
            try
            {
                switch (length)
                {
                    case 3:
                        str.Append("Setpoint Changed By Keypad to ");
                        // Bytes 0 and 1 hold the setpoint in hundredths as a signed 16-bit value:
                        // 2100 appends "21.00", converted when the setting is Fahrenheit.
                        CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.TEMP100, ref str, 2);
                        break;
                    case 4:
                        str.Append("Setpoint Changed");
                        // Byte 3 selects the source label, and the labels carry their own spaces,
                        // so code 1 gives "Setpoint Changed By Keypad to " before the setpoint. A
                        // code not in the list falls back to " By Unknown ".
                        CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref str, 0, "0= By Unknown , 1= By Keypad ,2= By Communication ,8= Due to PTI ,14= Due to ACT ,15= Due to ASC ");
                        str.Append("to ");
                        CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.TEMP100, ref str, 2);
                        break;
                    default:
                        str.Append("Setpoint Changed By Keypad to ");
                        CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.TEMP100, ref str, 2);
                        break;
                }
            }
            catch (Exception)
            {
                str.Clear();
                throw;
            }
            strOutput = str.ToString();
            return str.ToString();
        }
    }
}
