/*
 * Renders a bulb-mode termination record as a fixed heading followed by byte 0, decoded through a
 * three-entry table of causes that includes 23 for QUEST II activation.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event22
	{

		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				// The branches are identical, so the record length is not used.
				if (length == 1)
				{
					msg.Append("Bulb Mode Terminated");
					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= By Keypad , 2= By Communications ,23= Due to QUEST II Activation ", false, true, true, false, false);
				}
				else
				{
					msg.Append("Bulb Mode Terminated");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= By Keypad , 2= By Communications ,23= Due to QUEST II Activation ", false, true, true, false, false);
				}

			}
			catch (Exception)
			{
				msg.Clear();
				throw;
			}
			strOutput = msg.ToString();
			return msg.ToString();
		}
	}
}
