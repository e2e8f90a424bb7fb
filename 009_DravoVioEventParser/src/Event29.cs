/*
 * Renders a DataCorder alarm record as text, treating bytes 0–2 as a bitmap. If all three bytes
 * are zero, the result is a fixed "No Active" line; otherwise it is a heading followed by one
 * entry per set bit. Each entry comes from a one-bit read that GetData decodes through a two-entry
 * table: a blank for 0 and an alarm number for 1. The numbers of the set bits therefore build up
 * in msg in byte and bit order, and the record's fourth byte is never read.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event29
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{

			StringBuilder msg = new StringBuilder();
			try
			{
				// The else branch is a copy of this block, so the length check does not change the
				// result.
				if (length == 4)
				{
					// Each byte is fetched whole with GetValue. This test and the next one are
					// exact opposites, so exactly one message form is produced.
					if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) == 0 && CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 0 && CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0)
					{
						msg.Append("No Active DataCorder Alarms");
					}
					if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) != 0 || CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0 || CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0)
					{
						msg.Append("DataCorder Alarms: ");

						// Byte 0 covers alarm numbers 70 to 77, with bit i mapping to 70 + i. For
						// example, byte 0 = 0x05 has bits 0 and 2 set, giving 70 and 72, while the
						// other six reads add only blanks.
						CommonEventParsing.GetData(eventData, 0, 0, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  70,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 1, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  71,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 2, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  72,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 3, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  73,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 4, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  74,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 5, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  75,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 6, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  76,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 7, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  77,  ", false, true, true, false, false);

						// Byte 1 continues the numbering at 78, with bit i mapping to 78 + i, up
						// to 85 for bit 7.
						CommonEventParsing.GetData(eventData, 1, 0, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  78,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 1, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  79,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 2, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  80,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 3, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  81,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 4, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  82,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 5, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  83,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 6, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  84,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 7, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  85,  ", false, true, true, false, false);

						// Byte 2 contributes only bits 0 to 4, numbered 86 to 90, so the whole set
						// spans 21 alarms, 70 through 90.
						CommonEventParsing.GetData(eventData, 2, 0, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  86,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 2, 1, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  87,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 2, 2, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  88,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 2, 3, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  89,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 2, 4, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  90,  ", false, true, true, false, false);

					}

				}
				else
				{
					// This is the same all-zero test as in the four-byte branch, applied to
					// whatever record length was passed.
					if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) == 0 && CommonEventParsing.GetValue(eventData, 1, 0, 8, false) == 0 && CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0)
					{
						msg.Append("No Active DataCorder Alarms");
					}
					if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) != 0 || CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0 || CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0)
					{
						// Entries are appended straight after this heading; the spacing and commas
						// between numbers come from the table strings themselves, such as "  70,
						// ".
						msg.Append("DataCorder Alarms: ");

						// These reads mirror the four-byte branch one for one, at the same byte
						// and bit positions.
						CommonEventParsing.GetData(eventData, 0, 0, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  70,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 1, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  71,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 2, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  72,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 3, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  73,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 4, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  74,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 5, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  75,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 6, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  76,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 0, 7, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  77,  ", false, true, true, false, false);

						CommonEventParsing.GetData(eventData, 1, 0, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  78,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 1, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  79,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 2, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  80,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 3, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  81,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 4, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  82,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 5, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  83,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 6, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  84,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 1, 7, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  85,  ", false, true, true, false, false);

						CommonEventParsing.GetData(eventData, 2, 0, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  86,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 2, 1, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  87,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 2, 2, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  88,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 2, 3, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  89,  ", false, true, true, false, false);
						CommonEventParsing.GetData(eventData, 2, 4, 1, DataFormats.STRINGSET, ref msg, 0, "0=  , 1=  90,  ", false, true, true, false, false);

					}
				}

			}
			catch (Exception)
			{
				// On failure msg is cleared and the exception rethrown, so no partial alarm list
				// reaches the caller.
				msg.Clear();
				throw;
			}

			// Both outputs are built from the same builder after the try, so the returned string
			// and strOutput always match.
			strOutput = msg.ToString();
			return msg.ToString();
		}
	}
}
