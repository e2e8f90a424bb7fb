/*
 * Describes a temperature set-point lock change. It looks up who made it from position 1 and the
 * lock status from position 0. Failures are swallowed into an empty string.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
  public class Event147
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      StringBuilder strDescription = new StringBuilder();
      try
      {
        if (length == 2)
        {
          strDescription.Append("Temperature Set Point Lock changed By");
          // The source is read from position 1, the reverse of the XtendFRESH and EverFRESH
          // layouts, where the source is at position 0.
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= Unknown , 1= Keypad , 2= Communications , 8= Pretrip , 19= TripStart ");
          strDescription.Append("\n        ");
          strDescription.Append("Status:");
          // Status 1 appends ON and 0 appends OFF on an indented line after the source.
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= OFF , 1= ON");
        }
        else
        {
          strDescription.Append("Temperature Set Point Lock changed By");
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= Unknown , 1= Keypad , 2= Communications , 8= Pretrip , 19= TripStart ");
          strDescription.Append("\n        ");
          strDescription.Append("Status:");
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= OFF , 1= ON");
        }
      }
      catch (Exception ex)
      {
        // No rethrow: the caller cannot tell a failure from an empty event.
        strDescription.Clear();
      }

      strOutput = strDescription.ToString();
      return strDescription.ToString();
    }
  }
}
