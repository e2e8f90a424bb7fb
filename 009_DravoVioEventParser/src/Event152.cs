/*
 * Reports whether the CSV is open or closed from the first value of the event. Failures are logged
 * and give an empty string.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.EventParser
{
  public class Event152
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      StringBuilder strDescription = new StringBuilder();
      try
      {
        if (length == 2)
        {
          strDescription.Append("CSV Status: ");
          // Code 0 maps to CLOSED and 1 to OPEN; only position 0 is read for any length.
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= CLOSED , 1= OPEN");
        }
        else
        {
          strDescription.Append("CSV Status: ");
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= CLOSED , 1= OPEN");
        }
      }
      catch (Exception e)
      {
        // The exception is logged rather than rethrown, so callers receive an empty description.
        MessageLogger.HandleException(e, LoggingType.Cosmos);
        strDescription.Clear();
      }

      strOutput = strDescription.ToString();
      return strOutput;
    }
  }
}
