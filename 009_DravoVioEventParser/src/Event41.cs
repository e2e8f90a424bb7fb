/*
 * Produces the fixed text "Discrete Inputs event". Both branches of ParseEvent append the same
 * string, so length and eventData never change the result. That result is returned and also stored
 * in strOutput.
 */
using System;
using System.Linq;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event41
    {
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    strBuilder.Append("Discrete Inputs event");


                }
                else
                {

                    strBuilder.Append("Discrete Inputs event");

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
