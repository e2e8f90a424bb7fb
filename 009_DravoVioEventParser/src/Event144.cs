/*
 * Reports the scrubber on/off state from the first value. There is no length check, and any
 * exception results in an empty string.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
  public class Event144
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      /*
      0= OFF 
      1= ON
      */
      StringBuilder strDescription = new StringBuilder();
      try
      {
        strDescription.Append("XtendFRESH Scrubber Status:");
        strDescription.Append("\n        Scrubber:");
        // The label is written on its own indented line below the heading.
        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0, "0= OFF , 1= ON ");
      }
      catch (Exception ex)
      {
        // The exception is not rethrown, so the caller gets an empty description.
        strDescription.Clear();
      }

      strOutput = strDescription.ToString();
      return strDescription.ToString();
    }
  }
}
