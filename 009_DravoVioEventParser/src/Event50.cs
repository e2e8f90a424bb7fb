/*
 * Reports a CA setpoint change. After a fixed header, it appends the source of the change from the
 * byte at position 5, then the O2 value from position 2 and the CO2 value from position 0. Both
 * gas values are 16-wide fields in the UINT10 format with 1 as the trailing numeric argument. The
 * two branches run identical code, so length only decides which copy executes; the text is
 * returned and copied to strOutput.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DravoVio.EventParser
{
    public class Event50
    {
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                if (length == 6)
                {
                    strBuilder.Append("CA Setpoint Changed");
                    // The source is read from position 5, after the gas values, so the output
                    // order (source, O2, CO2) differs from the byte order in eventData.
                    CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= By Unknown ,1= By Keypad 2= By Communications "));
                    strBuilder.Append(", O2=");
                    // O2 sits at position 2 and CO2 at position 0; swapping these position
                    // arguments would swap the two labelled values.
                    CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.UINT10,ref strBuilder, 1 , (""));
                    strBuilder.Append(", CO2=");
                    CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.UINT10,ref strBuilder, 1 , (""));
                }
                else 
                {
                    // The else copy matches the length == 6 branch exactly, so any other length
                    // reads the same positions 0 to 5.
                    strBuilder.Append("CA Setpoint Changed");
                    CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= By Unknown ,1= By Keypad 2= By Communications "));
                    strBuilder.Append(", O2=");
                    CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.UINT10,ref strBuilder, 1 , (""));
                    strBuilder.Append(", CO2=");
                    CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.UINT10,ref strBuilder, 1 , (""));


                }
            }
            catch (Exception exc)
            {
                strBuilder.Clear();
                throw;
            }
            strOutput = strBuilder.ToString();
            return strBuilder.ToString();
        }
    }
}
