/*
 * Describes how a pre-trip ended. The first byte of eventData is the outcome: 0 gives a single
 * "not initiated" line, and any other value gives a header, that value's label and a second line
 * of 19 test results. Each result is a 2-wide field read through CommonEventParsing.GetData: four
 * fields sit at each of positions 1 to 4 and three at position 5, labelled P1-0 through P6-8, all
 * with the same four-entry list. A length of 6 and every other length run identical code, so the
 * length never changes the text, which is returned and copied to strOutput.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DravoVio.EventParser
{
    public class Event5
    {
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {

                // Case 6 and default hold the same statements, and both read positions 0 to 5, the
                // six bytes a length of 6 implies. Any change to the layout has to be made in both
                // blocks, or payloads of different lengths will be described differently.
                switch (length)
                {
                    case 6:
                        // The == 0 test and the != 0 test below are complements, so exactly one of
                        // the two blocks runs; GetValue fetches byte 0 once for each test.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0)
                        {
                            strBuilder.Append("Pre-Trip termination: pre-trip not initiated");
                        }
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0)
                        {
                            // The header has no trailing space; any separation before the outcome
                            // label comes from what GetData appends.
                            strBuilder.Append("Pre-Trip termination:");
                            // The list covers outcomes 1 to 4. Zero is never passed here because
                            // the test above already handles it with its own line.
                            CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET,ref strBuilder, 0 , ("1= basic pre-trip ran ,2= advanced pre-trip ran ,3= advanced pre-trip failed ,4= advanced pre-trip passed "));
                            // A newline plus eight spaces opens the indented results line; every
                            // later label starts with a space so the fields stay apart on that
                            // line.
                            strBuilder.Append("\n        ");
                            strBuilder.Append("P1-0:");
                            // Each result has a width of 2, which matches the four values 0 to 3
                            // in the list; for example, a field holding 2 corresponds to the
                            // Failed entry.
                            CommonEventParsing.GetData(eventData, 1, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P1-1:");
                            CommonEventParsing.GetData(eventData, 1, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P2-0:");
                            CommonEventParsing.GetData(eventData, 1, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P2-2:");
                            CommonEventParsing.GetData(eventData, 1, 6, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P3-0:");
                            // Once the third argument reaches 6 at a position, the next field
                            // moves to the following position at 0. Position 1 holds P1-0, P1-1,
                            // P2-0 and P2-2, and position 2 holds P3-0 through P4-1.
                            CommonEventParsing.GetData(eventData, 2, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P3-1:");
                            CommonEventParsing.GetData(eventData, 2, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P4-0:");
                            CommonEventParsing.GetData(eventData, 2, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P4-1:");
                            CommonEventParsing.GetData(eventData, 2, 6, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P5-0:");
                            // Position 3 holds P5-0, P5-1, P6-0 and P6-1; position 4 holds P6-2
                            // through P6-5 at 0, 2, 4 and 6.
                            CommonEventParsing.GetData(eventData, 3, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P5-1:");
                            CommonEventParsing.GetData(eventData, 3, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-0:");
                            CommonEventParsing.GetData(eventData, 3, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-1:");
                            CommonEventParsing.GetData(eventData, 3, 6, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-2:");
                            CommonEventParsing.GetData(eventData, 4, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-3:");
                            CommonEventParsing.GetData(eventData, 4, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-4:");
                            CommonEventParsing.GetData(eventData, 4, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-5:");
                            CommonEventParsing.GetData(eventData, 4, 6, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-6:");
                            // Position 5 carries only three fields, P6-6 to P6-8 at 0, 2 and 4;
                            // nothing is read at 6 there, giving 4 + 4 + 4 + 4 + 3 = 19 results.
                            CommonEventParsing.GetData(eventData, 5, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-7:");
                            CommonEventParsing.GetData(eventData, 5, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-8:");
                            CommonEventParsing.GetData(eventData, 5, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                        }
                        // The break ends case 6; without it C# would reject the fall-through into
                        // default.
                        break;
                    // Default repeats the case 6 decoding unchanged, so a payload of any other
                    // length is decoded as if it had the six-byte layout.
                    default:
                        // The same complementary pair of tests as in case 6: 0 means the pre-trip
                        // never started, and nothing beyond byte 0 is read.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0)
                        {
                            strBuilder.Append("Pre-Trip termination: pre-trip not initiated");
                        }
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0)
                        {
                            strBuilder.Append("Pre-Trip termination:");
                            // This is the same outcome list as in the case 6 block; keep the two
                            // copies identical or the text will depend on the payload length.
                            CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET,ref strBuilder, 0 , ("1= basic pre-trip ran ,2= advanced pre-trip ran ,3= advanced pre-trip failed ,4= advanced pre-trip passed "));
                            // The same eight-space indentation as case 6, so both arms produce
                            // byte-for-byte identical output.
                            strBuilder.Append("\n        ");
                            strBuilder.Append("P1-0:");
                            CommonEventParsing.GetData(eventData, 1, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P1-1:");
                            CommonEventParsing.GetData(eventData, 1, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P2-0:");
                            CommonEventParsing.GetData(eventData, 1, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P2-2:");
                            CommonEventParsing.GetData(eventData, 1, 6, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P3-0:");
                            CommonEventParsing.GetData(eventData, 2, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P3-1:");
                            CommonEventParsing.GetData(eventData, 2, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P4-0:");
                            CommonEventParsing.GetData(eventData, 2, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P4-1:");
                            CommonEventParsing.GetData(eventData, 2, 6, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P5-0:");
                            CommonEventParsing.GetData(eventData, 3, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P5-1:");
                            CommonEventParsing.GetData(eventData, 3, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-0:");
                            CommonEventParsing.GetData(eventData, 3, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-1:");
                            CommonEventParsing.GetData(eventData, 3, 6, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-2:");
                            CommonEventParsing.GetData(eventData, 4, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-3:");
                            CommonEventParsing.GetData(eventData, 4, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-4:");
                            CommonEventParsing.GetData(eventData, 4, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-5:");
                            CommonEventParsing.GetData(eventData, 4, 6, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-6:");
                            // As in case 6, position 5 ends the results with P6-6, P6-7 and P6-8.
                            CommonEventParsing.GetData(eventData, 5, 0, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-7:");
                            CommonEventParsing.GetData(eventData, 5, 2, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                            strBuilder.Append(" P6-8:");
                            CommonEventParsing.GetData(eventData, 5, 4, 2, DataFormats.STRINGSET,ref strBuilder, 0 , ("0= Not run ,1= Aborted ,2= Failed ,3= Passed "));
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                strBuilder.Clear();
                // Rethrows with the original stack trace; the partly built text is discarded and
                // strOutput is left unassigned.
                throw;
            }
            // Both outputs are taken only after the switch completes, so a caller sees either the
            // full text or an exception.
            strOutput = strBuilder.ToString();
            return strBuilder.ToString();
        }
    }
}
