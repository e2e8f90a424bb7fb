/*
 * Reports a CA alarm reset and what triggered it. ParseEvent appends a fixed header, then GetData
 * renders the first byte of eventData against a list for unknown, keypad or communications. The
 * length == 1 branch and the else branch are identical, so length does not change the output,
 * which is returned and copied to strOutput.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DravoVio.EventParser
{
    public class Event51
    {
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    strBuilder.Append("CA Alarm Reset");
                    // Only the first byte is read, even when length is greater than 1.
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= By Unknown ,1= By Keypad 2= By Communications "));
                }
                else 
                {
                    strBuilder.Append("CA Alarm Reset");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= By Unknown ,1= By Keypad 2= By Communications "));


                }
            }
            catch (Exception exc)
            {
                strBuilder.Clear();
                // Rethrows unchanged; no partial text reaches the caller.
                throw;
            }
            strOutput = strBuilder.ToString();
            return strBuilder.ToString();
        }
    }
}
