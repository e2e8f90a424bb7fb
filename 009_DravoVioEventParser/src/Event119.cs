/*
 * Formats a status snapshot of a fresh-air system. Byte 0 is a set of one-bit flags, and bytes 1
 * to 8 hold four 16-bit readings. The flags decide which warnings are printed and whether each gas
 * concentration is shown. The two setpoints are printed every time. All text goes into one
 * builder, with each item on its own line indented by eight spaces.
 */
using System;
using System.Text;
using DravoVio.Common;
namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event119
    /// </summary>
    public class Event119
    {
        /// <summary>
        /// Returns the formatted text and puts the same string in strOutput. Both length branches
        /// run the same code.
        /// </summary>
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            try
            {
                // A length of 9 matches the fields read: one flag byte plus four 16-bit values in
                // bytes 1 to 8. Other lengths still take the identical else branch.
                if (length == 9)
                {
                    sbReturnValue.Append("XtendFRESH Status:");
                    sbReturnValue.Append("\n        ");
                    sbReturnValue.Append("Fresh Air Vent Status:");
                    // Bit 7 of byte 0 is the vent state and bit 6 is the scrubber state. Each is
                    // written through a two-entry label set.
                    CommonEventParsing.GetData(eventData, 0, 7, 1, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Closed , 1= Open ", false, true, true);
                    sbReturnValue.Append("\n        ");
                    sbReturnValue.Append("Scrubber Status:");
                    CommonEventParsing.GetData(eventData, 0, 6, 1, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Off , 1= Running ", false, true, true);
                    // Bits 5 and 4 add a line only when they are set.
                    if (CommonEventParsing.GetValue(eventData, 0, 5, 1) == 1)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("CO2 Setpoint Changed");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 4, 1) == 1)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("O2 Setpoint Changed");
                    }
                    // Bits 3 down to 0 work the other way round: a message is added when the bit
                    // is 0. A cleared bit therefore reports an invalid sensor or an out-of-range
                    // gas, and a set bit adds nothing here.
                    if (CommonEventParsing.GetValue(eventData, 0, 3, 1) == 0)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("CO2 Sensor Not Valid");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 2, 1) == 0)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("O2 Sensor Not Valid");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 1, 1) == 0)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("CO2 is not in range");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 1) == 0)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("O2 is not in range");
                    }
                    // Bit 3 also controls the CO2 reading. When it is 0 the text says the sensor
                    // is not valid and prints no value. When it is 1, the 16-bit value at bytes 1
                    // and 2 is shown. Example: bit 3 = 1 and bit 1 = 0 give "CO2 is not in range",
                    // then the CO2 concentration line further down.
                    if (CommonEventParsing.GetValue(eventData, 0, 3, 1) == 1)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("CO2 Concentration:");
                        // All four 16-bit readings use the same format and arguments, and each is
                        // followed by a percent sign.
                        CommonEventParsing.GetData(eventData, 1, 0, 16, DataFormats.TEMP100, ref sbReturnValue, 2, "", false, true, false);
                        sbReturnValue.Append("%");
                    }
                    // Bit 2 controls the O2 reading at bytes 3 and 4 in the same way.
                    if (CommonEventParsing.GetValue(eventData, 0, 2, 1) == 1)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("O2 Concentration:");
                        CommonEventParsing.GetData(eventData, 3, 0, 16, DataFormats.TEMP100, ref sbReturnValue, 2, "", false, true, false);
                        sbReturnValue.Append("%");
                    }
                    // The setpoints at bytes 5–6 and 7–8 are printed regardless of any flag.
                    sbReturnValue.Append("\n        ");
                    sbReturnValue.Append("CO2 Setpoint: ");
                    CommonEventParsing.GetData(eventData, 5, 0, 16, DataFormats.TEMP100, ref sbReturnValue, 2, "", false, true, false);
                    sbReturnValue.Append("%");
                    sbReturnValue.Append("\n        ");
                    sbReturnValue.Append("O2 Setpoint: ");
                    CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.TEMP100, ref sbReturnValue, 2, "", false, true, false);
                    sbReturnValue.Append("%");
                }
                else
                {
                    sbReturnValue.Append("XtendFRESH Status:");
                    sbReturnValue.Append("\n        ");
                    sbReturnValue.Append("Fresh Air Vent Status:");
                    CommonEventParsing.GetData(eventData, 0, 7, 1, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Closed , 1= Open ", false, true, true);
                    sbReturnValue.Append("\n        ");
                    sbReturnValue.Append("Scrubber Status:");
                    CommonEventParsing.GetData(eventData, 0, 6, 1, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Off , 1= Running ", false, true, true);
                    if (CommonEventParsing.GetValue(eventData, 0, 5, 1) == 1)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("CO2 Setpoint Changed");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 4, 1) == 1)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("O2 Setpoint Changed");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 3, 1) == 0)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("CO2 Sensor Not Valid");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 2, 1) == 0)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("O2 Sensor Not Valid");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 1, 1) == 0)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("CO2 is not in range");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 1) == 0)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("O2 is not in range");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 3, 1) == 1)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("CO2 Concentration:");
                        CommonEventParsing.GetData(eventData, 1, 0, 16, DataFormats.TEMP100, ref sbReturnValue, 2, "", false, true, false);
                        sbReturnValue.Append("%");
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 2, 1) == 1)
                    {
                        sbReturnValue.Append("\n        ");
                        sbReturnValue.Append("O2 Concentration:");
                        CommonEventParsing.GetData(eventData, 3, 0, 16, DataFormats.TEMP100, ref sbReturnValue, 2, "", false, true, false);
                        sbReturnValue.Append("%");
                    }
                    sbReturnValue.Append("\n        ");
                    sbReturnValue.Append("CO2 Setpoint: ");
                    CommonEventParsing.GetData(eventData, 5, 0, 16, DataFormats.TEMP100, ref sbReturnValue, 2, "", false, true, false);
                    sbReturnValue.Append("%");
                    sbReturnValue.Append("\n        ");
                    sbReturnValue.Append("O2 Setpoint: ");
                    CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.TEMP100, ref sbReturnValue, 2, "", false, true, false);
                    sbReturnValue.Append("%");
                }
            }
            catch (System.Exception)
            {
                // Partial text is thrown away and the exception is passed on, so no string reaches
                // the caller.
                sbReturnValue.Clear();
                throw;
            }

            strOutput = sbReturnValue.ToString();
            return sbReturnValue.ToString();

        }
    }
}
