/*
 * Describes an EverFRESH mode change. It gives who made the change, the mode and, for PURGE, an
 * hour count. Failures are logged through MessageLogger before an empty string is returned.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.EventParser
{
  public class Event151
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      var strDescription = new StringBuilder();
      try
      {
        if (length == 3)
        {
          strDescription.Append("EverFRESH Mode changed By");
          // Source codes add 35 for EverFRESH itself to the keypad, communications, pretrip and
          // trip start codes.
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= Unknown , 1= Keypad , 2= Communications , 8= Pretrip , 19= TripStart, 35= EverFRESH");
          strDescription.Append("\n        ");
          strDescription.Append("Mode:");
          // Modes 1 and 2 are told apart by whether CO2 is injected.
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= OFF , 1= FRESH NO Inj , 02= FRESH CO2 Inj , 03= PURGE");
          // Only PURGE (3) appends a duration; position 2 holding 6 gives ", 6 hrs".
          if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 3)
          {
            strDescription.Append($", {CommonEventParsing.GetValue(eventData, 2, 0, 8)} hrs");
          }
        }
        else
        {
          strDescription.Append("EverFRESH Mode changed By");
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= Unknown , 1= Keypad , 2= Communications , 8= Pretrip , 19= TripStart, 35= EverFRESH");
          strDescription.Append("\n        ");
          strDescription.Append("Mode:");
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= OFF , 1= FRESH NO Inj , 02= FRESH CO2 Inj , 03= PURGE");
          if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 3)
          {
            strDescription.Append($", {CommonEventParsing.GetValue(eventData, 2, 0, 8)} hrs");
          }
        }
      }
      catch (Exception e)
      {
        // Unlike the XtendFRESH parser, the failure is logged with the Cosmos logging type before
        // the text is cleared, so it is recorded though the caller still gets an empty string.
        MessageLogger.HandleException(e, LoggingType.Cosmos);
        strDescription.Clear();
      }

      strOutput = strDescription.ToString();
      return strOutput;
    }
  }
}
