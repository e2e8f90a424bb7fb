/*
 * Renders an operating-mode change as "Operating Mode Changed to" plus byte 0, decoded through a
 * table of seventeen modes with codes 0 through 16. For example, 5 is Defrost and 15 is Cool Max.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event25
	{

		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				// The record length has no effect: both branches append the same heading and
				// decode the same byte with the same table.
				if (length == 1)
				{
					msg.Append("Operating Mode Changed to");
					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "0= Power Off , 1= Future ,2= Future ,3= High Speed Evaps ,4= Null Mode ,5= Defrost ,6= Dehumidification ,7= Humidification ,8= Alarm Shutdown ,9= Pretrip ,10= Heat Max ,11= Future ,12= Low Speed Evaps Only ,13= Modulated Cool ,14= Cool Reduced ,15= Cool Max ,16= Unknown ", false, true, true, false, false);
				}
				else
				{
					msg.Append("Operating Mode Changed to");
					CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref msg, 0, "0= Power Off , 1= Future ,2= Future ,3= High Speed Evaps ,4= Null Mode ,5= Defrost ,6= Dehumidification ,7= Humidification ,8= Alarm Shutdown ,9= Pretrip ,10= Heat Max ,11= Future ,12= Low Speed Evaps Only ,13= Modulated Cool ,14= Cool Reduced ,15= Cool Max ,16= Unknown ", false, true, true, false, false);
				}

			}
			catch (Exception)
			{
				msg.Clear();
				throw;
			}
			strOutput = msg.ToString();
			return msg.ToString();
		}
	}
}
