/*
 * Describes an XtendFRESH mode change. It looks up who made the change from position 0 and the new
 * mode from position 1. For the PURGE mode it adds an hour count from position 2. Decoding
 * failures leave an empty string rather than propagating.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.EventParser
{
  public class Event143
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      var strDescription = new StringBuilder();
      try
      {
        if (length == 3)
        {
          strDescription.Append("XtendFRESH Mode changed By");
          // Source codes include 34 for XtendFRESH itself alongside keypad, communications,
          // pretrip and trip start.
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= Unknown , 1= Keypad , 2= Communications , 8= Pretrip , 19= TripStart , 34= XtendFRESH ");
          strDescription.Append("\n        ");
          strDescription.Append("Mode:");
          // The mode lookup uses keys such as "02" and "03", written differently from "0" and "1".
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= OFF , 1= XFTST , 02= FRSH , 03= PURGE");
          // Only mode 3 (PURGE) carries a duration; with position 2 holding 12 the text ends with
          // ", 12 hrs".
          if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 3)
          {
            strDescription.Append($", {CommonEventParsing.GetValue(eventData, 2, 0, 8)} hrs");
          }
        }
        else
        {
          strDescription.Append("XtendFRESH Mode changed By");
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= Unknown , 1= Keypad , 2= Communications , 8= Pretrip , 19= TripStart , 34= XtendFRESH ");
          strDescription.Append("\n        ");
          strDescription.Append("Mode:");
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= OFF , 1= XFTST , 02= FRSH , 03= PURGE");
          if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 3)
          {
            strDescription.Append($", {CommonEventParsing.GetValue(eventData, 2, 0, 8)} hrs");
          }
        }
      }
      catch (Exception ex)
      {
        // Swallowed: a failure returns an empty string in both outputs.
        strDescription.Clear();
      }

      strOutput = strDescription.ToString();
      return strDescription.ToString();
    }
  }
}
