/*
 * Produces the fixed text "Communications with CA Controller Restored". The length == 1 branch and
 * the else branch are identical, and eventData is never read. The same string is returned and also
 * stored in strOutput.
 */
using System;
using System.Linq;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event43
    {
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    strBuilder.Append("Communications with CA Controller Restored");
                }
                else
                {
                    strBuilder.Append("Communications with CA Controller Restored");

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
