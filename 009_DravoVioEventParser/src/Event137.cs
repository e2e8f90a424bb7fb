/*
 * Turns a probe calibration event into text for four probes (USDA1 to USDA3 and Cargo). Each probe
 * gets a signed temperature and a pass, fail or not-calibrated status. Each temperature is decoded
 * into the scratch builder builder2, parsed back to an int and formatted into builder1 by
 * GetSbyteData. Status codes are looked up straight into builder1. On any failure the partial text
 * is discarded and the exception is rethrown.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
  public class Event137
  {
    /// <summary>
    /// Each probe's status sits at an odd position and its temperature at the next even one (1/2,
    /// 3/4, 5/6, 7/8), but the temperature is printed first. The result is returned and also copied
    /// to strOutput.
    /// </summary>
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      StringBuilder builder1 = new StringBuilder();
      // Scratch buffer holding one temperature at a time; it must be empty before each GetData
      // call so int.Parse sees a single number.
      StringBuilder builder2 = new StringBuilder();
      try
      {
        if (length == 9)
        {
          builder1.Append("USDA/Cargo Probe Calibration:");
          builder1.Append("\n      ");
          builder1.Append("USDA1 Temp - ");
          // The temperature goes to builder2, not builder1, so it can be parsed and handed to
          // GetSbyteData for formatting; text that is not an integer makes int.Parse throw into
          // the catch below.
          CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.SBYTE, ref builder2, 2, "", false);
          CommonEventParsing.GetSbyteData(int.Parse(builder2.ToString()), ref builder1);
          // Without this Clear the next probe's digits would be appended, so "-5" followed by "12"
          // would parse as -512.
          builder2.Clear();
          builder1.Append(" ");
          // The lookup string maps the status code to a label; 1 appends the Pass label after the
          // temperature and a space.
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref builder1, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false);
          builder1.Append("\n      ");
          builder1.Append("USDA2 Temp - ");
          CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.SBYTE, ref builder2, 2, "", false);
          CommonEventParsing.GetSbyteData(int.Parse(builder2.ToString()), ref builder1);
          builder2.Clear();
          builder1.Append(" ");
          CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref builder1, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false);
          builder1.Append("\n      ");
          builder1.Append("USDA3 Temp - ");
          CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.SBYTE, ref builder2, 2, "", false);
          CommonEventParsing.GetSbyteData(int.Parse(builder2.ToString()), ref builder1);
          builder2.Clear();
          builder1.Append(" ");
          CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref builder1, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false);
          builder1.Append("\n      ");
          builder1.Append("Cargo Temp - ");
          CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.SBYTE, ref builder2, 2, "", false);
          CommonEventParsing.GetSbyteData(int.Parse(builder2.ToString()), ref builder1);
          builder2.Clear();
          builder1.Append(" ");
          CommonEventParsing.GetData(eventData, 7, 0, 8, DataFormats.STRINGSET, ref builder1, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false);
        }
        else
        {
          builder1.Append("USDA/Cargo Probe Calibration:");
          builder1.Append("\n      ");
          builder1.Append("USDA1 Temp - ");
          CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.SBYTE, ref builder2, 2, "", false);
          CommonEventParsing.GetSbyteData(int.Parse(builder2.ToString()), ref builder1);
          builder2.Clear();
          builder1.Append(" ");
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref builder1, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false);
          builder1.Append("\n      ");
          builder1.Append("USDA2 Temp - ");
          CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.SBYTE, ref builder2, 2, "", false);
          CommonEventParsing.GetSbyteData(int.Parse(builder2.ToString()), ref builder1);
          builder2.Clear();
          builder1.Append(" ");
          CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref builder1, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false);
          builder1.Append("\n      ");
          builder1.Append("USDA3 Temp - ");
          CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.SBYTE, ref builder2, 2, "", false);
          CommonEventParsing.GetSbyteData(int.Parse(builder2.ToString()), ref builder1);
          builder2.Clear();
          builder1.Append(" ");
          CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref builder1, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false);
          builder1.Append("\n      ");
          builder1.Append("Cargo Temp - ");
          CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.SBYTE, ref builder2, 2, "", false);
          CommonEventParsing.GetSbyteData(int.Parse(builder2.ToString()), ref builder1);
          builder2.Clear();
          builder1.Append(" ");
          CommonEventParsing.GetData(eventData, 7, 0, 8, DataFormats.STRINGSET, ref builder1, 0, "0= Fail , 1= Pass ,2= Not Calibrated ", false);
        }
      }
      catch (Exception ex)
      {
        // The partial text is cleared and the exception rethrown, so callers get the failure
        // rather than an empty string, and strOutput is not assigned on this path.
        builder1.Clear();
        throw;
      }
      strOutput = builder1.ToString();
      return builder1.ToString();
    }
  }
}
