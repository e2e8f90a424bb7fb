using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 55
	// Description=O2 air calibration
	// .... This event gets recorded when air calibration is started in the ca module
	// .... data0 = 0x00 (status) represents if the calibration passed or failed
	// .... data1 = 0x01 (calibration_value_msb) represents MSB of the calibration value
	// .... data2 = 0x02 (calibration_value_lsb) represents LSB of the calibration value
	// .... data3 = 0x03 (calibration_type) represents how the calibration was requested
	//	*************************************************

	  public class  Event55 {
		/// <summary>
		/// Builds the O2 air calibration text. The output order (trigger, then status, then value)
		/// differs from byte order, because byte 3 is read first.
		/// </summary>
		public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    if (length == 4) {
						    data.Append("CA O2 Air Calibration Initiated");
						// Byte 3 gives the trigger. Values missing from the list, such as 4 to 7,
						// get whatever default GetData applies to unlisted codes.
						CommonEventParsing.GetData(eventData,  3,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown ,1= By Keypad ,2= By Communication ,3= By Timer ,8= Due to Pre-Trip Initialization " ,
							     false,  true,  true, false, false);
						data.Append("\n        ");
						data.Append("Status=");
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Passed , 1= Failed , 2= Life Low " ,
							     false,  true,  true, false, false);
						data.Append(", Calibration Value=");
						// Bytes 1 and 2 form one 16-bit unsigned value, most significant byte
						// first per the header. It is shown as UINT10 with one decimal place, so
						// 0x01F4 (500) would appear as 50.0 if UINT10 divides by ten.
						CommonEventParsing.GetData(eventData,  1,  0,  16,  DataFormats.UINT10,  ref data,  1,  "" ,
							     false,  true,  true, false, false);
						    }

				    else {
						    data.Append("CA O2 Air Calibration Initiated");
						CommonEventParsing.GetData(eventData,  3,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown ,1= By Keypad ,2= By Communication ,3= By Timer ,8= Due to Pre-Trip Initialization  " ,
							     false,  true,  true, false, false);
						data.Append("\n        ");
						data.Append("Status=");
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Passed , 1= Failed , 2= Life Low  " ,
							     false,  true,  true, false, false);
						data.Append(", Calibration Value=");
						CommonEventParsing.GetData(eventData,  1,  0,  16,  DataFormats.UINT10,  ref data,  1,  "" ,
							     false,  true,  true, false, false);
						    }
		      }
		            catch (Exception) {
				       data.Clear();
				       throw;
			     }

		  strOutput= data.ToString();
		      return data.ToString();
		      }
	    }
}
