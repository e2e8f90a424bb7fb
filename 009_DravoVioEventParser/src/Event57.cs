using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 57
	// Description=O2 gas calibration
	// .... This event gets recorded when the o2 gas calibration is started in the ca module
	// .... data0 = 0x00 (status) represents if the calibration passed, failed, or no gas
	// .... data1 = 0x01 (calibration_value_msb) represents MSB of the calibration value
	// .... data2 = 0x02 (calibration_value_lsb) represents LSB of the calibration value
	// .... data3 = 0x03 (calibration_type) represents how the calibration was requested
	//	*************************************************

	  public class  Event57 {
		/// <summary>
		/// Builds the O2 gas calibration text. Status 2 here means no gas, unlike events 55 and 56.
		/// </summary>
		public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    if (length == 4) {
						    data.Append("CA O2 Gas Calibration Initiated");
						CommonEventParsing.GetData(eventData,  3,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown , 1= By Keypad ,2= By Communications ,3= By Timer ,8= Due to Pre-Trip Initialization " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Status=");
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Passed , 1= FAILED , 2= No Gas " ,
							     false,  true,  true, false, false);
						data.Append(", Calibration Value=");
						// SINT10 reads the two bytes as signed. A raw 0xFFF6 then shows as a
						// negative value (-1.0 if scaled by ten) instead of 6553.4.
						CommonEventParsing.GetData(eventData,  1,  0,  16,  DataFormats.SINT10,  ref data,  1,  "" ,
							     false,  true,  true, false, false);
						    }

				    else {
						    data.Append("CA O2 Gas Calibration Initiated");
						CommonEventParsing.GetData(eventData,  3,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown , 1= By Keypad ,2= By Communications ,3= By Timer ,8= Due to Pre-Trip Initialization " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Status=");
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Passed , 1= FAILED , 2= No Gas " ,
							     false,  true,  true, false, false);
						data.Append(", Calibration Value=");
						CommonEventParsing.GetData(eventData,  1,  0,  16,  DataFormats.SINT10,  ref data,  1,  "" ,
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
