/*
 * Describes a controller software change. It uses a 16-bit revision at position 0 and, for
 * three-byte events, a status at position 2 that picks the wording. A failure yields an empty
 * string.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.EventParser
{
  public class Event146
  {
    public static string ParseEvent(int length, byte[] eventData, out string strOutput)
    {
      StringBuilder strDescription = new StringBuilder();
      try
      {
        if (length == 3)
        {
          // The array must really hold index 2 before it is indexed; a shorter array, or a status
          // other than 0, 1 or 2, leaves the text empty.
          if (eventData != null && eventData.Length > 2)
          {
            if (eventData[2] == 0)
            {
              strDescription.Append("Controller Software Changed status is Unknown");
            }
            else if (eventData[2] == 1)
            {
              strDescription.Append("Controller Software Changed to Rev ");
              // The 16 bits read here span positions 0 and 1, so the status at position 2 stays
              // separate.
              CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.UINT, ref strDescription, 0);
            }
            else if (eventData[2] == 2)
            {
              // Status 2 wraps the revision in text that reports a failed upload.
              strDescription.Append("Controller Software Rev ");
              CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.UINT, ref strDescription, 0);
              strDescription.Append(" upload failed");
            }
          }
        }
        else
        {
          // Other lengths have no status position and are always worded as a completed change.
          strDescription.Append("Controller Software Changed to Rev ");
          CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.UINT, ref strDescription, 0);
        }
      }
      catch (Exception ex)
      {
        strDescription.Clear();
      }

      strOutput = strDescription.ToString();
      return strDescription.ToString();
    }
  }
}
