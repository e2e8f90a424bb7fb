using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 58
	// Description=CA lockout initiated
	// .... This event gets recorded when lockout/standby is started in the ca module
	// .... data0 = 0x00 (start_type) represents how the lockout/standby was requested
	//	*************************************************

	  public class  Event58 {
		/// <summary>
		/// Builds the lockout start text from the start type in byte 0. Only the codes 0, 4 and 6
		/// have names.
		/// </summary>
		public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    if (length == 1) {
						    data.Append("CA Lockout Initiated");
						// Code 6 has no "By" prefix. It renders as " - Active from Previous Day"
						// when a record continues into a new day.
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown , 4= Due to Normal ,6= - Active from Previous Day " ,
							     false,  true,  true, false, false);
						    }

				    else {
						    data.Append("CA Lockout Initiated");
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown , 4= Due to Normal ,6= - Active from Previous Day " ,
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
