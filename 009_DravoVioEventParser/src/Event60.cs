/*
 * Formats the controlled-atmosphere configuration-change event from an 8-byte payload. The change
 * source in byte 7 follows the title. After it come the 16-bit configuration word from bytes 0 and
 * 1 in hex, two single-bit flags read back out of byte 0, the O2 and CO2 bands, the 16-bit CO2
 * span and the heater setpoint. Both length branches make the same calls, so a payload of any
 * length is decoded at the same offsets.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 60
	// Description=CA configuration changed
	// .... This event gets recorded when the configuration is changed in the CA module.
	// .... data0 = 0x00 (config_word_lsb)
	// .... data1 = 0x01 (config_word_msb)
	// .... data2 = 0x02 (O2 Band)
	// .... data3 = 0x03 (CO2 Band)
	// .... data4 = 0x04 (CO2 Span MSB)
	// .... data5 = 0x05 (CO2 Span LSB)
	// .... data6 = 0x06 (Heater Setpoint)
	// .... data7 = 0x07 (Source)
	//	*************************************************

	  public class  Event60 {
			public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    // Eight bytes covers offsets 0 to 7, and the highest of these is the
					    // source byte.
					    if (length == 8) {
						    data.Append("CA Configuration Changed");
						CommonEventParsing.GetData(eventData,  7,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown , 1= By Keypad ,2= By Communication " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Config Word: ");
						// The whole word is shown raw in hex before selected bits are decoded, so
						// bits that have no label below still appear here.
						CommonEventParsing.GetData(eventData,  0,  0,  16,  DataFormats.HEX,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Service Hour Meter Display");
						// This is bit offset 0, width 1, of byte 0. A 1 means Disabled and a 0
						// means Enabled.
						CommonEventParsing.GetData(eventData,  0,  0,  1,  DataFormats.STRINGSET,  ref data,  0,  "1= Disabled ,0= Enabled " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Monitor Mode");
						// Monitor Mode is offset 4 of the same byte. Offsets 1 to 3 and 5 to 7 get
						// no label of their own.
						CommonEventParsing.GetData(eventData,  0,  4,  1,  DataFormats.STRINGSET,  ref data,  0,  "1= Disabled ,0= Enabled " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("O2 Band: ");
						// Each band is a single byte formatted as UINT10 with 1 as the following
						// argument, the same pairing the calibration events use for their values.
						CommonEventParsing.GetData(eventData,  2,  0,  8,  DataFormats.UINT10,  ref data,  1,  "" ,
							     false,  true,  true, false, false);
						data.Append(", CO2 Band: ");
						CommonEventParsing.GetData(eventData,  3,  0,  8,  DataFormats.UINT10,  ref data,  1,  "" ,
							     false,  true,  true, false, false);
						data.Append(", CO2 Span: ");
						// CO2 Span takes bytes 4 and 5 as one 16-bit SINT field.
						CommonEventParsing.GetData(eventData,  4,  0,  16,  DataFormats.SINT,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Heater Setpoint: ");
						// The heater setpoint in byte 6 is formatted as SBYTE.
						CommonEventParsing.GetData(eventData,  6,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						    }

				    else {
						    // Fallback for every length other than 8. It repeats every call above,
						    // so the text is the same as for a full payload.
						    data.Append("CA Configuration Changed");
						CommonEventParsing.GetData(eventData,  7,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown , 1= By Keypad ,2= By Communication " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Config Word: ");
						CommonEventParsing.GetData(eventData,  0,  0,  16,  DataFormats.HEX,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Service Hour Meter Display");
						CommonEventParsing.GetData(eventData,  0,  0,  1,  DataFormats.STRINGSET,  ref data,  0,  "1= Disabled ,0= Enabled " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Monitor Mode");
						CommonEventParsing.GetData(eventData,  0,  4,  1,  DataFormats.STRINGSET,  ref data,  0,  "1= Disabled ,0= Enabled " ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("O2 Band: ");
						CommonEventParsing.GetData(eventData,  2,  0,  8,  DataFormats.UINT10,  ref data,  1,  "" ,
							     false,  true,  true, false, false);
						data.Append(", CO2 Band: ");
						CommonEventParsing.GetData(eventData,  3,  0,  8,  DataFormats.UINT10,  ref data,  1,  "" ,
							     false,  true,  true, false, false);
						data.Append(", CO2 Span: ");
						CommonEventParsing.GetData(eventData,  4,  0,  16,  DataFormats.SINT,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append("\n      ");
						data.Append("Heater Setpoint: ");
						CommonEventParsing.GetData(eventData,  6,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						    }
		      }
		            catch (Exception) {
				       // Discards partial text and rethrows, so strOutput is left unassigned when
				       // any field fails.
				       data.Clear();
				       throw;
			     }

		  strOutput= data.ToString();
		      return data.ToString();
		      }
	    }
}
