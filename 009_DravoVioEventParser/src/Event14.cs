/*
 * Describes a trip-start event. A zero first value means the initial trip start; any other value
 * names its source through a lookup. Events whose length is not 1 are reported as keypad-entered
 * without reading the data.
 */
using System;
using System.Text;

namespace DravoVio.EventParser
{
    public class Event14
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            StringBuilder strDescription = new StringBuilder();
            try
            {
                if (length == 1)
                {
                    // The two checks are complementary, so exactly one of the two texts is written
                    // for a one-byte event.
                    if (0 == CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
                    {
                        strDescription.Append("Initial Trip Start Entered ");
                    }

                    if (0 != CommonEventParsing.GetValue(eventData, 0, 0, 8, false))
                    {
                        strDescription.Append("Trip Start Entered");
                        // The same nonzero value is looked up here, e.g. 3 appends the label "By
                        // Timer".
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref strDescription, 0,
                            "0= By Unknown ,1= By Keypad ,2= By Communication ,3= By Timer ,4= Auto PTI ");
                    }
                }
                else
                {
                    strDescription.Append("Trip Start Entered By Keypad");
                }
            }
            catch (Exception ex)
            {
                // Failures are rethrown after clearing, not turned into an empty string.
                strDescription.Clear();
                throw;
            }
            strOutput = strDescription.ToString();
            return strDescription.ToString();

        }
    }
}
