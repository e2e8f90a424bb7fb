/*
 * Builds a calibration description from two fixed-width fields, the service centre and the
 * location, and rethrows any decoding failure after clearing the text.
 */
using System;

namespace DravoVio.EventParser
{
  public class Event138
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      System.Text.StringBuilder strDescription = new System.Text.StringBuilder();
      try
      {
        if (length == 80)
        {
          strDescription.Append("Calibration Performed: ");
          strDescription.Append("\n      ");
          strDescription.Append("Service Centre: ");
          // The 320-bit width is 40 bytes, so this field covers positions 0 to 39 and the next
          // starts at 40; together they span the 80 that the length check names.
          CommonEventParsing.GetData(eventData, 0, 0, 320, DataFormats.BYTE, ref strDescription, 0, "");
          strDescription.Append("\n      ");
          strDescription.Append("Location: ");
          CommonEventParsing.GetData(eventData, 40, 0, 320, DataFormats.BYTE, ref strDescription, 0, "");
        }
        else
        {
          strDescription.Append("Calibration Performed: ");
          strDescription.Append("\n      ");
          strDescription.Append("Service Centre: ");
          CommonEventParsing.GetData(eventData, 0, 0, 320, DataFormats.BYTE, ref strDescription, 0, "");
          strDescription.Append("\n      ");
          strDescription.Append("Location: ");
          CommonEventParsing.GetData(eventData, 40, 0, 320, DataFormats.BYTE, ref strDescription, 0, "");
        }
      }
      catch (Exception ex)
      {
        // Clears and rethrows, so a failure reaches the caller instead of yielding an empty
        // description.
        strDescription.Clear();
        throw;
      }
      strOutput = strDescription.ToString();
      return strDescription.ToString();
    }
  }
}
