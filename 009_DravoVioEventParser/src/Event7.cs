/*
 * Formats a dehumidification-terminated event. When length equals Length2, it appends the setpoint
 * from field 0 and the relative humidity from field 1, both as signed bytes. Any other length
 * yields only the label, without the trailing period.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event7
    {

        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                if (length == (int)MessageLength.Length2)
                {
                    stringFormatter.Append("Dehumidification Terminated.");
                    stringFormatter.Append(" Setpoint= ");
                    // The two checks are complementary, so exactly one of them runs. A raw 0
                    // prints OFF, and any other value, such as 40, is formatted by GetData as
                    // SBYTE.
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8 * ConstLib.INT_BYTESIZE, false) == 0)
                    {
                        stringFormatter.Append("OFF");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8 * ConstLib.INT_BYTESIZE, false) != 0)
                    {
                        CommonEventParsing.GetData(eventData, 0, 0, 8 * ConstLib.INT_BYTESIZE, DataFormats.SBYTE, ref stringFormatter, 0, "", false, true, true, false, false);
                    }
                    stringFormatter.Append(", Rh= ");
                    // Rh has no OFF case, so a 0 here is formatted like any other value.
                    CommonEventParsing.GetData(eventData, 1, 0, 8 * ConstLib.INT_BYTESIZE, DataFormats.SBYTE, ref stringFormatter, 0, "", false, true, true, false, false);
                }
                else
                {
                    stringFormatter.Append("Dehumidification Terminated");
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
