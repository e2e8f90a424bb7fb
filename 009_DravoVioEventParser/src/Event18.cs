/*
 * Renders an economy-mode start record as text: a fixed heading, then byte 0 read as a whole 8-bit
 * field (arguments 0, 0, 8). CommonEventParsing.GetData decodes that byte as a STRINGSET, using a
 * table that pairs each code with a phrase, such as 2 with " By Communications ".
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event18
    {
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{

			StringBuilder msg = new StringBuilder();
			try
			{
				// Both branches are identical, so any length gives the same output.
				if (length == 1)
				{
					msg.Append("Economy Mode Initiated");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= By Keypad ,2= By Communications ,6= - Active from Previous Day ,23= Due to QUEST II / Frozen Economy Inactive ,31= Due to QUEST II Inactive ", false, true, true, false, false);

				}
				else
				{
					msg.Append("Economy Mode Initiated");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= By Keypad ,2= By Communications ,6= - Active from Previous Day ,23= Due to QUEST II / Frozen Economy Inactive ,31= Due to QUEST II Inactive ", false, true, true, false, false);
				}
			}
			catch (Exception)
			{
				// Any partial text is discarded before the rethrow.
				msg.Clear();
				throw;
			}
			strOutput = msg.ToString();
			return msg.ToString();
		}
	}



}
