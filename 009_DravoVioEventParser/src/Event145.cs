/*
 * Reports the fresh air vent state from the first value as ON or OFF. There is no length check,
 * and any failure gives an empty string.
 */
using System;

namespace DravoVio.EventParser
{
  public class Event145
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      var strDescription = new System.Text.StringBuilder();

      try
      {
        strDescription.Append("CA Fresh Air Vent Status:");
        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0, "0= OFF , 1= ON ");
      }
      catch (Exception)
      {
        // Failures are discarded and an empty string is returned.
        strDescription.Clear();
      }

      strOutput = strDescription.ToString();
      return strDescription.ToString();
    }
  }
}
