/*
 * Turns the payload of an alarm-list event into one line of text, choosing the layout from the
 * length argument alone. Lengths 4, 5 and 6 treat the leading bytes as alarm bit fields. If every
 * checked byte is zero, it writes a no-alarm message. Otherwise it writes a header followed by one
 * CommonEventParsing call per bit, and each call's mapping text pairs a set bit with an alarm
 * number. Every other length, including 1, yields a fixed activity message without reading the
 * array, and on failure the exception is rethrown.
 */
using DravoVio.Utilities;
using System;
using System.Text;

namespace DravoVio.EventParser
{
    /// <summary>
    /// This event represents a list of alarm(s) triggered. 
    /// </summary>
    public class Event10
    {
        /// <summary>
        /// Pareses the supplied data and returs it as a string
        /// </summary>
        /// <param name="length">The length of event data to parse</param>
        /// <param name="eventData">Byte array conatining event data to be parsed</param>
        /// <param name="strOutput">The string output</param>
        /// <returns>The parsed event data</returns>
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            // A single builder collects the whole message and every branch appends to it, so the
            // order of the Append and GetData calls below is exactly the order of the text; it is
            // read only after the switch finishes.
            StringBuilder sbMsg = new StringBuilder();
            // The try exists only to empty the builder before an exception travels on to the
            // caller; nothing is caught for good.
            try
            {
                // Only the length argument picks the layout; eventData.Length is never compared
                // with it in this method.
                switch (length)
                {
                    // A one-byte event carries no alarm bits here: the array is not touched and
                    // the text is the same as the default branch gives.
                    case 1:
                        sbMsg.Append("Container Alarm Activity");
                        break;
                    // Four-byte layout: bytes 0 to 2 hold 24 alarm flags, and byte 3 is not read
                    // in this case.
                    case 4:
                        // With offset 0 and width 8 each GetValue reads a whole byte, so this asks
                        // whether all three flag bytes are zero.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) == 0 &&
                            CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 0 &&
                            CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0)
                        {
                            // Example: bytes 00 00 00 give just this message, and the listing
                            // below is skipped because its test is false.
                            sbMsg.Append("No Active Controller Alarms");
                        }

                        // This test is the exact negation of the one above, so exactly one of the
                        // two messages appears for any input; if a byte is added to one test it
                        // must be added to the other too.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) != 0 ||
                            CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0 ||
                            CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0)
                        {
                            // The header comes before the per-bit calls, and each call appends
                            // right after the previous one, so bit order is the display order.
                            sbMsg.Append("Controller Alarms:");
                            // Byte 0 maps its bits 0 to 7 onto alarms 20 to 27 in order.
                            CommonEventParsing.GetData(eventData, 0, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  20,  ", false, true, true, false, false);
                            // Each call passes the byte index, then the bit index, then a width of
                            // 1, plus a mapping in which 0 gives only spaces and 1 gives the alarm
                            // number with a trailing comma.
                            CommonEventParsing.GetData(eventData, 0, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  21,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  22,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  23,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  24,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  25,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  26,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  27,  ", false, true, true, false, false);
                            // Byte 1 continues at alarm 51, not 28: its bits 0 to 7 give 51 to 58,
                            // so the numbering jumps between bytes.
                            CommonEventParsing.GetData(eventData, 1, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  51,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  52,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  53,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  54,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  55,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  56,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  57,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  58,  ", false, true, true, false, false);
                            // Byte 2 bits 0 to 7 give 59 to 66. Worked example: bytes 05 00 01 set
                            // bits 0 and 2 of byte 0 and bit 0 of byte 2, so the header is
                            // followed by 20, 22 and 59.
                            CommonEventParsing.GetData(eventData, 2, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  59,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  60,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  61,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  62,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  63,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  64,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  65,  ", false, true, true, false, false);
                            // Alarm 66 is the last entry in this layout, and the trailing comma it
                            // carries stays in the output because nothing in this method trims the
                            // text.
                            CommonEventParsing.GetData(eventData, 2, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  66,  ", false, true, true, false, false);
                        }
                        // The break ends the case; C# does not allow a non-empty case to fall
                        // through into the next one.
                        break;
                    // Five-byte layout: bytes 0 to 3 are flag bytes, and byte 4 is not read in
                    // this case.
                    case 5:
                        // Same all-zero test as the four-byte case, widened to include byte 3.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) == 0 &&
                            CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 0 &&
                            CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0 &&
                            CommonEventParsing.GetValue(eventData, 3, 0, 8, false) == 0)
                        {
                            sbMsg.Append("No Active Controller Alarms");
                        }

                        // Negation of the test above, which again keeps the two messages mutually
                        // exclusive.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) != 0 ||
                            CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0 ||
                            CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0 ||
                            CommonEventParsing.GetValue(eventData, 3, 0, 8, false) != 0)
                        {
                            // Bytes 0 to 2 repeat the four-byte mapping exactly (20 to 27, 51 to
                            // 58, 59 to 66), so with byte 3 zero a five-byte event lists the same
                            // numbers as the matching four-byte one.
                            sbMsg.Append("Controller Alarms:");
                            CommonEventParsing.GetData(eventData, 0, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  20,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  21,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  22,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  23,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  24,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  25,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  26,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  27,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  51,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  52,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  53,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  54,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  55,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  56,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  57,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  58,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  59,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  60,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  61,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  62,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  63,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  64,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  65,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  66,  ", false, true, true, false, false);
                            // Byte 3 bits 0 to 2 continue the sequence with 67 to 69.
                            CommonEventParsing.GetData(eventData, 3, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  67,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  68,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  69,  ", false, true, true, false, false);
                            // From bit 3 onward the numbers drop to 11 and 12, so the resulting
                            // list is not in ascending order.
                            CommonEventParsing.GetData(eventData, 3, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  11,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  12,  ", false, true, true, false, false);
                            // Bit 5 maps to 7 with no trailing comma, so when it is set the text
                            // ends with 7 and no comma; bits 6 and 7 of byte 3 are never read.
                            CommonEventParsing.GetData(eventData, 3, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  7   ", false, true, true, false, false);
                        }
                        break;
                    // Six-byte layout: bytes 0 to 4 are flag bytes (40 bits), and byte 5 is not
                    // read; the numbering differs from the shorter layouts from the first byte on.
                    case 6:
                        // All five flag bytes must be zero for the no-alarm message.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) == 0 &&
                            CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 0 &&
                            CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0 &&
                            CommonEventParsing.GetValue(eventData, 3, 0, 8, false) == 0 &&
                            CommonEventParsing.GetValue(eventData, 4, 0, 8, false) == 0)
                        {
                            sbMsg.Append("No Active Controller Alarms");
                        }

                        // Exact negation of the test above, so only one of the two messages is
                        // written.
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) != 0 ||
                            CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0 ||
                            CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0 ||
                            CommonEventParsing.GetValue(eventData, 3, 0, 8, false) != 0 ||
                            CommonEventParsing.GetValue(eventData, 4, 0, 8, false) != 0)
                        {
                            // Unlike the shorter layouts, byte 0 here starts at alarm 14 rather
                            // than 20.
                            sbMsg.Append("Controller Alarms:");
                            // Byte 0 bits 0 to 6 give 14 to 20, one number per bit in order.
                            CommonEventParsing.GetData(eventData, 0, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  14,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  15,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  16,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  17,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  18,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  19,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 0, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  20,  ", false, true, true, false, false);
                            // The mapping for bit 7 has only spaces for 1 as well as for 0, so
                            // this bit adds no number whatever its value.
                            CommonEventParsing.GetData(eventData, 0, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=   ", false, true, true, false, false);
                            // Byte 1 bits 0 to 7 give 21 to 28. Alarms 21 to 27 therefore sit one
                            // byte later than in the four- and five-byte layouts.
                            CommonEventParsing.GetData(eventData, 1, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  21,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  22,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  23,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  24,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  25,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  26,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  27,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 1, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  28,  ", false, true, true, false, false);
                            // Byte 2 gives 51 to 58, the same numbers that byte 1 gives in the
                            // shorter layouts.
                            CommonEventParsing.GetData(eventData, 2, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  51,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  52,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  53,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  54,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  55,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  56,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  57,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 2, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  58,  ", false, true, true, false, false);
                            // Byte 3 bits 0 to 7 give 59 to 66.
                            CommonEventParsing.GetData(eventData, 3, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  59,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  60,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  61,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  62,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  63,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  64,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  65,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 3, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  66,  ", false, true, true, false, false);
                            // Byte 4 mixes ranges: bits 0 to 2 give 67 to 69, bits 3 to 5 give 11
                            // to 13, and bits 6 and 7 give 70 and 71.
                            CommonEventParsing.GetData(eventData, 4, 0, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  67,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 4, 1, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  68,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 4, 2, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  69,  ", false, true, true, false, false);
                            // Example: a byte 4 of 0x18 sets bits 3 and 4, which adds 11 and 12
                            // after any numbers already listed from earlier bytes.
                            CommonEventParsing.GetData(eventData, 4, 3, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  11,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 4, 4, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  12,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 4, 5, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  13,  ", false, true, true, false, false);
                            // Bits 6 and 7 resume the high range at 70 and 71, so a set bit 7
                            // makes 71 the last entry, with its trailing comma.
                            CommonEventParsing.GetData(eventData, 4, 6, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  70,  ", false, true, true, false, false);
                            CommonEventParsing.GetData(eventData, 4, 7, 1, DataFormats.STRINGSET, ref sbMsg, 0, @"0=  , 1=  71,  ", false, true, true, false, false);
                        }
                        break;
                    // Lengths 0, 2 and 3, and anything above 6, land here and get the same fixed
                    // text as length 1; the payload is ignored.
                    default:
                        sbMsg.Append("Container Alarm Activity");
                        break;
                }
            }
            catch (Exception)
            {
                // Empties the partly built message so no half-written text remains in the builder.
                sbMsg.Clear();
                // A throw without an operand keeps the original stack trace; the method ends here,
                // so strOutput is never assigned and no text is returned.
                throw;
            }
            // This is reached only when no exception occurred, so the out value always holds a
            // complete message.
            strOutput = sbMsg.ToString();
            // ToString builds a second string with the same content, so the return value and
            // strOutput match character for character.
            return sbMsg.ToString();
        }
    }
}
