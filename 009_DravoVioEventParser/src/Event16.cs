/*
 * Turns the raw bytes of event 16 into a readable text report of pre-trip test results. ParseEvent
 * first checks whether bytes 0 to 7 are all zero. If they are, it writes a single termination
 * sentence. Otherwise it writes a header and then 28 labelled fields, four 2-bit fields from each
 * of bytes 0 to 6, each rendered by CommonEventParsing.GetData with one shared four-entry label
 * list. The length argument only picks between two branches that carry out the same steps, and the
 * text collected in one StringBuilder is returned and also passed out through strOutput.
 */
using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Has no fields, so each call to ParseEvent works only on its arguments and on a StringBuilder
    /// of its own.
    /// </summary>
    public class Event16
    {
        /// <summary>
        /// This method is a common method to parse the Event #16 for all the apps.
        /// This method will parse the Event Bytes and return result.
        /// </summary>
        /// <param name="length">Length of the event.</param>
        /// <param name="eventData">Event Data in bytes.</param>
        /// <param name="strOutput">Parsed Output of the Event.</param>
        /// <returns>Parsed Output of the Event.</returns>
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            // One builder collects the whole report. GetData takes it by ref and appends each
            // decoded field to it, so the order of the Append and GetData calls below is the order
            // in which text appears in the result.
            StringBuilder sbFinalParseResult = new StringBuilder();
            // Wraps all decoding so that a failure in any helper call leaves through the catch
            // below instead of reaching the assignment of strOutput.
            try
            {
                // An 8-byte event takes this branch, and every other length, including 0 or a
                // negative value, takes the else branch. length is never compared with
                // eventData.Length, and both branches read byte indexes up to 7 whatever length
                // says.
                if (length == 8)
                {
                    // Tests bytes 0 to 7 one at a time as full 8-bit values, and && stops at the
                    // first nonzero byte. For {0,0,0,5,0,0,0,0} it makes four calls and fails at
                    // byte 3, so only an event with all eight bytes zero passes.
                    if ((CommonEventParsing.GetValue(eventData, 0, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 3, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 4, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 7, 0, 8, false) == 0))
                    {
                        // An all-zero event has no results to show, so the whole report is this
                        // one sentence with no field lines.
                        sbFinalParseResult.Append("Enhanced Pre-Trip termination.");
                    }
                    // This is the exact negation of the test above, so exactly one of the two
                    // blocks runs for any input. With {0,0,0,5,0,0,0,0} the first test fails at
                    // byte 3 and this one succeeds at byte 3. Byte 7 takes part in this test, but
                    // none of the field reads below use it. An event whose only nonzero byte is
                    // byte 7 still prints all 28 fields.
                    if ((CommonEventParsing.GetValue(eventData, 0, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 3, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 4, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 7, 0, 8, false) != 0))
                    {
                        sbFinalParseResult.Append("Enhanced Pre-Trip termination: ");
                        // Each group of fields starts on a new line indented by eight spaces.
                        // Fields that share a line are kept apart by the leading space in their
                        // labels, such as " P1-1:".
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P1-0:");
                        // Each call passes a byte index, a starting position and a width of 2,
                        // with DataFormats.STRINGSET and a label list that gives a text for each
                        // value a 2-bit field can hold, 0 to 3. The trailing flags are identical
                        // on every call in this method, so all 28 fields are formatted alike.
                        CommonEventParsing.GetData(eventData, 0, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P1-1:");
                        // Positions 0, 2, 4 and 6 within a byte cover its eight bits as four 2-bit
                        // fields without overlap. P1 takes the first two positions of byte 0 and
                        // P2 the last two.
                        CommonEventParsing.GetData(eventData, 0, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P2-0:");
                        CommonEventParsing.GetData(eventData, 0, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P2-1:");
                        CommonEventParsing.GetData(eventData, 0, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P3-0:");
                        // P3 and P4 repeat the same four positions on byte 1, and P5 takes the
                        // first two positions of byte 2.
                        CommonEventParsing.GetData(eventData, 1, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P3-1:");
                        CommonEventParsing.GetData(eventData, 1, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P4-0:");
                        CommonEventParsing.GetData(eventData, 1, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P4-1:");
                        CommonEventParsing.GetData(eventData, 1, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P5-0:");
                        CommonEventParsing.GetData(eventData, 2, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P5-1:");
                        CommonEventParsing.GetData(eventData, 2, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        // P6 is the only group spanning three bytes: positions 4 and 6 of byte 2,
                        // all four positions of byte 3, and positions 0, 2 and 4 of byte 4. That
                        // makes nine fields, P6-0 to P6-8, over three output lines.
                        sbFinalParseResult.Append("P6-0:");
                        CommonEventParsing.GetData(eventData, 2, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-1:");
                        CommonEventParsing.GetData(eventData, 2, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-2:");
                        // P6-2 is the first field taken from byte 3. The label numbering keeps
                        // counting within P6 while the byte index moves on.
                        CommonEventParsing.GetData(eventData, 3, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P6-3:");
                        CommonEventParsing.GetData(eventData, 3, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-4:");
                        CommonEventParsing.GetData(eventData, 3, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-5:");
                        CommonEventParsing.GetData(eventData, 3, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P6-6:");
                        // P6-6 to P6-8 are the first three fields of byte 4, which leaves position
                        // 6 of that byte for P7-0.
                        CommonEventParsing.GetData(eventData, 4, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-7:");
                        CommonEventParsing.GetData(eventData, 4, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-8:");
                        CommonEventParsing.GetData(eventData, 4, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P7-0:");
                        // P7 straddles a byte boundary: P7-0 is the last field of byte 4 and P7-1
                        // the first of byte 5.
                        CommonEventParsing.GetData(eventData, 4, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P7-1:");
                        CommonEventParsing.GetData(eventData, 5, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P8-0:");
                        // P8 uses the remaining three positions of byte 5, 2, 4 and 6.
                        CommonEventParsing.GetData(eventData, 5, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P8-1:");
                        CommonEventParsing.GetData(eventData, 5, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P8-2:");
                        CommonEventParsing.GetData(eventData, 5, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P9-0:");
                        // P9 has a single field, the first position of byte 6, on a line of its
                        // own.
                        CommonEventParsing.GetData(eventData, 6, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P10-0:");
                        // P10 takes the last three positions of byte 6, and P10-2 at position 6 is
                        // the highest position read. The field list ends here, and nothing is
                        // appended after it.
                        CommonEventParsing.GetData(eventData, 6, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P10-1:");
                        CommonEventParsing.GetData(eventData, 6, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P10-2:");
                        CommonEventParsing.GetData(eventData, 6, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                    }
                }
                else
                {
                    // Same all-zero test as in the 8-byte branch, applied to every other length.
                    // It still reads byte indexes 0 to 7 regardless of the length passed.
                    if ((CommonEventParsing.GetValue(eventData, 0, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 3, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 4, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) == 0) && (CommonEventParsing.GetValue(eventData, 7, 0, 8, false) == 0))
                    {
                        // As in the 8-byte branch, an all-zero event yields only this sentence.
                        sbFinalParseResult.Append("Enhanced Pre-Trip termination.");
                    }
                    // Negation of the test above, so, as in the 8-byte branch, exactly one of the
                    // two blocks appends text. Byte 7 is tested here but not decoded below.
                    if ((CommonEventParsing.GetValue(eventData, 0, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 3, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 4, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) != 0) || (CommonEventParsing.GetValue(eventData, 7, 0, 8, false) != 0))
                    {
                        sbFinalParseResult.Append("Enhanced Pre-Trip termination: ");
                        // Same eight-space indentation as the 8-byte branch, so the two branches
                        // give identical layouts.
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P1-0:");
                        // From here on, the field layout, labels and line breaks match the 8-byte
                        // branch call for call, so the report for given byte contents does not
                        // depend on length. A change to one branch's layout must be repeated in
                        // the other to keep the two outputs matching.
                        CommonEventParsing.GetData(eventData, 0, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P1-1:");
                        CommonEventParsing.GetData(eventData, 0, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P2-0:");
                        CommonEventParsing.GetData(eventData, 0, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P2-1:");
                        CommonEventParsing.GetData(eventData, 0, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P3-0:");
                        // Byte 1 holds P3 and P4, two fields each, in positions 0 to 6.
                        CommonEventParsing.GetData(eventData, 1, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P3-1:");
                        CommonEventParsing.GetData(eventData, 1, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P4-0:");
                        CommonEventParsing.GetData(eventData, 1, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P4-1:");
                        CommonEventParsing.GetData(eventData, 1, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P5-0:");
                        CommonEventParsing.GetData(eventData, 2, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P5-1:");
                        CommonEventParsing.GetData(eventData, 2, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        // P6 again spans bytes 2, 3 and 4 here, nine fields across three lines.
                        sbFinalParseResult.Append("P6-0:");
                        CommonEventParsing.GetData(eventData, 2, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-1:");
                        CommonEventParsing.GetData(eventData, 2, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-2:");
                        CommonEventParsing.GetData(eventData, 3, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P6-3:");
                        CommonEventParsing.GetData(eventData, 3, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-4:");
                        CommonEventParsing.GetData(eventData, 3, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-5:");
                        CommonEventParsing.GetData(eventData, 3, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P6-6:");
                        CommonEventParsing.GetData(eventData, 4, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-7:");
                        CommonEventParsing.GetData(eventData, 4, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P6-8:");
                        CommonEventParsing.GetData(eventData, 4, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P7-0:");
                        // P7-0 is the last field of byte 4, and P7-1 below is the first of byte 5.
                        CommonEventParsing.GetData(eventData, 4, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P7-1:");
                        CommonEventParsing.GetData(eventData, 5, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P8-0:");
                        // P8 again fills positions 2, 4 and 6 of byte 5.
                        CommonEventParsing.GetData(eventData, 5, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P8-1:");
                        CommonEventParsing.GetData(eventData, 5, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P8-2:");
                        CommonEventParsing.GetData(eventData, 5, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P9-0:");
                        // P9 is the first position of byte 6, and P10 below takes the other three.
                        CommonEventParsing.GetData(eventData, 6, 0, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append("\n        ");
                        sbFinalParseResult.Append("P10-0:");
                        // P10-0 to P10-2 are positions 2, 4 and 6 of byte 6, the last bits decoded
                        // in this branch.
                        CommonEventParsing.GetData(eventData, 6, 2, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P10-1:");
                        CommonEventParsing.GetData(eventData, 6, 4, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                        sbFinalParseResult.Append(" P10-2:");
                        CommonEventParsing.GetData(eventData, 6, 6, 2, DataFormats.STRINGSET, ref sbFinalParseResult, 0, "0= Not run ,1= Aborted ,2= Failed ,3= Passed ", false, true, true, false, false);
                    }
                }
            }
            catch (Exception)
            {
                // Discards any partly built text before the exception leaves the method.
                sbFinalParseResult.Clear();
                // A bare throw rethrows the original exception with its stack trace kept. Because
                // the method exits here, strOutput is never assigned, and the caller gets neither
                // a return value nor an out value.
                throw;
            }
            // Reached only when no exception occurred. strOutput and the return value receive the
            // same text, produced by two separate ToString calls.
            strOutput = sbFinalParseResult.ToString();
            // For an all-zero event, this is the single termination sentence. Otherwise, it is the
            // header followed by twelve indented lines holding the 28 fields, P1 through P10.
            return sbFinalParseResult.ToString();
        }
    }
}
