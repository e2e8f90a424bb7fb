/*
 * Turns a list of alarm numbers into text. When length exceeds 1, each two-byte pair of the array
 * becomes a signed 16-bit number in platform byte order. Otherwise it reports that no alarms are
 * active.
 */
using System.Text;

using DravoVio.Utilities;

namespace DravoVio.EventParser
{
    class Event112
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                if (length > 1)
                {
                    sbMsg.Append("Controller Alarms: ");

                    for (int i = 0; i < eventData.Length; i += 2)
                    {
                        if ((i + 1) < eventData.Length)
                        {
                            int alarmNumber = System.BitConverter.ToInt16(eventData, i);

                            sbMsg.Append(alarmNumber.ToString() + ", ");
                        }
                    }

                }
                else
                {
                    sbMsg.Append("No Active Controller Alarms");
                }
            }
            catch (System.Exception)
            {
                sbMsg.Clear();
                throw;
            }

            // Example: pairs 20 and 21 give "Controller Alarms: 20, 21, ", and Trim followed by
            // TrimEnd reduces it to "Controller Alarms: 20, 21".
            strOutput = sbMsg.ToString().Trim().TrimEnd(new char[] { ',' });

            return strOutput;
        }
    }
}
