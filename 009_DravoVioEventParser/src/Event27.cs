/*
 * Renders a power-management end record as a fixed heading followed by byte 0, decoded through a
 * table of causes in which code 0 stands for an unknown cause.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event27
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				if (length == 1)
				{
					msg.Append("Power Management Terminated");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "0= By Unknown , 1= By Keypad ,2= By Communication ,3= By Timer ,8= Due to Pre-Trip Initialization ", false, true, true, false, false);

				}
				else
				{
					msg.Append("Power Management Terminated");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "0= By Unknown , 1= By Keypad ,2= By Communication ,3= By Timer ,8= Due to Pre-Trip Initialization ", false, true, true, false, false);

				}

			}
			catch (Exception)
			{
				// Partial text is discarded before the rethrow, and strOutput stays unassigned
				// because the method exits through the exception.
				msg.Clear();

				throw;
			}
			strOutput = msg.ToString();
			return msg.ToString();
		}
	}
}
