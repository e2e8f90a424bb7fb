/*
 * Formats a probe calibration event as a header followed by four indented lines for USDA 1, USDA
 * 2, USDA 3 and Cargo. Each reading goes to CommonEventParsing.GetData as a 16-wide field in the
 * TEMPOFF100 format, with 2 as the trailing numeric argument, at positions 5, 7, 9 and 11. Length
 * only chooses the header wording: 13 gives "Probes Calibrated:", while 17 and every other length
 * give "Probe Calibration:". The text is returned and also copied to strOutput.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace DravoVio.EventParser
{
    public class Event44
    {
        public static string ParseEvent(Int32 length, byte[] eventData, out String strOutput)
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {

                // The three arms differ only in their header string; the field positions never
                // change, so eventData is read at positions 5 through 11 whatever length says.
                switch (length)
                {
                    case 13:
                        strBuilder.Append("Probes Calibrated: ");
                        // Each probe line starts with a newline and six spaces, so every reading
                        // sits indented on its own line under the header.
                        strBuilder.Append("\n      ");
                        strBuilder.Append("USDA 1 - ");
                        // Positions step by 2 because each reading is 16 wide; with the same
                        // spacing, a fifth reading after Cargo would start at 13.
                        CommonEventParsing.GetData(eventData, 5 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        strBuilder.Append("\n      ");
                        strBuilder.Append("USDA 2 - ");
                        CommonEventParsing.GetData(eventData, 7 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        strBuilder.Append("\n      ");
                        strBuilder.Append("USDA 3 - ");
                        CommonEventParsing.GetData(eventData, 9 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        strBuilder.Append("\n      ");
                        strBuilder.Append("Cargo - ");
                        CommonEventParsing.GetData(eventData, 11 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        break;
                    // A length of 17 is decoded with exactly the same positions as 13; nothing
                    // past the Cargo reading is read here.
                    case 17:
                        strBuilder.Append("Probe Calibration: ");
                        strBuilder.Append("\n      ");
                        strBuilder.Append("USDA 1 - ");
                        CommonEventParsing.GetData(eventData, 5 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        strBuilder.Append("\n      ");
                        strBuilder.Append("USDA 2 - ");
                        CommonEventParsing.GetData(eventData, 7 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        strBuilder.Append("\n      ");
                        strBuilder.Append("USDA 3 - ");
                        CommonEventParsing.GetData(eventData, 9 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        strBuilder.Append("\n      ");
                        strBuilder.Append("Cargo - ");
                        CommonEventParsing.GetData(eventData, 11 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        break;
                    // Lengths other than 13 and 17 fall back to the 17 wording and layout rather
                    // than failing.
                    default:
                        strBuilder.Append("Probe Calibration: ");
                        strBuilder.Append("\n      ");
                        strBuilder.Append("USDA 1 - ");
                        CommonEventParsing.GetData(eventData, 5 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        strBuilder.Append("\n      ");
                        strBuilder.Append("USDA 2 - ");
                        CommonEventParsing.GetData(eventData, 7 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        strBuilder.Append("\n      ");
                        strBuilder.Append("USDA 3 - ");
                        CommonEventParsing.GetData(eventData, 9 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        strBuilder.Append("\n      ");
                        strBuilder.Append("Cargo - ");
                        CommonEventParsing.GetData(eventData, 11 , 0, 16, DataFormats.TEMPOFF100,ref strBuilder, 2 , (""));
                        break;
                }
            }
            catch (Exception exc)
            {
                strBuilder.Clear();
                // Rethrows the original exception; the cleared builder is not read again, and
                // strOutput stays unassigned on this path.
                throw;
            }
            strOutput = strBuilder.ToString();
            return strBuilder.ToString();
        }
    }
}
