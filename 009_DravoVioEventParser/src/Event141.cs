/*
 * Describes a CO2/O2 set-point change: its source, then the O2 and CO2 set points. A failure
 * produces an empty string instead of an exception.
 */
using System;

namespace DravoVio.EventParser
{
  public class Event141
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      var description = string.Empty;

      System.Text.StringBuilder strDescription = new System.Text.StringBuilder();
      try
      {
        if (length == 4)
        {
          strDescription.Append("CO2/O2 SP Change");
          // The source comes from position 3, after the two set points in the data but first in
          // the text.
          CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= By Unknown ,1= By Keypad , 2= By Communications ");
          strDescription.Append(", O2 SP= ");
          // O2 is read from position 1 and printed before CO2 from position 0, the reverse of
          // their data order.
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.UINT, ref strDescription, 1);
          strDescription.Append(", CO2 SP= ");
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.UINT, ref strDescription, 1);
        }
        else
        {
          strDescription.Append("CO2/O2 SP Change");
          CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= By Unknown ,1= By Keypad , 2= By Communications ");
          strDescription.Append(", O2 SP= ");
          CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.UINT, ref strDescription, 1);
          strDescription.Append(", CO2 SP= ");
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.UINT, ref strDescription, 1);
        }
      }
      catch (Exception ex)
      {
        // The exception is swallowed, so the caller only sees an empty result.
        strDescription.Clear();
      }

      // The value is copied once into description so the return value and strOutput hold the same
      // string.
      description = strDescription.ToString();
      strOutput = description;
      return description;
    }
  }
}
