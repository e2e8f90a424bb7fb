using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere Event 63
	// Description=CA software changed
	// .... This event gets recorded when the ca module software is changed
	// .... data0 = version MSB
	// .... data1 = version LSB
	//	*************************************************

	  public class  Event63 {
		/// <summary>
		/// Builds the software change text. Bytes 0 and 1 are printed as a single unsigned 16-bit
		/// number, not as separate major and minor parts.
		/// </summary>
		public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    if (length == 2) {
						    data.Append("CA Software Changed to ");
						// With the high byte first, bytes 0x01 and 0x02 give 258.
						CommonEventParsing.GetData(eventData,  0,  0,  16,  DataFormats.UINT,  ref data,  0,  "" ,
							     false,  true,  true, false, false);
						    }

				    else {
						    data.Append("CA Software Changed to ");
						CommonEventParsing.GetData(eventData,  0,  0,  16,  DataFormats.UINT,  ref data,  0,  "" ,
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
