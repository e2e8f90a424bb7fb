/*
 * Formats the controlled-atmosphere service-activity event from a 7-byte payload. Byte 0 is a
 * status byte decoded field by field: five one-bit expiry and reset flags at offsets 0 to 4, then
 * a two-bit O2 service-life field at offset 5. Bytes 1-2, 3-4 and 5-6 each form a 16-bit hour
 * count. Both length branches issue the same calls in the same order, and any exception clears the
 * builder before it is rethrown.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	****************************************************
	// Controlled Atmosphere Event 62
	// Description=CA service activity
	// .... This event gets recorded when the information is being queried.
	// .... data0 = 0x00 (service_status_byte)
	// .... data1 = 0x01 (total_comp_run_hours_msb)
	// .... data2 = 0x02 (total_comp_run_hours_lsb)
	// .... data3 = 0x03 (filter_service_hours msb)
	// .... data4 = 0x04 (filter_service_hours lsb)
	// .... data5 = 0x05 (comp_service_hours msb)
	// .... data6 = 0x06 (comp_service_hours lsb)
	//	*********************************************************

	  public class  Event62 {
		public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    // Seven bytes covers offsets 0 to 6. Other lengths fall to the else
					    // branch, which reads the same offsets.
					    if (length == 7) {
						    data.Append("CA Service Activity");
						data.Append("\n      ");
						// Expired and reset flags are paired for each item: filter on this line,
						// compressor on the next.
						data.Append("Filter Hours Expired:");
						// Bits 0 to 4 of byte 0 are single-bit flags. Bits 0 and 2 use NO/YES, and
						// bits 1, 3 and 4 use NOT RESET/YES.
						CommonEventParsing.GetData(eventData,  0,  0,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NO ,1= YES " ,
							     false,  true,  true, false, false);
						// Offset 1 of byte 0. A 1 prints YES.
						data.Append(", Filter Hours Reset:");
						CommonEventParsing.GetData(eventData,  0,  1,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NOT RESET ,1= YES " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						// Offset 2 is the compressor counterpart of the filter flag at offset 0.
						data.Append("Comp Hours Expired:");
						CommonEventParsing.GetData(eventData,  0,  2,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NO ,1= YES " ,
							     false,  true,  true, false, false);
						data.Append(", Comp Hours Reset:");
						CommonEventParsing.GetData(eventData,  0,  3,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NOT RESET ,1= YES " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Comp Minor Service Reset:");
						// The minor service reset flag is bit 4, next to Comp Hours Reset in bit 3.
						CommonEventParsing.GetData(eventData,  0,  4,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NOT RESET ,1= YES " ,
							     false,  true,  true, false, false);
						// O2 service life is two bits at offset 5: 0 prints Good, 1 Low and 2
						// Expired.
						data.Append(", O2 Service Life:");
						CommonEventParsing.GetData(eventData,  0,  5,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Good ,1= Low , 2= Expired " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						// Run hours from bytes 1 and 2 use UINT_DIV10, while the two service-hour
						// counts use plain UINT, so only this count gets that scaling.
						data.Append("Total Comp Run Hours: ");
						CommonEventParsing.GetData(eventData,  1,  0,  16,  DataFormats.UINT_DIV10,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append(", Filter Service Hours: ");
						// Filter service hours come from bytes 3 and 4.
						CommonEventParsing.GetData(eventData,  3,  0,  16,  DataFormats.UINT,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Air Comp Service Hours: ");
						// Air compressor service hours come from bytes 5 and 6. Offset 6 is the
						// last byte read.
						CommonEventParsing.GetData(eventData,  5,  0,  16,  DataFormats.UINT,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						    }

				    else {
						    // Fallback for every length other than 7. It repeats the same field
						    // order and offsets.
						    data.Append("CA Service Activity");
						data.Append("\n      ");
						data.Append("Filter Hours Expired:");
						CommonEventParsing.GetData(eventData,  0,  0,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NO ,1= YES " ,
							     false,  true,  true, false, false);
						data.Append(", Filter Hours Reset:");
						CommonEventParsing.GetData(eventData,  0,  1,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NOT RESET ,1= YES " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Comp Hours Expired:");
						CommonEventParsing.GetData(eventData,  0,  2,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NO ,1= YES " ,
							     false,  true,  true, false, false);
						data.Append(", Comp Hours Reset:");
						CommonEventParsing.GetData(eventData,  0,  3,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NOT RESET ,1= YES " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Comp Minor Service Reset:");
						CommonEventParsing.GetData(eventData,  0,  4,  1,  DataFormats.STRINGSET,  ref data,  0,  "0= NOT RESET ,1= YES " ,
							     false,  true,  true, false, false);
						data.Append(", O2 Service Life:");
						CommonEventParsing.GetData(eventData,  0,  5,  2,  DataFormats.STRINGSET,  ref data,  0,  "0= Good ,1= Low , 2= Expired " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Total Comp Run Hours: ");
						CommonEventParsing.GetData(eventData,  1,  0,  16,  DataFormats.UINT_DIV10,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append(", Filter Service Hours: ");
						CommonEventParsing.GetData(eventData,  3,  0,  16,  DataFormats.UINT,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Air Comp Service Hours: ");
						CommonEventParsing.GetData(eventData,  5,  0,  16,  DataFormats.UINT,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						    }
		      }
		            catch (Exception) {
				       // Clears the partial text and rethrows with the original stack. The method
				       // then never reaches the assignment of strOutput.
				       data.Clear();
				       throw;
			     }

		  // The out value and the return value are both taken from the finished builder, so they
		  // match.
		  strOutput= data.ToString();
		      return data.ToString();
		      }
	    }
}
