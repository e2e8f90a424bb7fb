/*
 * Renders a power-management start record as a fixed heading followed by byte 0, decoded through a
 * three-entry table of fan and cooling modes.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{

	public class Event26
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				// Both branches are the same, so a record of any length is decoded from byte 0 in
				// the same way.
				if (length == 1)
				{
					msg.Append("Power Management Initiated by");
					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= All Off , 2= Low Speed Fans Only ,3= Cool with Low Speed Fans ", false, true, true, false, false);

				}
				else
				{
					msg.Append("Power Management Initiated by");
					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= All Off , 2= Low Speed Fans Only ,3= Cool with Low Speed Fans ", false, true, true, false, false);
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
