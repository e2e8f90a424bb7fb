/*
 * Formats controlled-atmosphere event 6, dehumidification start, and picks its fields by payload
 * length. A 3-byte payload gives start type, humidity setpoint and humidity. A 4-byte payload adds
 * evaporator fan speed. Any other length yields only a fixed title and reads no bytes.
 */
using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 6
	// Description=Dehumidification Started Due to Normal Operation
	// .... This event gets recorded when dehumidification is started due to normal operation.
	// .... byte0: rh setpoint
	// .... byte1: rh
	// .... byte2: start type
	// .... byte3: evap fan speed
	//	*************************************************

	  public class  Event6 {
			public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					switch (length) {
				    case 3:
						    data.Append("Dehumidification Initiated");
						// The start type from byte 2 is appended right after the title and before
						// the setpoint.
						CommonEventParsing.GetData(eventData,  2,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "4= Due to Normal Operation, 6= - Active from Previous Day" ,
							     false,  true,  true, false, false);
						data.Append(" Setpoint= ");
						// A setpoint byte of 0 prints OFF. The next test is its exact complement,
						// so exactly one of the two blocks appends.
						if (( CommonEventParsing.GetValue(eventData    ,  0,  0,  8,  false) ) == 0) {
							data.Append("OFF");
								}
						if (( CommonEventParsing.GetValue(eventData    ,  0,  0,  8,  false) ) != 0) {
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
							}
						data.Append(", Rh= ");
						// Humidity from byte 1 is printed as SBYTE, with no zero check.
						CommonEventParsing.GetData(eventData,  1,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
								false,  true,  true, false, false);

						break;

					// Four bytes: the same first three fields, then fan speed from byte 3; a value
					// of 2, for example, prints High Speed.
					case 4:
						    data.Append("Dehumidification Initiated");
						CommonEventParsing.GetData(eventData,  2,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "4= Due to Normal Operation, 6= - Active from Previous Day" ,
							     false,  true,  true, false, false);
						data.Append(" Setpoint= ");
						if (( CommonEventParsing.GetValue(eventData    ,  0,  0,  8,  false) ) == 0) {
							data.Append("OFF");
							}
						if (( CommonEventParsing.GetValue(eventData    ,  0,  0,  8,  false) ) != 0) {
							CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							false,  true,  true, false, false);
							}
						data.Append(", Rh= ");
						CommonEventParsing.GetData(eventData,  1,  0,  8,  DataFormats.SBYTE,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						data.Append(" ,Evap Fan Speed:");
						CommonEventParsing.GetData(eventData,  3,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= Alternating , 1= Low Speed ,2= High Speed  " ,
							     false,  true,  true, false, false);

						break;

				default:
						    // Unknown lengths get a title only, so no index into eventData is
						    // read.
						    data.Append("Dehumidification Started Due to Normal Operation");

						break;
					}
		      }
		            catch (Exception) {
				       // Clears the partial text before rethrowing, so strOutput is never assigned
				       // on failure.
				       data.Clear();
				       throw;
			     }

		  strOutput= data.ToString();
		      return data.ToString();
		      }
	    }
}
