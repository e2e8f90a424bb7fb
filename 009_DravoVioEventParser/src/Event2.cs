/*
 * Renders a defrost-start record as text; here, unlike most of these parsers, the record length
 * changes the output.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event2
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				// Only a one-byte record has its byte 0 decoded through the cause table. Any other
				// length reads nothing and reports a timer start.
				if (length == 1)
				{
					msg.Append("Defrost Initiated");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= By Keypad , 2= By Communication ,3= By Timer ,6= - Active from Previous Day ,10= Due to Probe Check ,12= Due to Loss of Cool ,13= Due to Delta Temp ", false, true, true, false, false);
				}
				else
				{
					msg.Append("Defrost Initiated By Timer");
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
