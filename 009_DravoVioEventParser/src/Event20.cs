/*
 * Dumps a raw record through GetData in BYTE format, with no code table.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event20
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{

			StringBuilder msg = new StringBuilder();
			try
			{
				// Both branches read the same 1024 bits, which is 128 bytes × 8, whatever length
				// is actually passed.
				if (length == 128)
				{
					CommonEventParsing.GetData(eventData, 0, 0, 1024, DataFormats.BYTE, ref msg, 0, "", false, true, true, false, false);

				}
				else
				{
					CommonEventParsing.GetData(eventData, 0, 0, 1024, DataFormats.BYTE, ref msg, 0, "", false, true, true, false, false);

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
