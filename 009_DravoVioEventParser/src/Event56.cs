using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 56
	// Description=CO2 zero calibration
	// .... This event gets recorded when the 0% co2 is started in the ca module
	// .... data0 = 0x00 (status) represents if the calibration passed or failed
	// .... data1 = 0x01 (calibration_value_msb) represents MSB of the calibration value
	// .... data2 = 0x02 (calibration_value_lsb) represents LSB of the calibration value
	// .... data3 = 0x03 (calibration_type) represents how the calibration was requested
	//	*************************************************

	  public class  Event56 {
		/// <summary>
		/// Builds the CO2 zero calibration text. The layout matches event 55, but the trigger list
		/// adds 11 for a temperature trigger.
		/// </summary>
		public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    if (length == 4) {
						    data.Append("CA CO2 Zero Calibration Initiated");
						CommonEventParsing.GetData(eventData,  3,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown , 1= By Keypad ,2= By Communications ,3= By Timer ,8= Due to Pre-Trip Initialization ,11= By Temperature " ,
							     false,  true,  true, false, false);
						data.Append("\n        ");
						data.Append("Status=");
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Passed , 1= FAILED , 2= Life Low  " ,
							     false,  true,  true, false, false);
						data.Append(", Calibration Value=");
						// The 16-bit value uses the unsigned format with one decimal. Event 57
						// reads the same bytes as signed, so the two are not interchangeable.
						CommonEventParsing.GetData(eventData,  1,  0,  16,  DataFormats.UINT10,  ref data,  1,  "" ,
							     false,  true,  true, false, false);
						    }

				    else {
						    data.Append("CA CO2 Zero Calibration Initiated");
						CommonEventParsing.GetData(eventData,  3,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown , 1= By Keypad ,2= By Communications ,3= By Timer ,8= Due to Pre-Trip Initialization ,11= By Temperature  " ,
							     false,  true,  true, false, false);
						data.Append("\n        ");
						data.Append("Status=");
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Passed , 1= FAILED , 2= Life Low   " ,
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
