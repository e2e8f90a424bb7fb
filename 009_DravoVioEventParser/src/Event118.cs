/*
 * Turns a calibration event into readable text. The first byte gives the calibration type, the
 * second gives the result, and the later bytes give the detail. The header and result are always
 * written. The type then chooses one detail block: start and end voltages for type 0, or a single
 * value for types 1 and 2. Every read goes through CommonEventParsing. GetValue steers the
 * branches, and GetData appends the labels and numbers to one shared builder.
 */
using System;
using System.Text;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event118
    /// </summary>
    public class Event118
    {
        /// <summary>
        /// Builds the text for one event record and returns it two ways: as the return value and
        /// through strOutput, both holding the same string. The length only chooses between two
        /// branches with identical code, so every length gives the same text. An edit to one branch
        /// must be copied to the other to keep that true.
        /// </summary>
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            try
            {
                if (length == 7)
                {
                    sbReturnValue.Append("XtendFresh");
                    // The field at byte 0 (bit offset 0, 8 bits wide) is the calibration type. The
                    // checks below read it again to choose the detail block, so values 0, 1 and 2
                    // in this label set must match those checks.
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= CO2 Calibration , 1= O2 Gas Calibration , 2= O2 Air Calibration ", false, true, true);
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Failed , 1= Passed  ", false, false, true);
                    // The result field is tested for 2, which its own label set does not name. In
                    // that case the type field in byte 0 is written a second time, using the
                    // labels that give why the calibration did not complete.
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 2)
                    {
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Skipped , 1= Not run due to no calibration gas , 2= Sensor Life Low ", false, true, true);
                    }
                    // This line break is added whatever the type, so a type outside 0 to 2 ends
                    // the text with a line break and indent and nothing after them.
                    sbReturnValue.Append("\n      ");
                    // The three type checks test distinct values of the same byte, so at most one
                    // detail block adds text.
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0)
                    {
                        sbReturnValue.Append("Calibration Starting Voltage: ");
                        // The start voltage is read as a signed 16-bit value from bytes 2 and 3,
                        // and the end voltage as an unsigned 16-bit value from bytes 4 and 5. The
                        // two fields use different formats.
                        CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT, ref sbReturnValue, 0, "", false, true, true);
                        sbReturnValue.Append("mV");
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Calibration Ending Voltage: ");
                        CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref sbReturnValue, 0, "", false, true, true);
                        sbReturnValue.Append("mV");
                        sbReturnValue.Append("\n      ");
                        // Byte 6 names who started a CO2 calibration: keypad is 1 and pretrip is
                        // 8. The O2 blocks below instead treat 0 in the same byte as keypad.
                        CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1=Calibration initiated by Keypad. , 8=Calibration initiated by Pretrip. ", false, true, true);
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 1)
                    {
                        sbReturnValue.Append("Gas Calibration Value: ");
                        CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT, ref sbReturnValue, 0, "", false, true, true);
                        sbReturnValue.Append("mV.");
                        // Only a 0 in byte 6 adds the keypad line. Any other value adds nothing
                        // more for the O2 gas case.
                        if (CommonEventParsing.GetValue(eventData, 6, 0, 8) == 0)
                        {
                            sbReturnValue.Append("\n      ");
                            sbReturnValue.Append("O2 Calibration initiated by Keypad.");
                        }
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 2)
                    {
                        sbReturnValue.Append("Air Calibration Value: ");
                        CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT, ref sbReturnValue, 0, "", false, true, true);
                        sbReturnValue.Append("mV.");
                        // Same keypad rule as the gas case: byte 6 must be 0 for the extra line.
                        if (CommonEventParsing.GetValue(eventData, 6, 0, 8) == 0)
                        {
                            sbReturnValue.Append("\n      ");
                            sbReturnValue.Append("O2 Calibration initiated by Keypad.");
                        }
                    }
                }
                else
                {
                    sbReturnValue.Append("XtendFresh");
                    CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= CO2 Calibration , 1= O2 Gas Calibration , 2= O2 Air Calibration ", false, true, true);
                    CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Failed , 1= Passed  ", false, false, true);
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 2)
                    {
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= Skipped , 1= Not run due to no calibration gas , 2= Sensor Life Low ", false, true, true);
                    }
                    sbReturnValue.Append("\n      ");
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0)
                    {
                        sbReturnValue.Append("Calibration Starting Voltage: ");
                        CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT, ref sbReturnValue, 0, "", false, true, true);
                        sbReturnValue.Append("mV");
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Calibration Ending Voltage: ");
                        CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref sbReturnValue, 0, "", false, true, true);
                        sbReturnValue.Append("mV");
                        sbReturnValue.Append("\n      ");
                        CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1=Calibration initiated by Keypad. , 8=Calibration initiated by Pretrip. ", false, true, true);
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 1)
                    {
                        sbReturnValue.Append("Gas Calibration Value: ");
                        CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT, ref sbReturnValue, 0, "", false, true, true);
                        sbReturnValue.Append("mV.");
                        if (CommonEventParsing.GetValue(eventData, 6, 0, 8) == 0)
                        {
                            sbReturnValue.Append("\n      ");
                            sbReturnValue.Append("O2 Calibration initiated by Keypad.");
                        }
                    }
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 2)
                    {
                        sbReturnValue.Append("Air Calibration Value: ");
                        CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT, ref sbReturnValue, 0, "", false, true, true);
                        sbReturnValue.Append("mV.");
                        if (CommonEventParsing.GetValue(eventData, 6, 0, 8) == 0)
                        {
                            sbReturnValue.Append("\n      ");
                            sbReturnValue.Append("O2 Calibration initiated by Keypad.");
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // On any failure the partial text is thrown away and the same exception is
                // rethrown. The caller then gets the exception instead of a string.
                sbReturnValue.Clear();
                throw;
            }

            // Both outputs are built from the same builder, so they carry identical text.
            strOutput = sbReturnValue.ToString();
            return sbReturnValue.ToString();
        }
    }
}
