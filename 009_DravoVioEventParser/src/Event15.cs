/*
 * Renders a USDA trip comment as one 640-bit field and rethrows any decoding failure after
 * clearing the text.
 */
using System;

namespace DravoVio.EventParser
{
  public class Event15
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      System.Text.StringBuilder strDescription = new System.Text.StringBuilder();
      try
      {
        if (length == 80)
        {
          strDescription.Append("USDA Trip Comment Entered: ");
          strDescription.Append("\n      ");
          // 640 bits is 80 bytes, the same size the length check names, read from position 0 as a
          // single field.
          CommonEventParsing.GetData(eventData, 0, 0, 640, DataFormats.BYTE, ref strDescription, 0, "");
        }
        else
        {
          strDescription.Append("USDA Trip Comment Entered: ");
          strDescription.Append("\n      ");
          CommonEventParsing.GetData(eventData, 0, 0, 640, DataFormats.BYTE, ref strDescription, 0, "");
        }
      }
      catch (Exception ex)
      {
        // The caller sees the exception, not an empty comment.
        strDescription.Clear();
        throw;
      }

      strOutput = strDescription.ToString();
      return strDescription.ToString();
    }
  }
}
