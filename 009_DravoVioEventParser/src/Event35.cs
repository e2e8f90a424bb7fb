/*
 * Renders a clock-change record as "Clock Changed. New Date/Time = " followed by five one-byte
 * fields, each formatted by GetData. Byte 0 is the month (MMM), byte 1 the day, byte 2 the year,
 * byte 3 the hour and byte 4 the minute. The literal separators between the calls lay the text out
 * as month day, year hour:minute. The sixth byte of a six-byte record is not read.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event35
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				// The else branch repeats these reads exactly, so a record of any other length is
				// decoded at the same offsets.
				if (length == 6)
				{
					msg.Append("Clock Changed. New Date/Time = ");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.MMM, ref msg, 0, "", false, true, true, false, false);
					// Keep these separators between the calls in this order; each field is
					// appended right after the separator written before it.
					msg.Append(" ");
					CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.DD, ref msg, 0, "", false, true, true, false, false);

					msg.Append(", ");
					CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.YYYY, ref msg, 0, "", false, true, true, false, false);

					msg.Append(" ");
					CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.HH, ref msg, 0, "", false, true, true, false, false);
					msg.Append(":");
					CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.MM, ref msg, 0, "", false, true, true, false, false);

				}
				else
				{
					msg.Append("Clock Changed. New Date/Time = ");

					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.MMM, ref msg, 0, "", false, true, true, false, false);
					msg.Append(" ");
					CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.DD, ref msg, 0, "", false, true, true, false, false);

					msg.Append(", ");
					CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.YYYY, ref msg, 0, "", false, true, true, false, false);

					msg.Append(" ");
					CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.HH, ref msg, 0, "", false, true, true, false, false);
					msg.Append(":");
					CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.MM, ref msg, 0, "", false, true, true, false, false);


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
