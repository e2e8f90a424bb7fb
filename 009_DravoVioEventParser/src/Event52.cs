/*
 * Lists the active CA alarms held as single-bit flags in the first three bytes of eventData.
 * ParseEvent first tests those three bytes through GetValue. When all three are zero it appends
 * "No Active CA Alarms"; otherwise it appends a header and makes 20 one-wide GetData calls, one
 * per flag, each with its own two-entry list. Case 4 and default hold identical code, so length
 * does not change the result, which is returned and copied to strOutput.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DravoVio.EventParser
{
    public class Event52
    {
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                // Both switch arms are copies of each other; any change to the alarm layout must
                // be made in both, or payloads of length 4 and other lengths will be described
                // differently.
                switch (length)
                {
                    case 4:
                        // This all-zero test and the any-non-zero test below are exact complements
                        // by De Morgan, so exactly one of them appends text. Worked case: bytes 0,
                        // 0, 0 give the no-alarms line, while bytes 0, 4, 0 fail this test and
                        // pass the next.
                        if ((CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0) && (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 0) && (CommonEventParsing.GetValue(eventData, 2, 0, 8) == 0))
                        {
                            strBuilder.Append("No Active CA Alarms");
                        }
                        // Each byte is fetched again for this test, so up to six GetValue calls
                        // run before any flag is decoded.
                        if ((CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0) || (CommonEventParsing.GetValue(eventData, 1, 0, 8) != 0) || (CommonEventParsing.GetValue(eventData, 2, 0, 8) != 0))
                        {
                            // Flags are taken in order of position, then offset: position 0
                            // offsets 0 to 7, position 1 offsets 0 to 7, then position 2 offsets 0
                            // to 3, for 8 + 8 + 4 = 20 calls.
                            strBuilder.Append("CA Alarms: ");
                            // Each call has width 1, so a flag can only be 0 or 1, and only the
                            // two list entries can apply; the number in the lists rises by one per
                            // call, from 30 at the first flag to 49 at the last.
                            CommonEventParsing.GetData(eventData, 0, 0, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  30,  "));
                            CommonEventParsing.GetData(eventData, 0, 1, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  31,  "));
                            CommonEventParsing.GetData(eventData, 0, 2, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  32,  "));
                            CommonEventParsing.GetData(eventData, 0, 3, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  33,  "));
                            CommonEventParsing.GetData(eventData, 0, 4, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  34,  "));
                            CommonEventParsing.GetData(eventData, 0, 5, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  35,  "));
                            CommonEventParsing.GetData(eventData, 0, 6, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  36,  "));
                            CommonEventParsing.GetData(eventData, 0, 7, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  37,  "));
                            // The second byte continues the same pattern, with its offsets 0 to 7
                            // carrying the lists numbered 38 to 45.
                            CommonEventParsing.GetData(eventData, 1, 0, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  38,  "));
                            CommonEventParsing.GetData(eventData, 1, 1, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  39,  "));
                            CommonEventParsing.GetData(eventData, 1, 2, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  40,  "));
                            CommonEventParsing.GetData(eventData, 1, 3, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  41,  "));
                            CommonEventParsing.GetData(eventData, 1, 4, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  42,  "));
                            CommonEventParsing.GetData(eventData, 1, 5, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  43,  "));
                            CommonEventParsing.GetData(eventData, 1, 6, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  44,  "));
                            CommonEventParsing.GetData(eventData, 1, 7, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  45,  "));
                            // In the third byte only offsets 0 to 3 get a call, carrying the lists
                            // numbered 46 to 49.
                            CommonEventParsing.GetData(eventData, 2, 0, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  46,  "));
                            CommonEventParsing.GetData(eventData, 2, 1, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  47,  "));
                            CommonEventParsing.GetData(eventData, 2, 2, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  48,  "));
                            CommonEventParsing.GetData(eventData, 2, 3, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  49,  "));
                        }
                        // The break is required by C#, since case 4 cannot fall through into
                        // default.
                        break;
                    // Default repeats case 4 unchanged, so every length takes the same path and
                    // produces the same text.
                    default:
                        // This is the same complementary pair of whole-byte tests as in case 4.
                        if ((CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0) && (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 0) && (CommonEventParsing.GetValue(eventData, 2, 0, 8) == 0))
                        {
                            strBuilder.Append("No Active CA Alarms");
                        }
                        if ((CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0) || (CommonEventParsing.GetValue(eventData, 1, 0, 8) != 0) || (CommonEventParsing.GetValue(eventData, 2, 0, 8) != 0))
                        {
                            // The same 20 single-flag calls run in the same order as in the case 4
                            // block, from 30 up to 49.
                            strBuilder.Append("CA Alarms: ");
                            CommonEventParsing.GetData(eventData, 0, 0, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  30,  "));
                            CommonEventParsing.GetData(eventData, 0, 1, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  31,  "));
                            CommonEventParsing.GetData(eventData, 0, 2, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  32,  "));
                            CommonEventParsing.GetData(eventData, 0, 3, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  33,  "));
                            CommonEventParsing.GetData(eventData, 0, 4, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  34,  "));
                            CommonEventParsing.GetData(eventData, 0, 5, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  35,  "));
                            CommonEventParsing.GetData(eventData, 0, 6, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  36,  "));
                            CommonEventParsing.GetData(eventData, 0, 7, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  37,  "));
                            CommonEventParsing.GetData(eventData, 1, 0, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  38,  "));
                            CommonEventParsing.GetData(eventData, 1, 1, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  39,  "));
                            CommonEventParsing.GetData(eventData, 1, 2, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  40,  "));
                            CommonEventParsing.GetData(eventData, 1, 3, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  41,  "));
                            CommonEventParsing.GetData(eventData, 1, 4, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  42,  "));
                            CommonEventParsing.GetData(eventData, 1, 5, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  43,  "));
                            CommonEventParsing.GetData(eventData, 1, 6, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  44,  "));
                            CommonEventParsing.GetData(eventData, 1, 7, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  45,  "));
                            // As in case 4, only offsets 0 to 3 of the third byte are read.
                            CommonEventParsing.GetData(eventData, 2, 0, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  46,  "));
                            CommonEventParsing.GetData(eventData, 2, 1, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  47,  "));
                            CommonEventParsing.GetData(eventData, 2, 2, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  48,  "));
                            CommonEventParsing.GetData(eventData, 2, 3, 1, DataFormats.STRINGSET,ref strBuilder, 0 , ("0=  , 1=  49,  "));
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                strBuilder.Clear();
                // Rethrows the original exception; strOutput is not assigned on this path.
                throw;
            }
            // Both results are set from the builder once the switch has completed normally.
            strOutput = strBuilder.ToString();
            return strBuilder.ToString();
        }
    }
}
