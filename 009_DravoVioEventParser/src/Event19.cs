/*
 * Renders an economy-mode termination record as text. The heading "Economy Mode Terminated:" is
 * followed by byte 0, read as an 8-bit field and passed to CommonEventParsing.GetData as a
 * STRINGSET. Its table of termination causes includes, for example, 7 for a setpoint change and 17
 * for low ambient temperature.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event19
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				// The length test chooses between two identical branches, so it has no effect on
				// the result.
				if (length == 1)
				{
					msg.Append("Economy Mode Terminated:");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= By Keypad ,2= By Communications ,7= Due to Setpoint Change ,8= Due to Pre-Trip Initiation ,9= Due to Dehumidification Mode ,17= Due to Low Ambient Temp ,23= Due to QUEST II / Frozen Economy Active ,31= Due to QUEST II Active ", false, true, true, false, false);
				}
				else
				{
					msg.Append("Economy Mode Terminated:");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= By Keypad ,2= By Communications ,7= Due to Setpoint Change ,8= Due to Pre-Trip Initiation ,9= Due to Dehumidification Mode ,17= Due to Low Ambient Temp ,23= Due to QUEST II / Frozen Economy Active ,31= Due to QUEST II Active ", false, true, true, false, false);
				}

			}
			catch (Exception)
			{
				// Clearing the builder and rethrowing leaves strOutput unassigned, because the
				// method exits through the exception.
				msg.Clear();
				throw;
			}
			strOutput = msg.ToString();
			return msg.ToString();
		}
	}
}
