/*
 * Turns the payload of controlled-atmosphere event 54 into readable text: a fixed title, the
 * overall pre-trip status from byte 0, then eleven two-bit test results packed into bytes 1 to 3.
 * CommonEventParsing.GetData reads and formats each field and appends it to one StringBuilder, so
 * the order of the text is the order of the calls. The length argument only picks between two
 * branches whose calls and labels match; their status sets differ only in trailing spaces. Any
 * exception empties the builder and propagates, leaving strOutput unassigned.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 54
	// Description=Pre-trip termination
	// .... This event gets recorded when the automatic pre-trip is terminated.
	// .... data0 = 0x00 (status) represents if the pre-trip passed or failed or was aborted
	// .... data1 = 0x01 (sensor_test_result_msg)
	// .... bits[7–6] Test 1–0:Sensor Test 1–Flow Percentage 0 Result
	// .... bits[5–4] Test 1–1:Sensor Test 1–Flow Percentage 1 Result
	// .... bits[3–2] Test 1–2:Sensor Test 1–Flow Percentage 2 Result
	// .... bits[1–0] Test 2–0:Sensor Test 2– N2 Flush Result
	// .... data2 = 0x02 (sensor_test_result_msg)
	// .... bits[7–6] Test 3–0:Sensor Test 3– N2 Flush and Verify Result
	// .... bits[5–4] Test 4–0:Sensor Test 4– O2 Sensor Result
	// .... bits[3–2] Test 4–1:Sensor Test 4– O2 Sensor Result2
	// .... bits[1–0] Test 4–2: Sensor Test 4– O2 Sensor Result3
	// .... data3 = 0x03 (sensor_test_result_msg)
	// .... Test 5–0: CO2 Sensor Result, Test 5–1: CO2 Sensor Result2, Test 6–0: Mixer Result
	//	*************************************************

	  public class  Event54 {
		/// <summary>
		/// Returns the same text it writes to strOutput, so a caller can use either one.
		/// </summary>
		public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    // Four bytes is the full payload: one status byte plus three bytes of
					    // packed results. Any other length falls to the else branch, which reads
					    // the same byte offsets 0 to 3.
					    if (length == 4) {
						    data.Append("CA Pre-Trip Termination");
						// Status is a whole byte looked up in the string set; for example a status
						// of 4 selects Pass and 2 selects Aborted.
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Not Run ,2= Aborted ,3= Fail ,4= Pass " ,
							     false,  true,  true, false, false);
						// Each newline plus six spaces starts an indented continuation line.
						// Results that share a test number share a line, so Tests 1-0 to 1-2 go
						// together.
						data.Append("\n      ");
						data.Append("Test 1-0:");
						// Byte 1 holds four results. Across these calls the third argument steps
						// through 0, 2, 4 and 6 with a width of 2 in the fourth. A field value of
						// 3 reads as Pass and 1 as Fail.
						CommonEventParsing.GetData(eventData,  1,  0,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 1-1:");
						CommonEventParsing.GetData(eventData,  1,  2,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 1-2:");
						CommonEventParsing.GetData(eventData,  1,  4,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 2-0:");
						// Test 2-0 is the last field of byte 1, but it starts its own line because
						// its test number differs.
						CommonEventParsing.GetData(eventData,  1,  6,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 3-0:");
						// Byte 2 begins with Test 3-0 at offset 0. Tests 4-0 to 4-2 follow at
						// offsets 2, 4 and 6.
						CommonEventParsing.GetData(eventData,  2,  0,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 4-0:");
						CommonEventParsing.GetData(eventData,  2,  2,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 4-1:");
						CommonEventParsing.GetData(eventData,  2,  4,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 4-2:");
						CommonEventParsing.GetData(eventData,  2,  6,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 5-0:");
						// Byte 3 holds Tests 5-0 and 5-1 at offsets 0 and 2 and Test 6-0 at offset
						// 4. Nothing is read at offset 6 of this byte.
						CommonEventParsing.GetData(eventData,  3,  0,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 5-1:");
						CommonEventParsing.GetData(eventData,  3,  2,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 6-0:");
						CommonEventParsing.GetData(eventData,  3,  4,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						    }

				    else {
						    // Fallback for every length other than 4. It produces the same fields
						    // in the same order, so the text does not show which length arrived.
						    data.Append("CA Pre-Trip Termination");
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Not Run ,2= Aborted ,3= Fail ,4= Pass  " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 1-0:");
						CommonEventParsing.GetData(eventData,  1,  0,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 1-1:");
						CommonEventParsing.GetData(eventData,  1,  2,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 1-2:");
						CommonEventParsing.GetData(eventData,  1,  4,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 2-0:");
						CommonEventParsing.GetData(eventData,  1,  6,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 3-0:");
						CommonEventParsing.GetData(eventData,  2,  0,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 4-0:");
						CommonEventParsing.GetData(eventData,  2,  2,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 4-1:");
						CommonEventParsing.GetData(eventData,  2,  4,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 4-2:");
						CommonEventParsing.GetData(eventData,  2,  6,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 5-0:");
						CommonEventParsing.GetData(eventData,  3,  0,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append(", Test 5-1:");
						CommonEventParsing.GetData(eventData,  3,  2,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Test 6-0:");
						CommonEventParsing.GetData(eventData,  3,  4,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Not run since power on ,1= Fail ,2= Not run since power on ,3= Pass " ,
							     false,  true,  true, false, false);
						    }
		      }
		            catch (Exception) {
				       // The builder is emptied and the exception rethrown with its original
				       // stack. The method never reaches the assignment of strOutput, so no
				       // partial text leaves it.
				       data.Clear();
				       throw;
			     }

		  // Both outputs are built from the same finished builder, so they hold equal text.
		  strOutput= data.ToString();
	            return data.ToString();
		      }
	    }
}
