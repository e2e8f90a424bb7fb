/*
 * Reports the N2 control on/off state from the first value of the event. Any exception gives an
 * empty string.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.EventParser
{
  public class Event148
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      var strDescription = new StringBuilder();
      try
      {
        if (length == 2)
        {
          strDescription.Append("N2 Control Mode Status Change. N2 Control: ");
          // Only position 0 is read, even when the length check expects two values.
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= OFF , 1= ON ");
        }
        else
        {
          strDescription.Append("N2 Control Mode Status Change. N2 Control: ");
          CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
            "0= OFF , 1= ON ");
        }
      }
      catch (Exception ex)
      {
        // The exception is swallowed and the description cleared.
        strDescription.Clear();
      }

      strOutput = strDescription.ToString();
      // strOutput already holds the text, so returning it gives the same string as the builder.
      return strOutput;
    }
  }
}
