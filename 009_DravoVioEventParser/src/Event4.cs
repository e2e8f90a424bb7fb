/*
 * Turns a pre-trip start event into text. For a one-byte payload, ParseEvent reads the first byte
 * of eventData as an 8-wide value through CommonEventParsing.GetValue. It then appends the header
 * of the value group that byte falls in and lets GetData append the matching entry from that
 * group's list. Any other length appends a fixed keypad message and never reads eventData. The
 * same text is returned and also stored in strOutput.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DravoVio.EventParser
{
    public class Event4
    {
        /// <summary>
        /// Builds the whole message in one StringBuilder and hands it out twice, as the return
        /// value and as strOutput; if anything in the try block throws, neither is produced.
        /// </summary>
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                // Only a length of exactly 1 decodes the payload; 0, 2 or any other length goes to
                // the fixed message in the else branch.
                if (length == 1)
                {
                    // The six groups below hold disjoint values, so at most one header is
                    // appended; a byte matching none of them, such as 0 or 3, leaves the text
                    // empty. The groups start 16 apart (1, 17, 33, 49, 65, 81), and each test
                    // calls GetValue again on the same byte.
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 1 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 2 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 6)
                    {
                        strBuilder.Append("Manual Pre-Trip Initiated");
                        // GetData is given the same byte position and only this group's value
                        // list, so each list has to stay in step with the three values tested just
                        // above it.
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strBuilder, 0, ("1= By Keypad ,2= By Communication ,6= - Active from Previous Day "));
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 17 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 18 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 22)
                    {
                        // Worked case: a byte of 18 fails the first test and matches here, giving
                        // the AUTO1 header followed by GetData's output for 18 from this group's
                        // list.
                        strBuilder.Append("AUTO1 Pre-Trip Initiated");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strBuilder, 0, ("17= By Keypad ,18= By Communication ,22= - Active from Previous Day "));
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 33 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 34 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 38)
                    {
                        strBuilder.Append("AUTO2 Pre-Trip Initiated");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strBuilder, 0, ("33= By Keypad ,34= By Communication ,38= - Active from Previous Day "));
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 49 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 50 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 54)
                    {
                        strBuilder.Append("AUTO3 Pre-Trip Initiated");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strBuilder, 0, ("49= By Keypad ,50= By Communication ,54= - Active from Previous Day "));
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 65 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 66 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 70)
                    {
                        strBuilder.Append("GENSET Pre-Trip Initiated");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strBuilder, 0, ("65= By Keypad ,66= By Communication ,70= - Active from Previous Day "));
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 81 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 82 || CommonEventParsing.GetValue(eventData, 0, 0, 8) == 88)
                    {
                        strBuilder.Append("AUTOCA Pre-Trip Initiated");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strBuilder, 0, ("81= By Keypad ,82= By Communication ,88= - Active from Previous Day "));
                    }
                }
                else
                {
                    
                            // eventData is not touched on this path, so for any length other than
                            // 1 the text is the same whatever the payload holds.
                            strBuilder.Append("Auto Pre-Trip Initiated By Keypad");
                      
                }
                        
               
            }
            catch (Exception exc)
            {
                strBuilder.Clear();
               
                // The bare throw keeps the original stack trace; strOutput is never assigned on
                // this path because the method leaves through the exception.
                throw;
            }
            // Both results come from the builder only after the try block finishes without an
            // exception.
            strOutput = strBuilder.ToString();
            return strBuilder.ToString();
        }
    }
}
