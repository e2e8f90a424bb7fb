/*
 * Renders a bulb-mode record as text, and byte 0 decides which message is produced. The value 3
 * yields a status-change line; any other value yields an initiation line whose cause is decoded
 * from that same byte. Both forms then describe the same fields: byte 1 as the evaporator fan
 * mode, bytes 2–3 as a 16-bit TEMP100 value labelled DTT, and bytes 4–5 as a 16-bit unsigned RH
 * setpoint. Together these fields fill a six-byte record.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event21
	{
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{

			StringBuilder msg = new StringBuilder();
			try
			{
				// The else branch repeats this block exactly, so the length test does not alter
				// the output.
				if (length == 6)
				{
					// The two ifs test opposite conditions on the same byte, so exactly one of
					// them runs; byte 0 is fetched again for each test.
					if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) == 3)
					{
						msg.Append("Bulb Mode Status Change. Evap=");
						CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref msg, 0, "0= Alternating , 1= Low Speed ,2= High Speed ", false, true, true, false, false);

						msg.Append(", DTT= ");
						// Only this TEMP100 read passes 2 rather than 0 as the argument after msg.
						CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref msg, 2, "", false, true, true, false, false);

						msg.Append(", RH Spt= ");
						CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref msg, 0, "", false, true, true, false, false);

					}
					if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) != 3)
					{
						msg.Append("Bulb Mode Initiated");

						// Here byte 0 is decoded a second time, as the cause: for example, 1
						// selects " By Keypad ". A value of 3 never reaches this table, because
						// that value took the status-change branch above.
						CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= By Keypad , 2= By Communications ,6= - Active from Previous Day ", false, true, true, false, false);

						msg.Append(". Evap=");
						CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref msg, 0, "0= Alternating , 1= Low Speed ,2= High Speed ", false, true, true, false, false);

						msg.Append(", DTT= ");
						CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref msg, 2, "", false, true, true, false, false);

						msg.Append(", RH Spt= ");
						CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref msg, 0, "", false, true, true, false, false);

					}

				}
				else
				{

					if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) == 3)
					{
						msg.Append("Bulb Mode Status Change. Evap=");
						CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref msg, 0, "0= Alternating , 1= Low Speed ,2= High Speed ", false, true, true, false, false);

						msg.Append(", DTT= ");
						CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref msg, 2, "", false, true, true, false, false);

						msg.Append(", RH Spt= ");
						CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref msg, 0, "", false, true, true, false, false);

					}
					if (CommonEventParsing.GetValue(eventData, 0, 0, 8, false) != 3)
					{
						msg.Append("Bulb Mode Initiated");

						CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "1= By Keypad , 2= By Communications ,6= - Active from Previous Day ", false, true, true, false, false);

						msg.Append(". Evap=");
						CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref msg, 0, "0= Alternating , 1= Low Speed ,2= High Speed ", false, true, true, false, false);


						msg.Append(", DTT= ");
						CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref msg, 2, "", false, true, true, false, false);

						msg.Append(", RH Spt= ");
						CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref msg, 0, "", false, true, true, false, false);

					}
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
