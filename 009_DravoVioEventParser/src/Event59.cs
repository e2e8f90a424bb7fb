using System;
using System.Text;
using DravoVio.Common;
using DravoVio.EventParser;

namespace DravoVio.EventParser { 

	//	*************************************************
	// Controlled Atmosphere (CA) Event 59
	// Description=CA lockout termination
	// .... This event gets recorded when lockout/standby is terminated in the CA module
	//	*************************************************

	  public class  Event59 {
		/// <summary>
		/// Builds the lockout end text. No payload byte is read, so the output is fixed whatever
		/// the length or content.
		/// </summary>
		public static string ParseEvent(int length, byte[] eventData,out  string strOutput) {

			  StringBuilder data = new StringBuilder();

			            try {
					    if (length == 1) {
						    data.Append("CA Lockout (Standby) Termination");
						    }

				    else {
						    data.Append("CA Lockout (Standby) Termination");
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
