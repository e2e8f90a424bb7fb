/*
 * Renders a software-change record as "DC Software Changed to: " followed by the first 16 bits of
 * eventData, formatted as an unsigned integer. These 16 bits fill the two-byte record that the
 * length check expects.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event38
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{

			StringBuilder msg = new StringBuilder();
			try
			{
				// Other lengths take an identical branch, so they read the same 16 bits.
				if (length == 2)
				{
					msg.Append("DC Software Changed to: ");
					CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.UINT, ref msg, 0, "", false, true, true, false, false);
				}
				else
				{
					msg.Append("DC Software Changed to: ");
					CommonEventParsing.GetData(eventData, 0, 0, 16, DataFormats.UINT, ref msg, 0, "", false, true, true, false, false);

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
