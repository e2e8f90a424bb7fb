/*
 * Produces fixed power-on text for the no-battery case. eventData is ignored, and both length
 * branches yield the same string for the return value and strOutput.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event33
	{

		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				if (length == 1)
				{
					msg.Append("Power On (Battery Not Present)");
				}
				else
				{
					msg.Append("Power On (Battery Not Present)");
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
