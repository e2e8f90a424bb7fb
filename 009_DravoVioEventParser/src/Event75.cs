/*
 * Formats an autofresh mode change from three fields: a mode code at index 0, a two-unit airflow
 * value at index 1 in UINT100 format, and a source code at index 4. The text order differs from
 * the data order: first the mode, then the source, then ". Value =" with the airflow and a CMH
 * unit. Both length branches produce the same output.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event75
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder stringFormatter = new StringBuilder();
            try
            {
                if (length == (int)MessageLength.Length5)
                {
                    stringFormatter.Append("Autofresh Mode Changed to");
                    // Mode codes 0 to 4 have labels, and any other code has no entry in this
                    // string set.
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= OFF ,1= DELAY ,2= USER ,3= TEST ,4= gASLM ", false, true, true, false, false);
                    // The source is read from index 4 but appended before the value. Moving this
                    // call would change the order of the sentence.
                    CommonEventParsing.GetData(eventData, 4, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= By Unknown , 1= By Auto ,2= By Keypad ,3= Due to Pre-Trip Initialization ,4= By Communications ,5= By Test Communications ,6= Due to Frozen Mode ,7= By Defrost ,24= Due to No CO2 Sensor ", false, true, true, false, false);
                    stringFormatter.Append(". Value =");
                    // This call passes false for the three trailing flags that the other GetData
                    // calls in these parsers set to true.
                    CommonEventParsing.GetData(eventData, 1, 0, 2 * ConstLib.INT_BYTESIZE, DataFormats.UINT100, ref stringFormatter, 0, "", false, false, false, false, false);
                    stringFormatter.Append(" CMH");
                }
                else
                {
                    stringFormatter.Append("Autofresh Mode Changed to");
                    CommonEventParsing.GetData(eventData, 0, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= OFF ,1= DELAY ,2= USER ,3= TEST ,4= gASLM ", false, true, true, false, false);
                    CommonEventParsing.GetData(eventData, 4, 0, 1 * ConstLib.INT_BYTESIZE, DataFormats.STRINGSET, ref stringFormatter, 0, "0= By Unknown , 1= By Auto ,2= By Keypad ,3= Due to Pre-Trip Initialization ,4= By Communications ,5= By Test Communications ,6= Due to Frozen Mode ,7= By Defrost ,24= Due to No CO2 Sensor ", false, true, true, false, false);

                    stringFormatter.Append(". Value =");
                    CommonEventParsing.GetData(eventData, 1, 0, 2 * ConstLib.INT_BYTESIZE, DataFormats.UINT100, ref stringFormatter, 0, "", false, false, false, false, false);
                    stringFormatter.Append(" CMH");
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
