using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 53
	// Description=Pre-trip initiation
	// .... This event gets recorded when pre-trip is started in the ca module
	// .... data0 = 0x00 (start_type) represents how the pre-trip was requested
	//	*************************************************
	 	  public class Event53  {
			/// <summary>
			/// Builds the text for a pre-trip start record. Both branches produce the same output,
			/// so a record of any length is read as if byte 0 held the start type.
			/// </summary>
			public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    // A one-byte record is the expected form. Any other length still reads
					    // byte 0, so an empty array fails inside GetData rather than here.
					    if (length == 1) {
						    data.Append("CA Pretrip Initiated");
							//length=1
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown ,1= By Keypad ,2= By Communications ,6= - Active from Previous Day " ,
							     false,  true,  true, false, false);
						    }

				    else {
						    data.Append("CA Pretrip Initiated");
						CommonEventParsing.GetData(eventData,  0,  0,  8,  DataFormats.STRINGSET,  ref data,  0,  "0= By Unknown ,1= By Keypad ,2= By Communications ,6= - Active from Previous Day " ,
							     false,  true,  true, false, false);
						    }
		      }
		            catch (Exception) {
				       // Clearing before rethrowing leaves no partial text behind. strOutput is
				       // only assigned after a successful parse.
				       data.Clear();
				       throw;
			     }

		  strOutput= data.ToString();
		      return data.ToString();
		      }
	    }
}
