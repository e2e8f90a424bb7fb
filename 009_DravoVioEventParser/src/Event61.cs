/*
 * Formats the result of the controlled-atmosphere nitrogen test from a 12-byte payload. After the
 * title come the start type from byte 11, two 16-bit purity readings from bytes 0-1 and 2-3, two
 * flow readings from bytes 6 and 7, the in-range flag from byte 9 and the membrane temperature
 * from byte 10, held in the text to 0 to 127. Bytes 4, 5 and 8 are never read. Both length
 * branches make identical calls, and any exception clears the builder and propagates.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 61
	// Description=Nitrogen Test
	// .... This event gets recorded at the end of the Nitrogen test with the result of the test.
	// .... data0 = Nitrogen Purity 1, MSB
	// .... data1 = Nitrogen Purity 1, LSB
	// .... data2 = Nitrogen Purity 2, MSB
	// .... data3 = Nitrogen Purity 2, LSB
	// .... data6 = Nitrogen Flow Rate 1
	// .... data7 = Nitrogen Flow Rate 2
	// .... data9 = Nitrogen In Range Flag
	// .... data10 = Membrane Temperature
	// .... data11 = Start Type
	//	*************************************************

	  public class  Event61 {
			public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    // Twelve bytes covers the highest offset read, which is 11.
					    if (length == 12) {
						    data.Append("CA Nitrogen Test");
						CommonEventParsing.GetData(eventData,  11,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown ,1= By Keypad ,8= By Pre-Trip " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("N2 Purity 1: ");
						// Each purity value is UINT100 with 2 as the following argument. Bytes 0
						// and 1 together form Purity 1.
						CommonEventParsing.GetData(eventData,  0,  0,  16,  DataFormats.UINT100,  ref data,  2,  "" ,
							     false,  true,  true, false, false);
						data.Append(", N2 Purity 2: ");
						CommonEventParsing.GetData(eventData,  2,  0,  16,  DataFormats.UINT100,  ref data,  2,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("N2 Flow 1: ");
						// Each flow rate is one byte, formatted as SBYTE.
						CommonEventParsing.GetData(eventData,  6,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append(", N2 Flow 2: ");
						CommonEventParsing.GetData(eventData,  7,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("N2 Flag:");
						// The flag in byte 9 prints In Range for 1 and Out of Range for 0.
						CommonEventParsing.GetData(eventData,  9,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Out of Range , 1= In Range " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Membrane Temp: ");
						// Three separate tests on byte 10. A value above 127 prints 127, one below
						// 0 prints 0, and one strictly between prints as SBYTE. For example, 200
						// prints 127 and 35 is formatted by GetData. A raw 0, or exactly 127,
						// passes none of the tests, so the label is followed by nothing.
						if (( CommonEventParsing.GetValue(eventData    ,  10,  0,  8,  false) ) > 127) {
							data.Append("127");
							}
						// This test can only hold if GetValue returns a signed result for this
						// call.
						if (( CommonEventParsing.GetValue(eventData    ,  10,  0,  8,  false) ) < 0) {
							data.Append("0");
							}
						if ((( CommonEventParsing.GetValue(eventData    ,  10,  0,  8,  false) ) < 127   &&   ( CommonEventParsing.GetValue(eventData    ,  10,  0,  8,  false) ) > 0)) {
							CommonEventParsing.GetData(eventData,  10,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
							}
						    }

				    else {
						    // Fallback for every length other than 12. It makes the same calls at
						    // the same offsets as the 12-byte branch.
						    data.Append("CA Nitrogen Test");
						CommonEventParsing.GetData(eventData,  11,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown ,1= By Keypad ,8= By Pre-Trip " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("N2 Purity 1: ");
						CommonEventParsing.GetData(eventData,  0,  0,  16,  DataFormats.UINT100,  ref data,  2,  "" ,
							     false,  true,  true, false, false);
						data.Append(", N2 Purity 2: ");
						CommonEventParsing.GetData(eventData,  2,  0,  16,  DataFormats.UINT100,  ref data,  2,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("N2 Flow 1: ");
						CommonEventParsing.GetData(eventData,  6,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append(", N2 Flow 2: ");
						CommonEventParsing.GetData(eventData,  7,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("N2 Flag:");
						CommonEventParsing.GetData(eventData,  9,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Out of Range , 1= In Range " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Membrane Temp: ");
						if (( CommonEventParsing.GetValue(eventData    ,  10,  0,  8,  false) ) > 127) {
							data.Append("127");
							}
						if (( CommonEventParsing.GetValue(eventData    ,  10,  0,  8,  false) ) < 0) {
							data.Append("0");
							}
						if ((( CommonEventParsing.GetValue(eventData    ,  10,  0,  8,  false) ) < 127   &&   ( CommonEventParsing.GetValue(eventData    ,  10,  0,  8,  false) ) > 0)) {
							CommonEventParsing.GetData(eventData,  10,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
							}
						    }
		      }
		            catch (Exception) {
				       // Empties the builder and rethrows, so the caller gets no partial text and
				       // strOutput stays unassigned.
				       data.Clear();
				       throw;
			     }

		  strOutput= data.ToString();
		      return data.ToString();
		      }
	    }
}
