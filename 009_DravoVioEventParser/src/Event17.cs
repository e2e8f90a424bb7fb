/*
 * Turns one binary test-result event record into a multi-line readable report. ParseEvent picks a
 * byte layout from the record length, then reads byte 0 to learn which test group the record
 * holds. For each test in that group it appends a heading, a status decoded from a status byte
 * and, usually only when that status is nonzero, the readings stored right after it. Every value
 * is read through CommonEventParsing.GetValue, or formatted by GetData or GetFloatData, into one
 * shared StringBuilder, so the text follows the order of the calls. If anything throws during
 * decoding, the partial text is thrown away and an empty string comes back.
 */
using DravoVio.Common;
using DravoVio.OfflineServicesBase;
using System;
using System.Text;

namespace DravoVio.EventParser
{
	/// <summary>
	/// Keeps no fields of its own. Each call builds its own StringBuilder, so one call's output
	/// never leaks into another's; the only outside state consulted is DCXUtils.DCXSysType for
	/// 52-byte records.
	/// </summary>
	public class Event17
	{
		/// <summary>
		/// Returns the decoded text and hands the same text back through strOutput. length chooses
		/// the layout: the same group number in byte 0 is laid out at different offsets under
		/// different lengths. eventData must hold every byte the chosen layout reads. A length with
		/// no case of its own is not rejected; it goes to the default branch, which decodes by
		/// group number alone.
		/// </summary>
		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			// Single output buffer for the whole record. It is passed by ref into every GetData
			// and GetFloatData call, and those calls write their formatted values straight into it
			// between the literal headings appended here.
			StringBuilder sb = new StringBuilder();
			// The whole decode sits inside one try block. If any field read throws, the catch
			// clears the builder, so callers get an empty string rather than a report cut off part
			// way through a line.
			try
			{
				// The record length selects the layout. For example, group 5 under length 9 has
				// two probe statuses and three temperatures, while under length 12 it has three
				// statuses and four temperatures, so every later offset moves by one. Length 49
				// produces no text, and any length without a case goes to default.
				switch (length)
				{
					// Exch 2
					case 2:
						{
							// Byte 0 is read as an 8-bit value; the pattern of the calls in this
							// file reads as byte offset, bit position and bit width, since 16-bit
							// fields always step two offsets apart. In a 2-byte record only group
							// 0 is decoded; any other group number leaves the output empty.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 0
								case 0:
									// The heading is appended first, and the decoded status then
									// lands directly after the colon, because GetData writes into
									// the same builder.
									sb.Append("P0-0: RMU Detection status:");
									// Byte 1 holds the detection result, shown by looking its
									// value up in the inline "value= label" list. This status byte
									// and the group byte are the whole 2-byte record.
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Not Present , 3= Present ", false, true, true, false, false);
									break;
							} // switch
							break;
						}

					// Exch 9
					case 9:
						{
							// A 9-byte record is decoded only as group 5. Probe statuses are at
							// bytes 1 and 2, and three 16-bit temperatures follow at bytes 3, 5
							// and 7, which fills bytes 0 to 8 exactly.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 5
								case 5:
									// The heading and the first probe label share one literal, so
									// the P5-0 status follows "P5 Probe Test: P5-0:" with nothing
									// in between.
									sb.Append("P5 Probe Test: P5-0:");
									// Probe statuses use the three-entry Not Run/Failed/Passed
									// list for values 0, 2 and 3. In this layout both statuses are
									// printed, and the temperatures below are printed whatever the
									// statuses are.
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-1:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									// A newline followed by six spaces starts an indented
									// continuation line under the heading. The same separator is
									// used across the file, so sub-lines from different tests line
									// up.
									sb.Append("\n      ");
									sb.Append("STS: ");
									// Each temperature is a 16-bit field, so it takes two bytes
									// and the next one starts two offsets later: 3, 5, 7. These
									// three calls pass TEMP100 with precision argument 2, as every
									// plain temperature in the file does.
									CommonEventParsing.GetData(eventData, 3, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RTS: ");
									// RTS follows STS immediately at byte 5. If a field is
									// inserted before it, every later offset in this block has to
									// move by the same amount.
									CommonEventParsing.GetData(eventData, 5, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", SRS: ");
									// SRS at bytes 7 and 8 is the last field and ends exactly at
									// the ninth byte of the record.
									CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									break;
							} // switch
							break;
						}

					// Exch 10
					case 10:
						{
							// A 10-byte record is decoded only as group 9: a status at byte 1,
							// then four 16-bit fields at bytes 2, 4, 6 and 8, ending at byte 9.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 9
								case 9:
									// This heading ends in a colon with no trailing space, so the
									// decoded status is printed directly after it.
									sb.Append("P9-0 DTT Open/Closed Test:");
									// The status is decoded for display here; the raw value is
									// read again just below to decide whether the readings are
									// shown.
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									// The continuation line is started before the status check, so
									// a not-run test still gets an indented line that ends with
									// nothing on it.
									sb.Append("\n      ");
									// GetValue returns the raw byte, and 0 means not run. In that
									// case the DTT, volts, frequency and minutes are skipped,
									// because they would only show whatever bytes are left.
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("DTT: ");
										// DTT is a temperature at bytes 2 and 3; the volts that
										// follow start at byte 4.
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Volts: ");
										// Volts is a 16-bit field at bytes 4 and 5, read with the
										// UINT100 format and precision argument 2, like the other
										// scaled readings.
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT100, ref sb, 2, string.Empty, false, true, false, true, false);
										sb.Append(", Freq: ");
										// Frequency and minutes use the plain UINT format with
										// precision 0, so they are whole numbers; they sit at
										// bytes 6 and 8.
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(", Minutes: ");
										// Minutes ends at byte 9, the last byte of a 10-byte
										// record.
										CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
									}
									break;
							} // switch
							break;
						}

					// Exch 11
					case 11:
						{
							// An 11-byte record is decoded only as group 7, which holds two tests.
							// The closed test has its status at byte 1 and readings at bytes 2 to
							// 5; the open test has its status at byte 6 and readings at bytes 7 to
							// 10.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 7
								case 7:
									// The closed and open results go on separate lines. The second
									// heading follows the continuation separator appended after
									// this block.
									sb.Append("P7-0 HPS Closed Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									// Ambient and pressure are appended on the same line as the
									// status, after a dash, and only when byte 1 is nonzero.
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- Amb: ");
										// Ambient is a temperature at bytes 2 and 3; pressure at
										// bytes 4 and 5 uses the UINT100 format with two decimals.
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Pressure: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT100, ref sb, 2, string.Empty, false, true, false, true, false);
									}
									sb.Append("\n      ");
									sb.Append("P7-1 HPS Open Test:");
									// The open test's status sits at byte 6, right after the
									// closed test's 16-bit pressure at bytes 4 and 5.
									CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0)
									{
										sb.Append("- Amb: ");
										// The open test's ambient and pressure repeat the closed
										// test's formats, five bytes later at offsets 7 and 9.
										CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Pressure: ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.UINT100, ref sb, 2, string.Empty, false, true, false, true, false);
									}
									break;
							} // switch
							break;
						}

					// Exch 12
					case 12:
						{
							// A 12-byte record again holds group 5, now with a third probe status.
							// Statuses are at bytes 1 to 3 and four 16-bit temperatures at bytes
							// 4, 6, 8 and 10, so every temperature sits one byte later than in the
							// 9-byte layout.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 5
								case 5:
									sb.Append("P5 Probe Test: P5-0:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-1:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-2:");
									// P5-2 takes byte 3, which is why STS starts at byte 4 here
									// instead of byte 3.
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("STS: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RTS: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", SRS: ");
									CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RRS: ");
									// The fourth temperature, RRS, first appears in this layout.
									// It ends at byte 11, the last byte of a 12-byte record.
									CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									break;
							} // switch
							break;
						}

					// Exch 14
					case 14:
						{
							// A 14-byte record can hold group 8 or group 10, and both have the
							// same shape. There are three tests with statuses at bytes 1, 6 and
							// 11. The first two each have a temperature and a 16-bit minute count;
							// the third has one temperature at bytes 12 and 13.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 8
								case 8:
									// Each of the three tests starts a new line, and its readings
									// follow on the same line after a dash.
									sb.Append("P8-0 Perishable Heat Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									// A zero status at byte 1 means the test was not run, so STS
									// and time are left out.
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Time: ");
										// Time is a plain unsigned 16-bit number. The " min"
										// suffix is appended separately inside the same check, so
										// it shows only when a time was printed.
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(" min");
									}
									sb.Append("\n      ");
									// The second test's offsets 6, 7 and 9 follow from the first
									// test taking bytes 1 to 5: one status byte plus two 2-byte
									// readings.
									sb.Append("P8-1 Perishable Pulldown Test:");
									CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Time: ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(" min");
									}
									sb.Append("\n      ");
									sb.Append("P8-2 Perishable Control Test:");
									// The third test has only one reading, SRS at bytes 12 and 13,
									// which ends the 14-byte record.
									CommonEventParsing.GetData(eventData, 11, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 11, 0, 8, false) != 0)
									{
										sb.Append("- SRS: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									break;
							} // switch
							// This is a second switch on the same byte 0. Groups 8 and 10 are
							// different values, so at most one of the two switches matches, and
							// their order does not change the output.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 10
								case 10:
									// Group 10 uses the same offsets as group 8 above, step for
									// step; only the headings change.
									sb.Append("P10-0 Frozen Heat Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Time: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(" min");
									}
									sb.Append("\n      ");
									sb.Append("P10-1 Frozen Pulldown Test:");
									// The pulldown status and its readings sit at 6, 7 and 9,
									// exactly as in the perishable pulldown test.
									CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Time: ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(" min");
									}
									sb.Append("\n      ");
									sb.Append("P10-2 Frozen Control Test:");
									CommonEventParsing.GetData(eventData, 11, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 11, 0, 8, false) != 0)
									{
										// The third frozen test labels bytes 12 and 13 as RRS,
										// where the perishable version labels the same bytes SRS.
										sb.Append("- RRS: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									break;
							} // switch
							break;
						}

					// Exch 15
					case 15:
						{
							// A 15-byte record covers groups 1, 3 and 4, each with its own switch,
							// and all three share one layout. The on test has its status at byte 1
							// and three readings at 2, 4 and 6. The off test has its status at
							// byte 8 and readings at 9, 11 and 13, the last ending at byte 14.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 1
								case 1:
									sb.Append("P1-0 Heaters On Test:");
									// Status values 0, 2 and 3 map to Not Run, Failed and Passed.
									// The raw value is read again on the next line to decide
									// whether A, B and C are printed.
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										// A, B and C are three 16-bit readings, all passed as
										// SINT100 with precision 2 and no unit text; they differ
										// only in offset.
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P1-1 Heaters Off Test:");
									// The off test's status at byte 8 follows the on test's last
									// reading at bytes 6 and 7.
									CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 8, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										// The off test's readings at 9, 11 and 13 mirror the on
										// test's 2, 4 and 6, shifted by seven bytes.
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							// A separate switch for group 3. It reads the same offsets as group 1
							// above, and only the headings differ.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 3
								case 3:
									sb.Append("P3-0 Low Evap On Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P3-1 Low Evap Off Test:");
									CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 8, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							// Group 4 in this layout has no ratio reading. That field exists only
							// in the 17- and 26-byte layouts, where it moves the off test two
							// bytes later.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 4
								case 4:
									sb.Append("P4-0 High Evap On Test:");
									// The on test's status at byte 1 gates A, B and C at 2, 4 and
									// 6, as in groups 1 and 3.
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P4-1 High Evap Off Test:");
									// The off test here starts at byte 8, not byte 10 as in longer
									// layouts, because there is no ratio field.
									CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 8, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}

					// Exch 16
					case 16:
						{
							// A 16-byte record holds group 2 or group 6 in a single switch. Group
							// 2 puts a one-byte WPS flag at offset 2, which moves A, B and C to 3,
							// 5 and 7 and the off test to bytes 9 to 15.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 2
								case 2:
									{
										// The braces around this case only scope the block; the
										// break below still ends the case.
										sb.Append("P2-0 Condenser On Test:");
										// The status at byte 1 is decoded first. WPS at byte 2 is
										// printed later, after the readings, even though it comes
										// first in the record.
										CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0,
											"0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
										{
											sb.Append("- A: ");
											// A starts at byte 3, not 2, because byte 2 holds the
											// WPS flag.
											CommonEventParsing.GetData(eventData, 3, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", B: ");
											CommonEventParsing.GetData(eventData, 5, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", C: ");
											CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											// The WPS label is appended inside the status check,
											// so a not-run condenser test shows no WPS at all.
											sb.Append(", WPS: ");
											// Byte 2 is shown as a two-way flag. The two checks
											// are complements, so exactly one word follows the
											// label: 0 gives "Off" and any other value, for
											// example 1 or 255, gives "On".
											if (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0)
											{
												sb.Append("Off");
											}
											if (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0)
											{
												sb.Append("On");
											}
										}
										sb.Append("\n      ");
										sb.Append("P2-1 Condenser Off Test:");
										// The off test's status is at byte 9, right after C at
										// bytes 7 and 8.
										CommonEventParsing.GetData(eventData, 9, 0, 8, DataFormats.STRINGSET, ref sb, 0,
											"0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 9, 0, 8, false) != 0)
										{
											sb.Append("- A: ");
											// The off test's readings at 10, 12 and 14 end at byte
											// 15, the last byte of the record.
											CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", B: ");
											CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", C: ");
											CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										}
									}

									break;

								// 6
								case 6:
									// Group 6 in this layout lists five sensor tests whose
									// statuses are the consecutive bytes 1 to 5, each on its own
									// line. Their list uses the "Fail/Pass" wording instead of
									// "Failed/Passed".
									sb.Append("P6-0 Discharge Thermistor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-1 Suction Temperature Sensor Test:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-2 Discharge Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-3 Suction Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-4 Compressor Current Draw Test:");
									CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// Only the current draw test, status at byte 5, carries
									// readings: two currents at 6 and 8, then ambient, board and
									// RTS temperatures at 10, 12 and 14, which reach exactly to
									// byte 15.
									if (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0)
									{
										sb.Append("- Comp Current 0: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Comp Current 1: ");
										CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										// The three temperatures go on their own indented line
										// under the current readings.
										sb.Append("\n      ");
										sb.Append("Amb: ");
										CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Board Temp: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									break;
							} // switch
							break;
						}

					// Exch 17
					case 17:
						{
							// A 17-byte record holds group 2, 4 or 5. Group 2 keeps the 16-byte
							// condenser layout and adds byte 16, which changes only the headings.
							// Group 4 adds a ratio, and group 5 adds a fan direction test.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 2
								case 2:
									{
										// Byte 16 selects the wording: 3 gives the On/Off names
										// and any other value the low and high speed names. The
										// two checks are complements, so exactly one heading is
										// appended. For example, byte 16 = 3 gives "P2-0 Condenser
										// On Test:" and byte 16 = 1 gives "P2-0 Low Spd Condenser
										// Test: ".
										if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 3)
										{
											sb.Append("P2-0 Low Spd Condenser Test: ");
										}
										if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) == 3)
										{
											sb.Append("P2-0 Condenser On Test:");
										}
										// The status and readings come from the same offsets
										// whichever heading was chosen; byte 16 never moves the
										// data.
										CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0,
											"0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
										{
											sb.Append("- A: ");
											CommonEventParsing.GetData(eventData, 3, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", B: ");
											CommonEventParsing.GetData(eventData, 5, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", C: ");
											CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", WPS: ");
											// The WPS flag at byte 2 is rendered exactly as in the
											// 16-byte layout: 0 prints Off, anything else prints
											// On.
											if (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0)
											{
												sb.Append("Off");
											}
											if (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0)
											{
												sb.Append("On");
											}
										}
										sb.Append("\n      ");
										// The second heading uses the same byte 16 test, so both
										// headings always come from the same naming scheme.
										if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 3)
										{
											sb.Append("P2-1 High Spd Condenser Test: ");
										}
										if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) == 3)
										{
											sb.Append("P2-1 Condenser Off Test:");
										}
										// The second test's status at byte 9 and readings at 10,
										// 12 and 14 match the 16-byte layout, which leaves byte 16
										// free for the naming flag.
										CommonEventParsing.GetData(eventData, 9, 0, 8, DataFormats.STRINGSET, ref sb, 0,
											"0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 9, 0, 8, false) != 0)
										{
											sb.Append("- A: ");
											CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", B: ");
											CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", C: ");
											CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										}
									}

									break;

								// 4
								case 4:
									// Group 4 here adds a ratio as a fourth 16-bit reading.
									sb.Append("P4-0 High Evap On Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										// The ratio at bytes 8 and 9 moves the off test's status
										// to byte 10 and its readings to 11, 13 and 15, two bytes
										// later than in the 15-byte layout.
										sb.Append(", Ratio: ");
										CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P4-1 High Evap Off Test:");
									CommonEventParsing.GetData(eventData, 10, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 10, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										// C at bytes 15 and 16 ends at the last byte of a 17-byte
										// record.
										CommonEventParsing.GetData(eventData, 15, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							// Group 5 is handled by its own switch on byte 0, so it can never add
							// text to group 2 or 4 output.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 5
								case 5:
									sb.Append("P5 Probe Test: P5-0:");
									// The three probe statuses and four temperatures match the
									// 12-byte layout exactly, at bytes 1 to 11.
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-1:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-2:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("STS: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RTS: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", SRS: ");
									CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RRS: ");
									CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									// This continuation line puts eight spaces after the newline,
									// two more than the other sub-lines.
									sb.Append("\n        ");
									sb.Append("P5-3 Evap Fan Dir Test:");
									CommonEventParsing.GetData(eventData, 12, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RTS: ");
									CommonEventParsing.GetData(eventData, 15, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									break;
							} // switch
							break;
						}

					// Exch 22
					case 22:
						{
							// A 22-byte record holds group 1 or group 3. After the 15-byte
							// layout's two tests, group 1 adds a remote heater test: a status at
							// byte 15, then A and B at 16 and 18 and a voltage at 20, ending at
							// byte 21.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 1
								case 1:
									sb.Append("P1-0 Heaters On Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										// The on and off tests keep the same offsets as in the
										// 15-byte layout, so the remote heater block only appends
										// bytes.
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P1-1 Heaters Off Test:");
									CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 8, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P1-2 Remote Heater Test:");
									// The remote heater status is decoded from byte 15, right
									// after the off test's C at bytes 13 and 14.
									CommonEventParsing.GetData(eventData, 15, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 14, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 16, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Voltage: ");
										// The voltage uses the SINT10 format with precision
										// argument 1, so it shows one decimal where the currents
										// beside it show two.
										CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.SINT10, ref sb, 1, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							// Group 3 keeps its 15-byte offsets here; only group 1 uses the extra
							// bytes of this layout.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 3
								case 3:
									sb.Append("P3-0 Low Evap On Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P3-1 Low Evap Off Test:");
									CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 8, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}

					// Exch 26
					case 26:
						{
							// A 26-byte record holds group 4 or group 5. Group 4 adds a remote
							// evaporator fans test to the 17-byte layout: a status at byte 17, A
							// and B at 18 and 20, frequency at 22 and voltage at 24, ending at
							// byte 25.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 4
								case 4:
									sb.Append("P4-0 High Evap On Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Ratio: ");
										// The ratio at bytes 8 and 9 moves the off test to byte
										// 10, as in the 17-byte layout.
										CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P4-1 High Evap Off Test:");
									CommonEventParsing.GetData(eventData, 10, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 10, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 15, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P4-2 Remote Evap Fans On Test:");
									// The remote fans status at byte 17 follows C of the off test
									// at bytes 15 and 16.
									CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 17, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										// Frequency and voltage go on their own indented line. The
										// five extra spaces after the standard indent set them
										// further in than other sub-lines.
										sb.Append("\n      ");
										sb.Append("     Freq: ");
										// Frequency is read with the SINT format and precision 0,
										// so it is a whole number; the voltage after it uses
										// SINT10 with one decimal.
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(", Volt: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT10, ref sb, 1, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							// Group 5 in this layout adds a fan direction test and a remote probe
							// block after the four temperatures at bytes 4 to 11.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 5
								case 5:
									sb.Append("P5 Probe Test: P5-0:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-1:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-2:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("STS: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RTS: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", SRS: ");
									CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RRS: ");
									CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P5-3 Evap Fan Dir Test:");
									CommonEventParsing.GetData(eventData, 12, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									// The temperature delta is printed only when the fan direction
									// status at byte 12 is nonzero.
									if (CommonEventParsing.GetValue(eventData, 12, 0, 8, false) != 0)
									{
										sb.Append("- Temp Delta: ");
										// The final GetData flag is true here, as it is for every
										// temperature delta in the file (Temp Delta, T Delta,
										// Delta T); plain temperatures pass false.
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									// The remote probe statuses P5-4 to P5-6 are at bytes 15 to
									// 17. After them come three remote temperatures at 18, 20 and
									// 22 and a remote delta at 24, which ends the record at byte
									// 25.
									sb.Append("P5 Remote Probe Test: P5-4:");
									CommonEventParsing.GetData(eventData, 15, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-5:");
									CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-6:");
									CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("Remote STS: ");
									CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Remote RTS: ");
									CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Remote SRS: ");
									CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("Remote T Delta: ");
									// Like the fan direction delta, the remote delta sets the
									// final flag to true.
									CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									break;
							} // switch
							break;
						}

					// Exch 31
					case 31:
						{
							// A 31-byte record holds only group 6. It extends the 16-byte layout's
							// five sensor tests with three valve tests: ESMV at 16, economizer at
							// 21 and unloader at 26. Each valve test has two 16-bit suction
							// pressures after its status, the last ending at byte 30.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Discharge Thermistor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-1 Suction Temperature Sensor Test:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-2 Discharge Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-3 Suction Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-4 Compressor Current Draw Test:");
									CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The current draw block at bytes 5 to 15 is identical to the
									// 16-byte layout, so the valve tests start at byte 16.
									if (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0)
									{
										sb.Append("- Comp Current 0: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Comp Current 1: ");
										CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Amb: ");
										CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Board Temp: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-5 ESMV Test:");
									// Each valve test takes five bytes, one status and two 2-byte
									// readings, which is why the statuses step by five: 16, 21,
									// 26.
									CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										// The two suction pressures use SINT100 with precision 2,
										// the same format as the currents in the compressor block.
										CommonEventParsing.GetData(eventData, 17, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 19, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-6 Economizer Valve Test:");
									// The economizer status at byte 21 follows the ESMV pressures
									// at 17 to 20.
									CommonEventParsing.GetData(eventData, 21, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 21, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("P6-7 Unloader Valve Test:");
									// The unloader status at byte 26 and its pressures at 27 and
									// 29 close the 31-byte record at byte 30.
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 29, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}

					// Exch 35
					case 35:
						{
							// A 35-byte record holds only group 5. It is the 26-byte probe layout
							// plus three more tests: P5-7 at byte 26 with a temperature delta,
							// then P5-8 and P5-9 at bytes 29 and 32, each with a pressure delta,
							// ending at byte 34.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 5
								case 5:
									sb.Append("P5 Probe Test: P5-0:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-1:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-2:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("STS: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RTS: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", SRS: ");
									CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RRS: ");
									CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P5-3 Evap Fan Dir Test:");
									CommonEventParsing.GetData(eventData, 12, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									// The fan direction delta is shown only when the status at
									// byte 12 is nonzero, as in the 26-byte layout.
									if (CommonEventParsing.GetValue(eventData, 12, 0, 8, false) != 0)
									{
										sb.Append("- Temp Delta: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									sb.Append("P5 Remote Probe Test: P5-4:");
									CommonEventParsing.GetData(eventData, 15, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-5:");
									CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-6:");
									CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									// In this layout the remote readings depend on the P5-6 status
									// at byte 17. When it is 0, no remote temperatures are
									// printed, and because the newline is inside the check no
									// empty line is left behind.
									if (CommonEventParsing.GetValue(eventData, 17, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("Remote STS: ");
										CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Remote RTS: ");
										CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Remote SRS: ");
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Remote T Delta: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									sb.Append("P5-7:");
									// P5-7 at byte 26 follows the remote delta at bytes 24 and 25
									// and has one temperature delta of its own at 27.
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("- Temp Delta: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									sb.Append("P5-8:");
									// P5-8 and P5-9 each take three bytes, a status and a 16-bit
									// delta, so P5-9 starts at byte 32 right after P5-8's delta at
									// 30 and 31.
									CommonEventParsing.GetData(eventData, 29, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 29, 0, 8, false) != 0)
									{
										sb.Append("- Pressure Delta: ");
										CommonEventParsing.GetData(eventData, 30, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P5-9:");
									CommonEventParsing.GetData(eventData, 32, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 32, 0, 8, false) != 0)
									{
										sb.Append("- Pressure Delta: ");
										// The P5-9 delta at bytes 33 and 34 ends the 35-byte
										// record.
										CommonEventParsing.GetData(eventData, 33, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}

					// Exch 38
					case 38:
						{
							// A 38-byte record is the 35-byte group 5 layout followed by three
							// humidity sensor statuses at bytes 35, 36 and 37, which end the
							// record. These statuses have no readings.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 5
								case 5:
									sb.Append("P5 Probe Test: P5-0:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-1:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-2:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("STS: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RTS: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", SRS: ");
									CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RRS: ");
									CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P5-3 Evap Fan Dir Test:");
									CommonEventParsing.GetData(eventData, 12, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 12, 0, 8, false) != 0)
									{
										sb.Append("- Temp Delta: ");
										// The fan direction delta, the remote block and P5-7 to
										// P5-9 repeat the 35-byte offsets unchanged, so bytes 0 to
										// 34 are read the same way in both layouts.
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									sb.Append("P5 Remote Probe Test: P5-4:");
									CommonEventParsing.GetData(eventData, 15, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-5:");
									CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-6:");
									CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 17, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("Remote STS: ");
										CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Remote RTS: ");
										CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Remote SRS: ");
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Remote T Delta: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									sb.Append("P5-7:");
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("- Temp Delta: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									sb.Append("P5-8:");
									CommonEventParsing.GetData(eventData, 29, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 29, 0, 8, false) != 0)
									{
										sb.Append("- Pressure Delta: ");
										CommonEventParsing.GetData(eventData, 30, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P5-9:");
									CommonEventParsing.GetData(eventData, 32, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 32, 0, 8, false) != 0)
									{
										sb.Append("- Pressure Delta: ");
										CommonEventParsing.GetData(eventData, 33, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									// The three humidity statuses are printed on one line, each
									// decoded with the same Failed/Passed list as the probe
									// statuses.
									sb.Append("P5 Humidity Sensor Test: P5-10:");
									CommonEventParsing.GetData(eventData, 35, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-11:");
									CommonEventParsing.GetData(eventData, 36, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									sb.Append(", P5-12:");
									CommonEventParsing.GetData(eventData, 37, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									break;
							} // switch
							break;
						}
					case 40:
						{
							// A 40-byte record holds group 6 as in the 31-byte layout, plus a TXV
							// test: a status at byte 31 and four 16-bit suction ratios at 32, 34,
							// 36 and 38, ending at byte 39.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Discharge Thermistor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-1 Suction Temperature Sensor Test:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-2 Discharge Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-3 Suction Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-4 Compressor Current Draw Test:");
									CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0)
									{
										sb.Append("- Comp Current 0: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Comp Current 1: ");
										CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Amb: ");
										CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Board Temp: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-5 ESMV Test:");
									CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 17, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 19, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-6 Economizer Valve Test:");
									CommonEventParsing.GetData(eventData, 21, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 21, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									// Unlike the 31-byte layout, a newline goes before the
									// unloader heading here, so each valve test starts on its own
									// line.
									sb.Append("\n      ");
									sb.Append("P6-7 Unloader Valve Test:");
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 29, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-8 TXV Boost/Bypass Circuit Test:");
									CommonEventParsing.GetData(eventData, 31, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The TXV ratios are shown only when the status at byte 31 is
									// nonzero.
									if (CommonEventParsing.GetValue(eventData, 31, 0, 8, false) != 0)
									{
										sb.Append("- Suction Ratio 0: ");
										CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 1: ");
										CommonEventParsing.GetData(eventData, 34, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										// Ratios 2 and 3 are moved to a second indented line, so
										// the four ratios print two per line.
										sb.Append("\n      ");
										sb.Append("Suction Ratio 2: ");
										CommonEventParsing.GetData(eventData, 36, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 3: ");
										CommonEventParsing.GetData(eventData, 38, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}

					case 42:
						{
							// A 42-byte record holds a different group 6 test set. There are six
							// sensor statuses at bytes 1 to 6, then four actuator tests (VFD,
							// HPXV, EVXV, ESV) at bytes 13, 20, 27 and 34, each with three 16-bit
							// readings; the last reading ends at byte 40.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Discharge Thermistor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									// In this set the second sensor is an evaporator temperature
									// sensor, where the other group 6 layouts show a suction
									// temperature sensor.
									sb.Append("P6-1 Evaporator Temperature Sensor Test:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-2 Discharge Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-3 Suction Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									// The flashtank sensor status at byte 5 takes the place that
									// the current draw test holds in other group 6 layouts.
									sb.Append("P6-4 Flashtank Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-5 USV:");
									CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The USV status at byte 6 is both the sixth status line and
									// the gate for three current readings at bytes 7, 9 and 11.
									// The readings are separated only by commas, with no per-value
									// labels.
									if (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) != 0)
									{
										sb.Append("- Current: ");
										CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-6 VFD Test: ");
									CommonEventParsing.GetData(eventData, 13, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 13, 0, 8, false) != 0)
									{
										// Each seven-byte block is a status plus three 2-byte
										// pressure differences, which is why the statuses step by
										// seven: 13, 20, 27, 34.
										sb.Append("- dPressure: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 16, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-7 HPXV Test:");
									CommonEventParsing.GetData(eventData, 20, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 20, 0, 8, false) != 0)
									{
										sb.Append("- dPressure: ");
										CommonEventParsing.GetData(eventData, 21, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 23, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 25, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-8 EVXV Test:");
									CommonEventParsing.GetData(eventData, 27, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 27, 0, 8, false) != 0)
									{
										sb.Append("- dPressure: ");
										CommonEventParsing.GetData(eventData, 28, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 30, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									// The ESV block at 34 to 40 is the last; byte 41 of a 42-byte
									// record is not read.
									sb.Append("P6-9 ESV Test:");
									CommonEventParsing.GetData(eventData, 34, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 34, 0, 8, false) != 0)
									{
										sb.Append("- dPressure: ");
										CommonEventParsing.GetData(eventData, 35, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 37, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", ");
										CommonEventParsing.GetData(eventData, 39, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}

					case 46:
						{
							// A 46-byte record holds group 11, whose headings print as P20 tests.
							// Its readings are 32-bit values read through GetFloatData, so
							// consecutive readings step by four bytes, for example 5, 9 and 13 for
							// the air compressor test.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 11
								case 11:
									sb.Append("P20-0 Membrane Pressure Transducer Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The membrane transducer test at byte 1 has two sub-results
									// at bytes 2 and 3. These are decoded with a two-entry 0/1
									// Fail/Pass list instead of the usual 0/2/3 status list.
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										// Each sub-result gets its own indented line, which is
										// added only when the test status is nonzero.
										sb.Append("\n      ");
										sb.Append("P20-0 Transducer is valid:");
										CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Fail , 1= Pass ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("P20-0 Transducer reads close to 0 PSIG:");
										CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Fail , 1= Pass ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-1 Air Compressor Test:");
									// The air compressor status at byte 4 follows the two
									// sub-result bytes.
									CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 4, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-1 Current(Amps):");
										// GetFloatData takes the same argument shape as GetData,
										// but here with the FLOAT format, a 32-bit width and
										// precision argument 4.
										CommonEventParsing.GetFloatData(eventData, 5, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("P20-1 System Pressure(PSI): ");
										// The system pressure float at bytes 9 to 12 sits between
										// the two current floats.
										CommonEventParsing.GetFloatData(eventData, 9, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("P20-1 Contractor Current(Amps): ");
										CommonEventParsing.GetFloatData(eventData, 13, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-2 Fresh Air Solenoid Test:");
									// Fresh air solenoid: status at 17, a current float at 18 to
									// 21 and a pressure delta float at 22 to 25.
									CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 17, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-2 EA Current(Amps): ");
										CommonEventParsing.GetFloatData(eventData, 18, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("P20-2 System Pressure Delta(PSI): ");
										CommonEventParsing.GetFloatData(eventData, 22, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-3 Water Drain Valve Test:");
									// Water drain valve: status at 26 and two floats at 27 and 31,
									// ending at byte 34.
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-3 WDV Current(Amps): ");
										CommonEventParsing.GetFloatData(eventData, 27, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("P20-3 System Pressure Delta(PSI): ");
										CommonEventParsing.GetFloatData(eventData, 31, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-4 CO2 and O2 Sensor Calibration Test:");
									// The sensor calibration status at byte 35 gates one voltage
									// float at bytes 36 to 39.
									CommonEventParsing.GetData(eventData, 35, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 35, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-4 O2 Calibration Span Voltage(Volts): ");
										CommonEventParsing.GetFloatData(eventData, 36, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-5 N2 Check Test:");
									// The N2 check status is at byte 40, and its current float at
									// bytes 42 to 45 ends at the last byte of a 46-byte record.
									CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 40, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-5 EN Current(Amps): ");
										CommonEventParsing.GetFloatData(eventData, 42, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}

					case 50:
						{
							// A 50-byte record holds the 40-byte group 6 set plus LIV and EVXV
							// tests at bytes 40 and 45. Each has two 16-bit readings, and the last
							// ends at byte 49.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Discharge Thermistor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-1 Suction Temperature Sensor Test:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-2 Discharge Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-3 Suction Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-4 Compressor Current Draw Test:");
									CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// Bytes 1 to 39 are read exactly as in the 40-byte layout, so
									// those offsets must change together if either layout changes.
									if (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0)
									{
										sb.Append("- Comp Current 0: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Comp Current 1: ");
										CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Amb: ");
										CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Board Temp: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-5 ESMV Test:");
									CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 17, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 19, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-6 Economizer Valve Test:");
									CommonEventParsing.GetData(eventData, 21, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass  ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 21, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-7 Unloader Valve Test:");
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 29, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-8 TXV Boost/Bypass Circuit Test:");
									CommonEventParsing.GetData(eventData, 31, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 31, 0, 8, false) != 0)
									{
										sb.Append("- Suction Ratio 0: ");
										CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 1: ");
										CommonEventParsing.GetData(eventData, 34, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Suction Ratio 2: ");
										CommonEventParsing.GetData(eventData, 36, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 3: ");
										CommonEventParsing.GetData(eventData, 38, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-9 LIV Test:");
									CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The LIV readings are change rates at bytes 41 and 43,
									// formatted like the suction pressures with two decimals.
									if (CommonEventParsing.GetValue(eventData, 40, 0, 8, false) != 0)
									{
										sb.Append("- Change Rate Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 41, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Change Rate Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-10 EVXV Test:");
									CommonEventParsing.GetData(eventData, 45, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The EVXV test at byte 45 reuses the suction pressure labels
									// for its readings at 46 and 48.
									if (CommonEventParsing.GetValue(eventData, 45, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 46, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 48, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}

					case 51:
						{
							// A 51-byte record holds another group 6 set. The compressor and
							// low-speed compressor tests each have a status and three readings.
							// The valve tests that follow carry one-bit status flags at the end of
							// their blocks (bytes 20, 35, 41), and the unloader readings at bytes
							// 43 to 50 come last.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Compressor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-1 Low Speed Compressor Test:");
									// The low-speed test starts at byte 8, right after the
									// compressor's C at bytes 6 and 7.
									CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 8, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-2 Suction Modulation Valve (Open) Test:");
									CommonEventParsing.GetData(eventData, 15, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 15, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										// The open-valve test shows STS and RTS at 16 and 18, then
										// a status flag on a new line.
										CommonEventParsing.GetData(eventData, 16, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Status:");
										// Only one bit is read from byte 20 (width 1), so the
										// value is 0 or 1, and the two-entry Did not activate /
										// Activated list covers both.
										CommonEventParsing.GetData(eventData, 20, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-3 Quench Valve Test:");
									CommonEventParsing.GetData(eventData, 21, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 21, 0, 8, false) != 0)
									{
										sb.Append("- Amb: ");
										// The quench valve shows ambient at 22 and a temperature
										// change at 24, both read as TEMP100 temperatures.
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Temp Change: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-4 Suction Modulation Valve (Closed) Test:");
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 29, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append("\n      ");
										// Diff1 and Diff2 follow STS and RTS at 31 and 33, and the
										// one-bit flag at byte 35 closes the closed-valve block.
										sb.Append("Diff1: ");
										CommonEventParsing.GetData(eventData, 31, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Diff2: ");
										CommonEventParsing.GetData(eventData, 33, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Status:");
										CommonEventParsing.GetData(eventData, 35, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-5 Bypass Valve Test:");
									CommonEventParsing.GetData(eventData, 36, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 36, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 37, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 39, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Status:");
										// The bypass valve's one-bit flag at byte 41 comes right
										// before the unloader status at 42.
										CommonEventParsing.GetData(eventData, 41, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-6 Unloader Test:");
									CommonEventParsing.GetData(eventData, 42, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 42, 0, 8, false) != 0)
									{
										// The unloader block has an RTS temperature at 43, then
										// three readings at 45, 47 and 49, the last ending at byte
										// 50.
										sb.Append(" - RTS: ");
										CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", A: ");
										CommonEventParsing.GetData(eventData, 45, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 47, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 49, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}

					case 52:
						{
							// For 52-byte records the system type decides the layout. When
							// DCXUtils.DCXSysType equals the value tested here, the bytes are read
							// with the 42-byte sensor and actuator layout plus a low charge test.
							// Every other system type uses the compressor and valve layout further
							// down.
							if (DCXUtils.DCXSysType == SystemType.AIRSQUIRE_MURPHY)
							{
								// The offsets up to byte 40 match the 42-byte layout, test for
								// test.
								switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
								{
									// 6
									case 6:
										sb.Append("P6-0 Discharge Thermistor Test:");
										CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("P6-1 Evaporator Temperature Sensor Test:");
										CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("P6-2 Discharge Pressure Sensor Test:");
										CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("P6-3 Suction Pressure Sensor Test:");
										CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("P6-4 Flashtank Pressure Sensor Test:");
										CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("P6-5 USV:");
										CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) != 0)
										{
											sb.Append("- Current: ");
											CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										}
										sb.Append("\n      ");
										sb.Append("P6-6 VFD Test: ");
										CommonEventParsing.GetData(eventData, 13, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 13, 0, 8, false) != 0)
										{
											sb.Append("- dPressure: ");
											CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 16, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										}
										sb.Append("\n      ");
										sb.Append("P6-7 HPXV Test:");
										CommonEventParsing.GetData(eventData, 20, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 20, 0, 8, false) != 0)
										{
											sb.Append("- dPressure: ");
											CommonEventParsing.GetData(eventData, 21, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 23, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 25, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										}
										sb.Append("\n      ");
										sb.Append("P6-8 EVXV Test:");
										CommonEventParsing.GetData(eventData, 27, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 27, 0, 8, false) != 0)
										{
											sb.Append("- dPressure: ");
											CommonEventParsing.GetData(eventData, 28, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 30, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										}
										sb.Append("\n      ");
										sb.Append("P6-9 ESV Test:");
										CommonEventParsing.GetData(eventData, 34, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 34, 0, 8, false) != 0)
										{
											sb.Append("- dPressure: ");
											CommonEventParsing.GetData(eventData, 35, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 37, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", ");
											CommonEventParsing.GetData(eventData, 39, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										}
										sb.Append("\n      ");
										// The low charge test prints at most one of three results.
										// It reads bytes 41, 45 and 46 in that order and stops at
										// the first one that applies.
										sb.Append("P6-10 Low Charge Test:");
										// A nonzero byte 41 is decoded with a list that has no 0
										// entry, and the break after it ends the group. For
										// example, byte 41 = 2 prints the Fail text, and bytes 45
										// and 46 are never read.
										if (CommonEventParsing.GetValue(eventData, 41, 0, 8, false) != 0)
										{
											CommonEventParsing.GetData(eventData, 41, 0, 8, DataFormats.STRINGSET, ref sb, 0, "2= Fail , 3= Pass ", false, true, true, false, false);
											// This break leaves only the inner switch. Control
											// then reaches the break after that switch, which
											// leaves the length-52 case, so nothing more is
											// appended.
											break;
										}
										// Reached only when byte 41 is 0. Byte 45 is decoded with
										// its own Not Run/Fail/Pass list.
										CommonEventParsing.GetData(eventData, 45, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run, 2= Fail , 3= Pass ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 45, 0, 8, false) != 0)
										{
											// A nonzero byte 45 ends the test after its status.
											// Only a zero in byte 45 leads on to the reason text
											// in byte 46.
											break;
										}
										// Byte 46 selects the reason text. Its list maps 0 to an
										// empty label, so a 0 adds nothing visible after the
										// heading.
										CommonEventParsing.GetData(eventData, 46, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= , 1=- Delta Temperature , 2=- Delta Pressure , 3=- System Sensor Condition", false, true, true, false, false);
										break;
								} // switch
								// Leaves the length-52 case so that the general 52-byte layout
								// below is not also appended for this system type.
								break;
							}

							// Other system types reach this switch: group 6 as compressor tests
							// whose blocks end in a flag byte holding four one-bit results. For
							// example, byte 8 holds current limit, pressure limit, HPS cycle and
							// CPC validity at bit positions 0 to 3.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Compressor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Current Limit Status:");
										// Four 1-bit reads from byte 8, at positions 0, 1, 2 and
										// 3, decode each flag on its own, so any mix can be
										// reported; each value is 0 or 1 and maps to one of two
										// labels.
										CommonEventParsing.GetData(eventData, 8, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Pressure Limit Status:");
										CommonEventParsing.GetData(eventData, 8, 1, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("HPS Cycle Status:");
										CommonEventParsing.GetData(eventData, 8, 2, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("CPC Sensor Validity:");
										// CPC validity uses the validate wording list instead of
										// the activate list, but it is still a single bit at
										// position 3.
										CommonEventParsing.GetData(eventData, 8, 3, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not validate , 1= Validated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-1 Low Speed Compressor Test:");
									// The low-speed status at byte 9 follows the compressor's flag
									// byte at 8; its own flag byte is 16.
									CommonEventParsing.GetData(eventData, 9, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 9, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Current Limit Status:");
										CommonEventParsing.GetData(eventData, 16, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Pressure Limit Status:");
										CommonEventParsing.GetData(eventData, 16, 1, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("HPS Cycle Status:");
										CommonEventParsing.GetData(eventData, 16, 2, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("CPC Sensor Validity:");
										CommonEventParsing.GetData(eventData, 16, 3, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not validate , 1= Validated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-2 Suction Modulation Valve (Open) Test:");
									CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The open-valve test holds six step readings at 18 to 28, two
									// pressure differences at 30 and 32, and a flag byte at 34
									// that ends the block.
									if (CommonEventParsing.GetValue(eventData, 17, 0, 8, false) != 0)
									{
										sb.Append("- A Step1: ");
										CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B Step1: ");
										CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C Step1: ");
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", A Step2: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B Step2: ");
										CommonEventParsing.GetData(eventData, 26, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C Step2: ");
										CommonEventParsing.GetData(eventData, 28, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										// The two CPC pressure differences go on a separate
										// indented line from the six step readings.
										sb.Append("CPC Pressure Diff1: ");
										CommonEventParsing.GetData(eventData, 30, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", CPC Pressure Diff2: ");
										CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Current Limit Status:");
										CommonEventParsing.GetData(eventData, 34, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Pressure Limit Status:");
										CommonEventParsing.GetData(eventData, 34, 1, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("HPS Cycle Status:");
										CommonEventParsing.GetData(eventData, 34, 2, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("CPC Sensor Validity:");
										CommonEventParsing.GetData(eventData, 34, 3, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not validate , 1= Validated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-3 Quench Valve Test:");
									// The quench valve block at 35 to 39 has the same shape as in
									// the 51-byte layout, only at different offsets.
									CommonEventParsing.GetData(eventData, 35, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 35, 0, 8, false) != 0)
									{
										sb.Append("- Amb: ");
										CommonEventParsing.GetData(eventData, 36, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Temp Change: ");
										CommonEventParsing.GetData(eventData, 38, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-4 Suction Modulation Valve (Closed) Test:");
									// In this layout the closed-valve and bypass tests report only
									// their status bytes, at 40 and 41.
									CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-5 Bypass Valve Test:");
									CommonEventParsing.GetData(eventData, 41, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-6 Unloader Test:");
									CommonEventParsing.GetData(eventData, 42, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The unloader block at 42 to 50 matches the 51-byte layout,
									// so the last byte used here is 50.
									if (CommonEventParsing.GetValue(eventData, 42, 0, 8, false) != 0)
									{
										sb.Append(" - RTS: ");
										CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", A: ");
										CommonEventParsing.GetData(eventData, 45, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 47, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 49, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}

									break;
							} // switch
							break;
						}

					case 53:
						{
							// A 53-byte record can hold group 6 or group 11. Group 6 here is a
							// compressor and valve set like the 52-byte one, with shorter open and
							// closed valve blocks. Group 11 is the 46-byte P20 layout plus CSV and
							// IPT tests.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Compressor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-1 Low Speed Compressor Test:");
									CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 8, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-2 Suction Modulation Valve (Open) Test:");
									CommonEventParsing.GetData(eventData, 15, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The open-valve test here has A, B and a difference at 16, 18
									// and 20, followed by a flag byte at 22.
									if (CommonEventParsing.GetValue(eventData, 15, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 16, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Diff: ");
										CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Current Limit Status:");
										CommonEventParsing.GetData(eventData, 22, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Pressure Limit Status:");
										CommonEventParsing.GetData(eventData, 22, 1, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("HPS Cycle Status:");
										CommonEventParsing.GetData(eventData, 22, 2, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("CPC Sensor Validity:");
										CommonEventParsing.GetData(eventData, 22, 3, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not validate , 1= Validated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Current limit when full open:");
										// A fifth flag is read from bit position 4 of byte 22,
										// using the validate wording list; the other layouts read
										// only positions 0 to 3.
										CommonEventParsing.GetData(eventData, 22, 4, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not validate , 1= Validated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-3 Quench Valve Test:");
									CommonEventParsing.GetData(eventData, 23, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 23, 0, 8, false) != 0)
									{
										sb.Append("- Amb: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Temp Change: ");
										CommonEventParsing.GetData(eventData, 26, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-4 Suction Modulation Valve (Closed) Test:");
									CommonEventParsing.GetData(eventData, 28, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The closed-valve test has A, B and a pressure difference at
									// bytes 29, 31 and 33, and its four flags follow at byte 35.
									if (CommonEventParsing.GetValue(eventData, 28, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 29, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 31, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Pressure Difference: ");
										CommonEventParsing.GetData(eventData, 33, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Current Limit Status:");
										CommonEventParsing.GetData(eventData, 35, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Pressure Limit Status:");
										CommonEventParsing.GetData(eventData, 35, 1, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("HPS Cycle Status:");
										CommonEventParsing.GetData(eventData, 35, 2, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("CPC Sensor Validity:");
										CommonEventParsing.GetData(eventData, 35, 3, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not validate , 1= Validated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-5 Bypass Valve Test:");
									// The bypass and unloader blocks from byte 36 onward use the
									// same offsets as the 51-byte layout.
									CommonEventParsing.GetData(eventData, 36, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 36, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 37, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 39, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Status:");
										CommonEventParsing.GetData(eventData, 41, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-6 Unloader Test:");
									CommonEventParsing.GetData(eventData, 42, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 42, 0, 8, false) != 0)
									{
										sb.Append(" - RTS: ");
										CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", A: ");
										CommonEventParsing.GetData(eventData, 45, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 47, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 49, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}

									break;
							} // switch
							// Group 11 in this layout uses the 46-byte offsets up to the
							// calibration voltage. The N2 check current float then starts at byte
							// 41, right after its status at 40, and two more tests follow at 45
							// and 50.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 11
								case 11:
									sb.Append("P20-0 Membrane Pressure Transducer Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-0 Transducer is valid:");
										CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Fail , 1= Pass ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("P20-0 Transducer reads close to 0 PSIG:");
										CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Fail , 1= Pass ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-1 Air Compressor Test:");
									CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 4, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-1 Current(Amps):");
										CommonEventParsing.GetFloatData(eventData, 5, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("P20-1 System Pressure(PSI): ");
										CommonEventParsing.GetFloatData(eventData, 9, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("P20-1 Contractor Current(Amps): ");
										CommonEventParsing.GetFloatData(eventData, 13, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-2 Fresh Air Solenoid Test:");
									CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 17, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-2 EA Current(Amps): ");
										CommonEventParsing.GetFloatData(eventData, 18, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("P20-2 System Pressure Delta(PSI): ");
										CommonEventParsing.GetFloatData(eventData, 22, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-3 Water Drain Valve Test:");
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-3 WDV Current(Amps): ");
										CommonEventParsing.GetFloatData(eventData, 27, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("P20-3 System Pressure Delta(PSI): ");
										CommonEventParsing.GetFloatData(eventData, 31, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-4 CO2 and O2 Sensor Calibration Test:");
									CommonEventParsing.GetData(eventData, 35, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 35, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-4 O2 Calibration Span Voltage(Volts): ");
										CommonEventParsing.GetFloatData(eventData, 36, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-5 N2 Check Test:");
									CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 40, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-5 EN Current(Amps): ");
										// Because this float starts at 41, it ends at 44, which
										// frees byte 45 for the CSV status.
										CommonEventParsing.GetFloatData(eventData, 41, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-6 CSV Test:");
									// The CSV status at byte 45 gates one current float at bytes
									// 46 to 49.
									CommonEventParsing.GetData(eventData, 45, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 45, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-6 CSV Current(Amps): ");
										CommonEventParsing.GetFloatData(eventData, 46, 0, 32, DataFormats.FLOAT, ref sb, 4, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P20-7 IPT Test:");
									// The IPT status at byte 50 has two pass/fail sub-results at
									// 51 and 52, the last byte of the record, decoded with the
									// same 0/1 list as the membrane transducer.
									CommonEventParsing.GetData(eventData, 50, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 50, 0, 8, false) != 0)
									{
										sb.Append("\n      ");
										sb.Append("P20-7 Transducer is valid:");
										CommonEventParsing.GetData(eventData, 51, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Fail , 1= Pass ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("P20-7 Transducer reads close to 0 PSIG:");
										CommonEventParsing.GetData(eventData, 52, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Fail , 1= Pass ", false, true, true, false, false);
									}
									break;
							} // switch
							break;
						}

					case 54:
						{
							// A 54-byte record holds the 50-byte group 6 set, with two more
							// suction ratios added to the TXV test from bytes 50 to 53, after the
							// LIV and EVXV blocks.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Discharge Thermistor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-1 Suction Temperature Sensor Test:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-2 Discharge Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-3 Suction Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-4 Compressor Current Draw Test:");
									CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0)
									{
										sb.Append("- Comp Current 0: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Comp Current 1: ");
										CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Amb: ");
										CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Board Temp: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-5 ESMV Test:");
									CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 17, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 19, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-6 Economizer Valve Test:");
									CommonEventParsing.GetData(eventData, 21, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 21, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-7 Unloader Valve Test:");
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 29, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-8 TXV Boost/Bypass Circuit Test:");
									CommonEventParsing.GetData(eventData, 31, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 31, 0, 8, false) != 0)
									{
										sb.Append("- Suction Ratio 0: ");
										CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 1: ");
										CommonEventParsing.GetData(eventData, 34, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Suction Ratio 2: ");
										CommonEventParsing.GetData(eventData, 36, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 3: ");
										CommonEventParsing.GetData(eventData, 38, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										// Ratios 4 and 5 are read from bytes 50 and 52, past the
										// EVXV readings at 46 to 49, so the TXV line draws on two
										// separate parts of the record.
										sb.Append("  Suction Ratio 4: ");
										CommonEventParsing.GetData(eventData, 50, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 5: ");
										CommonEventParsing.GetData(eventData, 52, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-9 LIV Test:");
									// The LIV and EVXV tests keep their 50-byte offsets, 40 and
									// 45, even though the TXV line prints later values.
									CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 40, 0, 8, false) != 0)
									{
										sb.Append("- Change Rate Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 41, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Change Rate Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-10 EVXV Test:");
									CommonEventParsing.GetData(eventData, 45, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 45, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 46, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 48, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}
					case 56:
						{
							// A 56-byte record holds group 6 with compressor, valve, unloader,
							// second quench and supply temperature tests. Bytes 8 to 15 are not
							// read, and the test list ends with the supply temperature change test
							// at byte 54.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Compressor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-2 Suction Modulation Valve (Open) Test:");
									// The open-valve test here starts at byte 16 because the
									// low-speed compressor block of other layouts is absent.
									CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 17, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 19, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										// The flag is introduced with " Status =" on the same
										// line, not on its own line as in the 51-byte layout.
										sb.Append(" Status =");
										CommonEventParsing.GetData(eventData, 21, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-3 Quench Valve Test:");
									CommonEventParsing.GetData(eventData, 23, 0, 16, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 23, 0, 16, false) != 0)
									{
										sb.Append("- Amb: ");
										CommonEventParsing.GetData(eventData, 25, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Temp Change: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-4 Suction Modulation Valve (Closed) Test:");
									CommonEventParsing.GetData(eventData, 29, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 29, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 30, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append("\n      ");
										// The closed-valve test prints STS and RTS, then a fixed
										// line stating that Diff1, Diff2 and Status cannot be
										// decoded; no bytes are read for them.
										sb.Append("Diff1: Cannot be decoded, Diff2: Cannot be decoded, Status: Cannot be decoded");
									}
									sb.Append("\n      ");
									sb.Append("P6-5 Bypass Valve Test: ");
									// The bypass block at 34 to 39 ends with a one-bit flag at
									// byte 39.
									CommonEventParsing.GetData(eventData, 34, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 34, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 35, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 37, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(" Status =");
										CommonEventParsing.GetData(eventData, 39, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-6 Unloader Test:");
									CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 40, 0, 8, false) != 0)
									{
										// The unloader readings A, B and C are at 43, 45 and 47,
										// and its RTS is read last, from byte 41 just after the
										// status at 40.
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 45, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 47, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 41, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-7 Second Quench Value Test:");
									// Second quench valve: status at 49, ambient at 50 and
									// temperature change at 52, the same shape as the first quench
									// block.
									CommonEventParsing.GetData(eventData, 49, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 49, 0, 8, false) != 0)
									{
										sb.Append("- Amb: ");
										CommonEventParsing.GetData(eventData, 50, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Temp Change: ");
										CommonEventParsing.GetData(eventData, 52, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-8 Supply Temp Change Test:");
									// The supply temperature change status at byte 54 gates one
									// temperature change reading at byte 55.
									CommonEventParsing.GetData(eventData, 54, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 54, 0, 8, false) != 0)
									{
										sb.Append("- Temp Change: ");
										CommonEventParsing.GetData(eventData, 55, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									break;
							} // switch
							break;
						}
					case 57:
						{
							// A 57-byte record uses the same offsets and headings as the 56-byte
							// layout, test for test.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Compressor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-2 Suction Modulation Valve (Open) Test:");
									// As in the 56-byte layout, the open-valve status is at byte
									// 16 and its one-bit flag at byte 21.
									CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 17, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 19, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(" Status =");
										CommonEventParsing.GetData(eventData, 21, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-3 Quench Valve Test:");
									CommonEventParsing.GetData(eventData, 23, 0, 16, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 23, 0, 16, false) != 0)
									{
										sb.Append("- Amb: ");
										CommonEventParsing.GetData(eventData, 25, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Temp Change: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-4 Suction Modulation Valve (Closed) Test:");
									CommonEventParsing.GetData(eventData, 29, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 29, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 30, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append("\n      ");
										// The closed-valve test again prints the fixed
										// cannot-be-decoded line instead of reading Diff1, Diff2
										// and Status.
										sb.Append("Diff1: Cannot be decoded, Diff2: Cannot be decoded, Status: Cannot be decoded");
									}
									sb.Append("\n      ");
									sb.Append("P6-5 Bypass Valve Test:");
									CommonEventParsing.GetData(eventData, 34, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 34, 0, 8, false) != 0)
									{
										sb.Append("- STS: ");
										CommonEventParsing.GetData(eventData, 35, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 37, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(" Status =");
										CommonEventParsing.GetData(eventData, 39, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-6 Unloader Test:");
									CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 40, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 45, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 47, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 41, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-7 Second Quench Value Test:");
									// The second quench and supply temperature blocks sit at 49
									// and 54, exactly as in the 56-byte layout.
									CommonEventParsing.GetData(eventData, 49, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 49, 0, 8, false) != 0)
									{
										sb.Append("- Amb: ");
										CommonEventParsing.GetData(eventData, 50, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Temp Change: ");
										CommonEventParsing.GetData(eventData, 52, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-8 Supply Temp Change Test:");
									CommonEventParsing.GetData(eventData, 54, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 54, 0, 8, false) != 0)
									{
										sb.Append("- Temp Change: ");
										CommonEventParsing.GetData(eventData, 55, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									break;
							} // switch
							break;
						}
					case 63:
						{
							// A 63-byte record holds group 6 as in the 54-byte layout. When bit 3
							// of byte 54 is 1, the ESMV and economizer tests are replaced by
							// alternative reports, whose extra pressure deltas sit at bytes 55 to
							// 62.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Discharge Thermistor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-1 Suction Temperature Sensor Test:");
									CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-2 Discharge Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-3 Suction Pressure Sensor Test:");
									CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-4 Compressor Current Draw Test:");
									CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0)
									{
										sb.Append("- Comp Current 0: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Comp Current 1: ");
										CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Amb: ");
										CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Board Temp: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", RTS: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									// Bit position 3 of byte 54 selects one of two versions of
									// test P6-5. The != 1 and == 1 checks are complements, so
									// exactly one version is printed.
									if (CommonEventParsing.GetValue(eventData, 54, 3, 1, false) != 1)
									{
										sb.Append("P6-5 ESMV Test:");
										CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										sb.Append("\n      ");
										if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 0)
										{
											// In the standard version the suction pressures go on
											// their own line, without the leading dash used in
											// other layouts.
											sb.Append("Suction Pressure 0: ");
											CommonEventParsing.GetData(eventData, 17, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", Suction Pressure 1: ");
											CommonEventParsing.GetData(eventData, 19, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										}
									}
									if (CommonEventParsing.GetValue(eventData, 54, 3, 1, false) == 1)
									{
										// In the alternative version the heading depends on bits 0
										// and 1 of byte 54. If that two-bit field is zero, the
										// leak back heading is printed with the byte 16 status; a
										// set bit 0 adds a low-ambient note and a set bit 1 a fail
										// note. For example, bits 0 and 1 both set print both
										// notes one after the other.
										if (CommonEventParsing.GetValue(eventData, 54, 0, 2, false) == 0)
										{
											sb.Append("P6-5 Compressor Leak back Test:");
											CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										}
										if (CommonEventParsing.GetValue(eventData, 54, 0, 1, false) == 1)
										{
											sb.Append("P6-5 P Up/Down: NOT RUN/LOW AMBIENT");
										}
										if (CommonEventParsing.GetValue(eventData, 54, 1, 1, false) == 1)
										{
											sb.Append("P6-5 P Up/Down: FAIL");
										}
										// The alternative version always lists five readings:
										// deltas at 57 and 59, the suction pressures at 17 and 19
										// shared with the standard version, and a third pressure
										// at 55.
										sb.Append("\n      ");
										sb.Append("     Suction Pressure Delta 0: ");
										CommonEventParsing.GetData(eventData, 57, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("     Suction Pressure Delta 1: ");
										CommonEventParsing.GetData(eventData, 59, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("     Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 17, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("     Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 19, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("     Suction Pressure 2: ");
										CommonEventParsing.GetData(eventData, 55, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									// The same bit 3 of byte 54 chooses between the standard and
									// alternative economizer reports.
									if (CommonEventParsing.GetValue(eventData, 54, 3, 1, false) != 1)
									{
										sb.Append("P6-6 Economizer Valve Test:");
										CommonEventParsing.GetData(eventData, 21, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										if (CommonEventParsing.GetValue(eventData, 21, 0, 8, false) != 0)
										{
											sb.Append("- Suction Pressure 0: ");
											CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
											sb.Append(", Suction Pressure 1: ");
											CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										}
									}
									if (CommonEventParsing.GetValue(eventData, 54, 3, 1, false) == 1)
									{
										// Bit 2 of byte 54 marks a low-ambient skip. When it is
										// set, the byte 21 status is not decoded, and because the
										// two checks are complements exactly one heading appears.
										if (CommonEventParsing.GetValue(eventData, 54, 2, 1, false) == 1)
										{
											sb.Append("P6-6 Economizer Valve Test: NOT RUN/LOW AMBIENT");
										}
										if (CommonEventParsing.GetValue(eventData, 54, 2, 1, false) != 1)
										{
											sb.Append("P6-6 Economizer Valve Test:");
											CommonEventParsing.GetData(eventData, 21, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
										}
										sb.Append("\n      ");
										// The alternative economizer report lists delta 1 from
										// byte 61 and the same two pressures, at 22 and 24, as the
										// standard report.
										sb.Append("     Suction Pressure Delta 1: ");
										CommonEventParsing.GetData(eventData, 61, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("     Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("     Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									// From the unloader test on, the 63-byte layout matches the
									// 54-byte one, including ratios 4 and 5 at bytes 50 and 52.
									sb.Append("P6-7 Unloader Valve Test:");
									CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 29, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-8 TXV Boost/Bypass Circuit Test:");
									CommonEventParsing.GetData(eventData, 31, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 31, 0, 8, false) != 0)
									{
										sb.Append("- Suction Ratio 0: ");
										CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 1: ");
										CommonEventParsing.GetData(eventData, 34, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Suction Ratio 2: ");
										CommonEventParsing.GetData(eventData, 36, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 3: ");
										CommonEventParsing.GetData(eventData, 38, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("  Suction Ratio 4: ");
										CommonEventParsing.GetData(eventData, 50, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Ratio 5: ");
										CommonEventParsing.GetData(eventData, 52, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-9 LIV Test:");
									CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 40, 0, 8, false) != 0)
									{
										sb.Append("- Change Rate Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 41, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Change Rate Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-10 EVXV Test:");
									CommonEventParsing.GetData(eventData, 45, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 45, 0, 8, false) != 0)
									{
										sb.Append("- Suction Pressure 0: ");
										CommonEventParsing.GetData(eventData, 46, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", Suction Pressure 1: ");
										CommonEventParsing.GetData(eventData, 48, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									break;
							} // switch
							break;
						}
					case 79:
						{
							// A 79-byte record holds the 52-byte compressor and valve layout
							// (bytes 1 to 50) followed by five solenoid valve tests starting at
							// byte 52. Each is a status byte, a 16-bit minute count and a 16-bit
							// temperature delta, so the statuses step by five: 52, 57, 62, 67, 72.
							switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
							{
								// 6
								case 6:
									sb.Append("P6-0 Compressor Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									// The compressor block with its flag byte at 8 repeats the
									// 52-byte layout exactly.
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Current Limit Status:");
										CommonEventParsing.GetData(eventData, 8, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Pressure Limit Status:");
										CommonEventParsing.GetData(eventData, 8, 1, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("HPS Cycle Status:");
										CommonEventParsing.GetData(eventData, 8, 2, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("CPC Sensor Validity:");
										CommonEventParsing.GetData(eventData, 8, 3, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not validate , 1= Validated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-1 Low Speed Compressor Test:");
									CommonEventParsing.GetData(eventData, 9, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 9, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Current Limit Status:");
										CommonEventParsing.GetData(eventData, 16, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Pressure Limit Status:");
										CommonEventParsing.GetData(eventData, 16, 1, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("HPS Cycle Status:");
										CommonEventParsing.GetData(eventData, 16, 2, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("CPC Sensor Validity:");
										CommonEventParsing.GetData(eventData, 16, 3, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not validate , 1= Validated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-2 Suction Modulation Valve (Open) Test:");
									CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 17, 0, 8, false) != 0)
									{
										sb.Append("- A Step1: ");
										CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B Step1: ");
										CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C Step1: ");
										CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", A Step2: ");
										CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B Step2: ");
										CommonEventParsing.GetData(eventData, 26, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C Step2: ");
										CommonEventParsing.GetData(eventData, 28, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("CPC Pressure Diff1: ");
										CommonEventParsing.GetData(eventData, 30, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", CPC Pressure Diff2: ");
										CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append("\n      ");
										sb.Append("Current Limit Status:");
										CommonEventParsing.GetData(eventData, 34, 0, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("Pressure Limit Status:");
										CommonEventParsing.GetData(eventData, 34, 1, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("HPS Cycle Status:");
										CommonEventParsing.GetData(eventData, 34, 2, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not activate , 1= Activated ", false, true, true, false, false);
										sb.Append("\n      ");
										sb.Append("CPC Sensor Validity:");
										CommonEventParsing.GetData(eventData, 34, 3, 1, DataFormats.STRINGSET, ref sb, 0, "0= Did not validate , 1= Validated ", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-3 Quench Valve Test:");
									CommonEventParsing.GetData(eventData, 35, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 35, 0, 8, false) != 0)
									{
										sb.Append("- Amb: ");
										CommonEventParsing.GetData(eventData, 36, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", Temp Change: ");
										CommonEventParsing.GetData(eventData, 38, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-4 Suction Modulation Valve (Closed) Test:");
									// As in the 52-byte layout, the closed-valve and bypass tests
									// here report only their status bytes, at 40 and 41.
									CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-5 Bypass Valve Test:");
									CommonEventParsing.GetData(eventData, 41, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("P6-6 Unloader Test:");
									CommonEventParsing.GetData(eventData, 42, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 42, 0, 8, false) != 0)
									{
										// Unlike the 51- to 53-byte layouts, this unloader line
										// starts with "- " and no leading space.
										sb.Append("- RTS: ");
										CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
										sb.Append(", A: ");
										CommonEventParsing.GetData(eventData, 45, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 47, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 49, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-7 HLSV Open Test:");
									// The first solenoid test starts at byte 52; byte 51 is not
									// read.
									CommonEventParsing.GetData(eventData, 52, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 52, 0, 8, false) != 0)
									{
										sb.Append("- Time: ");
										// Time is a whole minute count (UINT, precision 0), and "
										// min" is appended right after it, before the delta.
										CommonEventParsing.GetData(eventData, 53, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(" min");
										sb.Append(", Delta T: ");
										// Each solenoid delta sets the final GetData flag to true,
										// like the other temperature deltas in this file.
										CommonEventParsing.GetData(eventData, 55, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									sb.Append("P6-8 RLSV Close Test:");
									CommonEventParsing.GetData(eventData, 57, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 57, 0, 8, false) != 0)
									{
										sb.Append("- Time: ");
										CommonEventParsing.GetData(eventData, 58, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(" min");
										sb.Append(", Delta T: ");
										CommonEventParsing.GetData(eventData, 60, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
										sb.Append("\n      ");
										// The RLSV close test also shows a remote return
										// temperature, read from bytes 77 and 78, after the last
										// valve block at 72 to 76.
										sb.Append("     Remote Ret T: ");
										CommonEventParsing.GetData(eventData, 77, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									}
									sb.Append("\n      ");
									sb.Append("P6-9 RLSV Open Test:");
									// RLSV open at 62 to 66 follows RLSV close at 57 to 61 with
									// the same five-byte shape.
									CommonEventParsing.GetData(eventData, 62, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 62, 0, 8, false) != 0)
									{
										sb.Append("- Time: ");
										CommonEventParsing.GetData(eventData, 63, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(" min");
										sb.Append(", Delta T: ");
										CommonEventParsing.GetData(eventData, 65, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									sb.Append("P6-10 RSMV Close Test:");
									CommonEventParsing.GetData(eventData, 67, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 67, 0, 8, false) != 0)
									{
										sb.Append("- Time: ");
										CommonEventParsing.GetData(eventData, 68, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(" min");
										sb.Append(", Delta T: ");
										CommonEventParsing.GetData(eventData, 70, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									sb.Append("\n      ");
									sb.Append("P6-11 HLSV Close Test:");
									// The HLSV close block at 72 to 76 is the last valve block;
									// only the remote return temperature lies beyond it.
									CommonEventParsing.GetData(eventData, 72, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 72, 0, 8, false) != 0)
									{
										sb.Append("- Time: ");
										CommonEventParsing.GetData(eventData, 73, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
										sb.Append(" min");
										sb.Append(", Delta T: ");
										CommonEventParsing.GetData(eventData, 75, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
									}
									break;
							} // switch
							break;
						}
					// A 49-byte record matches no decoding, so the result for it is an empty
					// string.
					case 49:
						break;

					// default
					default:

						// Any length without its own case, including lengths below 2 and those
						// between the listed ones, is decoded by group number alone, using the
						// fullest layout of each group. Eleven separate switches test byte 0 for
						// groups 0 to 10, so at most one of them appends text, and group numbers
						// above 10 produce nothing.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 0
							case 0:
								// Group 0 is decoded as in the 2-byte layout: one detection status
								// at byte 1.
								sb.Append("P0-0: RMU Detection status:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Not Present , 3= Present ", false, true, true, false, false);
								break;
						} // switch


						// Group 1 uses the 22-byte layout, including the remote heater test at
						// byte 15.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 1
							case 1:
								sb.Append("P1-0 Heaters On Test:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
								{
									sb.Append("- A: ");
									CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", B: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", C: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P1-1 Heaters Off Test:");
								CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 8, 0, 8, false) != 0)
								{
									sb.Append("- A: ");
									CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", B: ");
									CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", C: ");
									CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P1-2 Remote Heater Test:");
								CommonEventParsing.GetData(eventData, 15, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 14, 0, 8, false) != 0)
								{
									sb.Append("- A: ");
									CommonEventParsing.GetData(eventData, 16, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", B: ");
									CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Voltage: ");
									// The remote heater voltage is formatted as SINT10 with one
									// decimal, the same scaling as in the 22-byte layout.
									CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.SINT10, ref sb, 1, "", false, true, true, false, false);
								}
								break;
						} // switch

						// Group 2 uses the 16-byte layout. There is no byte 16 heading choice, so
						// the On/Off headings are always used.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 2
							case 2:
								{
									sb.Append("P2-0 Condenser On Test:");
									CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0,
										"0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 3, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 5, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", WPS: ");
										// The WPS flag at byte 2 prints Off for 0 and On for any
										// other value, exactly as in the 16- and 17-byte layouts.
										if (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) == 0)
										{
											sb.Append("Off");
										}
										if (CommonEventParsing.GetValue(eventData, 2, 0, 8, false) != 0)
										{
											sb.Append("On");
										}
									}
									sb.Append("\n      ");
									sb.Append("P2-1 Condenser Off Test:");
									CommonEventParsing.GetData(eventData, 9, 0, 8, DataFormats.STRINGSET, ref sb, 0,
										"0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
									if (CommonEventParsing.GetValue(eventData, 9, 0, 8, false) != 0)
									{
										sb.Append("- A: ");
										CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", B: ");
										CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
										sb.Append(", C: ");
										CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									}
								}
								break;
						} // switch
						// Group 3 uses the 15-byte offsets: the on test at byte 1 and the off test
						// at byte 8.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 3
							case 3:
								sb.Append("P3-0 Low Evap On Test:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
								{
									sb.Append("- A: ");
									CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", B: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", C: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P3-1 Low Evap Off Test:");
								CommonEventParsing.GetData(eventData, 8, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 8, 0, 8, false) != 0)
								{
									sb.Append("- A: ");
									CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", B: ");
									CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", C: ");
									CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								break;
						} // switch
						// Group 4 uses the 26-byte layout, with the ratio at byte 8 and the remote
						// evaporator fans test at byte 17.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 4
							case 4:
								sb.Append("P4-0 High Evap On Test:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
								{
									sb.Append("- A: ");
									CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", B: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", C: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Ratio: ");
									CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, "", false, true, true, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P4-1 High Evap Off Test:");
								CommonEventParsing.GetData(eventData, 10, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 10, 0, 8, false) != 0)
								{
									sb.Append("- A: ");
									CommonEventParsing.GetData(eventData, 11, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", B: ");
									CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", C: ");
									CommonEventParsing.GetData(eventData, 15, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P4-2 Remote Evap Fans On Test:");
								CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 17, 0, 8, false) != 0)
								{
									sb.Append("- A: ");
									CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", B: ");
									CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append("\n      ");
									sb.Append("     Freq: ");
									// Frequency at 22 and voltage at 24 are shown as in the
									// 26-byte layout: a whole number, then one decimal.
									CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT, ref sb, 0, "", false, true, true, false, false);
									sb.Append(", Volt: ");
									CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT10, ref sb, 1, "", false, true, true, false, false);
								}
								break;
						} // switch

						// Group 5 uses the 38-byte layout, with the fan direction, remote probe,
						// P5-7 to P5-9 and humidity tests.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 5
							case 5:
								sb.Append("P5 Probe Test: P5-0:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								sb.Append(", P5-1:");
								CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								sb.Append(", P5-2:");
								CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								sb.Append("\n      ");
								sb.Append("STS: ");
								CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
								sb.Append(", RTS: ");
								CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
								sb.Append(", SRS: ");
								CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
								sb.Append(", RRS: ");
								CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
								sb.Append("\n      ");
								sb.Append("P5-3 Evap Fan Dir Test:");
								CommonEventParsing.GetData(eventData, 12, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 12, 0, 8, false) != 0)
								{
									sb.Append("- Temp Delta: ");
									CommonEventParsing.GetData(eventData, 13, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
								}
								sb.Append("\n      ");
								sb.Append("P5 Remote Probe Test: P5-4:");
								CommonEventParsing.GetData(eventData, 15, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								sb.Append(", P5-5:");
								CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								sb.Append(", P5-6:");
								CommonEventParsing.GetData(eventData, 17, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								// The remote readings depend on the P5-6 status at byte 17, as in
								// the 35- and 38-byte layouts.
								if (CommonEventParsing.GetValue(eventData, 17, 0, 8, false) != 0)
								{
									sb.Append("\n      ");
									sb.Append("Remote STS: ");
									CommonEventParsing.GetData(eventData, 18, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Remote RTS: ");
									CommonEventParsing.GetData(eventData, 20, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Remote SRS: ");
									CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append("\n      ");
									sb.Append("Remote T Delta: ");
									CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
								}
								sb.Append("\n      ");
								sb.Append("P5-7:");
								CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
								{
									sb.Append("- Temp Delta: ");
									CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, true);
								}
								sb.Append("\n      ");
								sb.Append("P5-8:");
								CommonEventParsing.GetData(eventData, 29, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 29, 0, 8, false) != 0)
								{
									sb.Append("- Pressure Delta: ");
									CommonEventParsing.GetData(eventData, 30, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P5-9:");
								CommonEventParsing.GetData(eventData, 32, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 32, 0, 8, false) != 0)
								{
									sb.Append("- Pressure Delta: ");
									CommonEventParsing.GetData(eventData, 33, 0, 16, DataFormats.TEMP100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P5 Humidity Sensor Test: P5-10:");
								CommonEventParsing.GetData(eventData, 35, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								sb.Append(", P5-11:");
								CommonEventParsing.GetData(eventData, 36, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								sb.Append(", P5-12:");
								CommonEventParsing.GetData(eventData, 37, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								break;
						} // switch
						// Group 6 uses the 54-byte layout, with ratios 4 and 5 at bytes 50 and 52
						// and the LIV and EVXV tests at 40 and 45.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 6
							case 6:
								sb.Append("P6-0 Discharge Thermistor Test:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								sb.Append("\n      ");
								sb.Append("P6-1 Suction Temperature Sensor Test:");
								CommonEventParsing.GetData(eventData, 2, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								sb.Append("\n      ");
								sb.Append("P6-2 Discharge Pressure Sensor Test:");
								CommonEventParsing.GetData(eventData, 3, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								sb.Append("\n      ");
								sb.Append("P6-3 Suction Pressure Sensor Test:");
								CommonEventParsing.GetData(eventData, 4, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								sb.Append("\n      ");
								sb.Append("P6-4 Compressor Current Draw Test:");
								CommonEventParsing.GetData(eventData, 5, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0)
								{
									sb.Append("- Comp Current 0: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Comp Current 1: ");
									CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append("\n      ");
									sb.Append("Amb: ");
									CommonEventParsing.GetData(eventData, 10, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Board Temp: ");
									CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", RTS: ");
									CommonEventParsing.GetData(eventData, 14, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P6-5 ESMV Test:");
								CommonEventParsing.GetData(eventData, 16, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 16, 0, 8, false) != 0)
								{
									sb.Append("- Suction Pressure 0: ");
									CommonEventParsing.GetData(eventData, 17, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Suction Pressure 1: ");
									CommonEventParsing.GetData(eventData, 19, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P6-6 Economizer Valve Test:");
								CommonEventParsing.GetData(eventData, 21, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 21, 0, 8, false) != 0)
								{
									sb.Append("- Suction Pressure 0: ");
									CommonEventParsing.GetData(eventData, 22, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Suction Pressure 1: ");
									CommonEventParsing.GetData(eventData, 24, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								// The trailing space in this heading puts a gap between the colon
								// and the decoded status.
								sb.Append("P6-7 Unloader Valve Test: ");
								CommonEventParsing.GetData(eventData, 26, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 26, 0, 8, false) != 0)
								{
									sb.Append("- Suction Pressure 0: ");
									CommonEventParsing.GetData(eventData, 27, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Suction Pressure 1: ");
									CommonEventParsing.GetData(eventData, 29, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P6-8 TXV Boost/Bypass Circuit Test: ");
								CommonEventParsing.GetData(eventData, 31, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 31, 0, 8, false) != 0)
								{
									sb.Append("- Suction Ratio 0: ");
									CommonEventParsing.GetData(eventData, 32, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Suction Ratio 1: ");
									CommonEventParsing.GetData(eventData, 34, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append("\n      ");
									sb.Append("Suction Ratio 2: ");
									CommonEventParsing.GetData(eventData, 36, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Suction Ratio 3: ");
									CommonEventParsing.GetData(eventData, 38, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append("  Suction Ratio 4: ");
									CommonEventParsing.GetData(eventData, 50, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Suction Ratio 5: ");
									CommonEventParsing.GetData(eventData, 52, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P6-9 LIV Test:");
								CommonEventParsing.GetData(eventData, 40, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 40, 0, 8, false) != 0)
								{
									sb.Append("- Change Rate Suction Pressure 0: ");
									CommonEventParsing.GetData(eventData, 41, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Change Rate Suction Pressure 1: ");
									CommonEventParsing.GetData(eventData, 43, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P6-10 EVXV Test:");
								CommonEventParsing.GetData(eventData, 45, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Fail , 3= Pass ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 45, 0, 8, false) != 0)
								{
									sb.Append("- Suction Pressure 0: ");
									CommonEventParsing.GetData(eventData, 46, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
									sb.Append(", Suction Pressure 1: ");
									CommonEventParsing.GetData(eventData, 48, 0, 16, DataFormats.SINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								break;
						} // switch

						// Group 7 uses the 11-byte layout: the closed test at byte 1 and the open
						// test at byte 6.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 7
							case 7:
								sb.Append("P7-0 HPS Closed Test:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
								{
									sb.Append("- Amb: ");
									CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Pressure: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								sb.Append("\n      ");
								sb.Append("P7-1 HPS Open Test:");
								CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 5, 0, 8, false) != 0)
								{
									sb.Append("- Amb: ");
									CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Pressure: ");
									CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.UINT100, ref sb, 2, string.Empty, false, true, false, false, false);
								}
								break;
						} // switch

						// Group 8 uses the 14-byte layout, with three perishable tests at bytes 1,
						// 6 and 11.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 8
							case 8:
								sb.Append("P8-0 Perishable Heat Test:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
								{
									sb.Append("- STS: ");
									CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Time: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
									sb.Append(" min");
								}
								sb.Append("\n      ");
								sb.Append("P8-1 Perishable Pulldown Test:");
								CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) != 0)
								{
									sb.Append("- STS: ");
									CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Time: ");
									CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
									sb.Append(" min");
								}
								sb.Append("\n      ");
								sb.Append("P8-2 Perishable Control Test:");
								CommonEventParsing.GetData(eventData, 11, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 11, 0, 8, false) != 0)
								{
									sb.Append("- SRS: ");
									CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
								}
								break;
						} // switch

						// Group 9 uses the 10-byte layout: the DTT status at byte 1 and four
						// readings from byte 2 on.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 9
							case 9:
								sb.Append("P9-0 DTT Open/Closed Test:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								sb.Append("\n      ");
								if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
								{
									sb.Append("DTT: ");
									CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Volts: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT100, ref sb, 2, string.Empty, false, true, true, true, false);
									sb.Append(", Freq: ");
									CommonEventParsing.GetData(eventData, 6, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
									sb.Append(", Minutes: ");
									CommonEventParsing.GetData(eventData, 8, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
								}
								break;
						} // switch

						// Group 10 uses the 14-byte layout, with three frozen tests at bytes 1, 6
						// and 11.
						switch (CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
						{
							// 10
							case 10:
								sb.Append("P10-0 Frozen Heat Test:");
								CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 1, 0, 8, false) != 0)
								{
									sb.Append("- STS: ");
									CommonEventParsing.GetData(eventData, 2, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Time: ");
									CommonEventParsing.GetData(eventData, 4, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
									sb.Append(" min");
								}
								sb.Append("\n      ");
								sb.Append("P10-1 Frozen Pulldown Test:");
								CommonEventParsing.GetData(eventData, 6, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 6, 0, 8, false) != 0)
								{
									sb.Append("- STS: ");
									CommonEventParsing.GetData(eventData, 7, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
									sb.Append(", Time: ");
									CommonEventParsing.GetData(eventData, 9, 0, 16, DataFormats.UINT, ref sb, 0, "", false, true, true, false, false);
									sb.Append(" min");
								}
								sb.Append("\n      ");
								sb.Append("P10-2 Frozen Control Test:");
								CommonEventParsing.GetData(eventData, 11, 0, 8, DataFormats.STRINGSET, ref sb, 0, "0= Not Run , 2= Failed , 3= Passed ", false, true, true, false, false);
								if (CommonEventParsing.GetValue(eventData, 11, 0, 8, false) != 0)
								{
									sb.Append("- RRS: ");
									CommonEventParsing.GetData(eventData, 12, 0, 16, DataFormats.TEMP100, ref sb, 2, "", false, true, true, false, false);
								}
								break;
						} // switch

						// Leaves the default branch after all eleven group switches have been
						// tried in turn.
						break;
				} // switch
			}
			catch (Exception)
			{
				// Any exception inside the decode throws away everything appended so far, and the
				// method returns an empty string instead of passing the error on.
				sb.Clear();
			}

			// The out parameter and the return value each take their own ToString of the same
			// builder, so both carry the same text, and both are empty after a caught exception.
			strOutput = sb.ToString();
			return sb.ToString();
		}
	}
}
