/*
 * Produces the fixed text "DC Regained Communications". Both branches of ParseEvent append the
 * same message, so neither length nor eventData affects the result. That text is returned and also
 * stored in strOutput.
 */
using System;
using System.Linq;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event40
    {
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    strBuilder.Append("DC Regained Communications");


                }
                else
                {

                    strBuilder.Append("DC Regained Communications");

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
