/*
 * Reports whether the CA system was powered off or on. ParseEvent appends a fixed header, then
 * lets GetData render the first byte of eventData against the list 0 = OFF, 1 = ON. Both branches
 * run identical code, so length has no effect on the output, which is returned and copied to
 * strOutput.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DravoVio.EventParser
{
    public class Event49
    {
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    strBuilder.Append("CA System Powered");
                    // Only 0 and 1 have list entries; how any other byte value is printed is left
                    // entirely to GetData.
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= OFF ,1= ON "));
                }
                else 
                {
                    strBuilder.Append("CA System Powered");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= OFF ,1= ON "));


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
