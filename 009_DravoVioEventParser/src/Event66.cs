/*
 * Produces a fixed door-locked message without ever reading eventData. The same string is returned
 * and written to strOutput.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event66
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                // Both branches append the same text, so length has no effect on the result.
                if (length == (int)MessageLength.Length1)
                {
                    stringFormatter.Append("CA Door Locked ");

                }
                else
                {
                    stringFormatter.Append("CA Door Locked ");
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
