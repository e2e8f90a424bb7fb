/*
 * Reports a low DataCorder battery with fixed text. eventData is not read, and both branches
 * produce the same string for the return value and strOutput.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
	public class Event36
	{

		public static string ParseEvent(int length, byte[] eventData, out string strOutput)
		{
			StringBuilder msg = new StringBuilder();
			try
			{
				if (length == 1)
				{
					msg.Append("DataCorder Battery Low");
				}
				else
				{
					msg.Append("DataCorder Battery Low");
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
