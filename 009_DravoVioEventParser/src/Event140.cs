/*
 * Renders a power on/off event from its first value; any decoding failure is swallowed and yields
 * an empty string.
 */
using System;

namespace DravoVio.EventParser
{
  public class Event140
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      var output = new System.Text.StringBuilder();
      try
      {
        if (length == 1)
        {
          output.Append("Power State: ");
          // Code 0 maps to "Power Off" and 1 to "Power On" through the lookup string.
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref output, 0,
            "0=Power Off , 1=Power On");
        }
        else
        {
          output.Append("Power State: ");
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref output, 0,
            "0=Power Off , 1=Power On");
        }
      }
      catch (Exception)
      {
        // No rethrow: the caller receives an empty string in both the return value and strOutput.
        output.Clear();
      }

      strOutput = output.ToString();
      return output.ToString();
    }
  }
}
