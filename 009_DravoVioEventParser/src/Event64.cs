/*
 * Builds the text for a controller-change event. It appends a fixed label, then
 * CommonEventParsing.GetData renders the first field of eventData in BYTE format. The same
 * finished string is returned and also written to strOutput.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event64
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                // Both branches append identical text and make the same GetData call, so a length
                // other than Length8 reads the same field in the same way.
                if (length == (int)MessageLength.Length8)
                {
                    stringFormatter.Append("CA Controller Changed. New Serial #: ");
                    CommonEventParsing.GetData(eventData, 0, 0, 8 * ConstLib.INT_BYTESIZE, DataFormats.BYTE, ref stringFormatter,0,"",false,true,true,false,false);

                }
                else
                {
                    stringFormatter.Append("CA Controller Changed. New Serial #: ");
                    CommonEventParsing.GetData(eventData, 0, 0, 8 * ConstLib.INT_BYTESIZE, DataFormats.BYTE, ref stringFormatter,0, "", false, true, true, false, false);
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
