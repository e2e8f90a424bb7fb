/*
 * Renders a controller-configuration record as a fixed heading followed by a LOGIC-format dump of
 * its bits, starting at the beginning of eventData.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event23
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{

			StringBuilder msg = new StringBuilder();
			try
			{
				// The bit count read is length × 8 − 16, so 8 bytes give 48, 12 give 80 and 16
				// give 112. Any other length falls back to 80, the same width as the 12-byte case.
				switch (length)
				{
					case 8:
						msg.Append("Controller Configuration Changed ");
						CommonEventParsing.GetData(eventData, 0, 0, 48, DataFormats.LOGIC, ref msg, 0, "", false, true, true, false, false);
						break;
					case 12:
						msg.Append("Controller Configuration Changed ");
						CommonEventParsing.GetData(eventData, 0, 0, 80, DataFormats.LOGIC, ref msg, 0, "", false, true, true, false, false);
						break;
					case 16:
						msg.Append("Controller Configuration Changed ");
						CommonEventParsing.GetData(eventData, 0, 0, 112, DataFormats.LOGIC, ref msg, 0, "", false, true, true, false, false);
						break;
					default:
						msg.Append("Controller Configuration Changed ");
						CommonEventParsing.GetData(eventData, 0, 0, 80, DataFormats.LOGIC, ref msg, 0, "", false, true, true, false, false);
						break;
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
