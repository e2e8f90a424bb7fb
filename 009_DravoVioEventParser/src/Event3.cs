/*
 * Renders a defrost-end record as "Defrost Terminated" followed by byte 0, decoded through a
 * three-entry table of causes with codes 3 to 5, where 5 refers to HTT.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event3
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				// Both branches are the same, so the record length does not affect the output.
				if (length == 1)
				{
					msg.Append("Defrost Terminated");
					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "3= By Timer , 4= Due to Normal Operation ,5= Due to HTT ", false, true, true, false, false);
				}
				else
				{
					msg.Append("Defrost Terminated");
					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "3= By Timer , 4= Due to Normal Operation ,5= Due to HTT ", false, true, true, false, false);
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
