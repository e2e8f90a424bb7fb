/*
 * Formats an activation or status event. Byte 0 holds a status (0 off, 1 expired, 2 check, 3
 * pass), and byte 1 holds a reason code. A chain of separate checks on the pair picks one message.
 * The conditions do not overlap, so at most one message is written. A pair that matches none of
 * them, such as reason 1 with status 0 being covered but reason 5 with status 2 not, gives an
 * empty string.
 */
using System;
using System.Text;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    /// <summary>
    /// Represents the event class of Event124
    /// </summary>
    public class Event124
    {
        /// <summary>
        /// Returns the formatted text and also sets strOutput to the same string.
        /// </summary>
        public static string ParseEvent(Int32 length, Byte[] eventData, out string strOutput)
        {
            StringBuilder sbReturnValue = new StringBuilder();
            try
            {
                // The two branches differ only in one place: the reason 4 case in the else branch
                // writes "Status: " with a trailing space.
                if (length == 4)
                {
                    // Status 0 means deactivation, except for reasons 4, 19 and 32, which have
                    // their own blocks. Those three reasons are excluded here so that they never
                    // produce two messages. The reason is then written from a set naming only 1
                    // and 8. For example, status 0 with reason 8 gives "TripWise Deactivated"
                    // followed by "Due to Pretrip".
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0 && CommonEventParsing.GetValue(eventData, 1, 0, 8) != 4 && CommonEventParsing.GetValue(eventData, 1, 0, 8) != 19 && CommonEventParsing.GetValue(eventData, 1, 0, 8) != 32)
                    {
                        sbReturnValue.Append("TripWise Deactivated");
                        CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= by Keypad ,8= Due to Pretrip ", false, true, true);
                    }
                    // Reason 1 counts as a keypad activation only when the status is nonzero. That
                    // is why this label set has no entry for 0.
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 1 && CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0)
                    {
                        sbReturnValue.Append("TripWise Activated by Keypad");
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Status:");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                    // Reason 32 is written for any status, including 0, so its label set includes
                    // OFF.
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 32)
                    {
                        sbReturnValue.Append("TripWise Status Logged by User");
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Status:");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= OFF ,1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                    // Reason 8 with a nonzero status is a pretrip activation. With status 0 it was
                    // already handled as a deactivation above.
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 8 && CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0)
                    {
                        sbReturnValue.Append("TripWise Activated Due to Pretrip");
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Status:");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                    // For reason 19 the status chooses the heading, and both headings are followed
                    // by the status. For example, status 3 gives "TripWise Active at Trip Start"
                    // and then "Status:" with "Pass".
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 19)
                    {
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0)
                        {
                            sbReturnValue.Append("TripWise Inactive at Trip Start");
                        }
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0)
                        {
                            sbReturnValue.Append("TripWise Active at Trip Start");
                        }
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Status:");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= OFF ,1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                    // Reason 4 writes the status whatever its value.
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 4)
                    {
                        sbReturnValue.Append("TripWise Active");
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Status:");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= OFF ,1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                }
                else
                {
                    if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0 && CommonEventParsing.GetValue(eventData, 1, 0, 8) != 4 && CommonEventParsing.GetValue(eventData, 1, 0, 8) != 19 && CommonEventParsing.GetValue(eventData, 1, 0, 8) != 32)
                    {
                        sbReturnValue.Append("TripWise Deactivated");
                        CommonEventParsing.GetData(eventData, 1, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= by Keypad ,8= Due to Pretrip ", false, true, true);
                    }
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 1 && CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0)
                    {
                        sbReturnValue.Append("TripWise Activated by Keypad");
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Status:");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 32)
                    {
                        sbReturnValue.Append("TripWise Status Logged by User");
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Status:");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= OFF ,1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 8 && CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0)
                    {
                        sbReturnValue.Append("TripWise Activated Due to Pretrip");
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Status:");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 19)
                    {
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8) == 0)
                        {
                            sbReturnValue.Append("TripWise Inactive at Trip Start");
                        }
                        if (CommonEventParsing.GetValue(eventData, 0, 0, 8) != 0)
                        {
                            sbReturnValue.Append("TripWise Active at Trip Start");
                        }
                        sbReturnValue.Append("\n      ");
                        sbReturnValue.Append("Status:");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= OFF ,1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                    if (CommonEventParsing.GetValue(eventData, 1, 0, 8) == 4)
                    {
                        sbReturnValue.Append("TripWise Active");
                        sbReturnValue.Append("\n      ");
                        // This is the only text that differs from the other branch: a space after
                        // the colon.
                        sbReturnValue.Append("Status: ");
                        CommonEventParsing.GetData(eventData, 0, 0, 8, DataFormats.STRINGSET, ref sbReturnValue, 0, "0= OFF ,1= Expired ,2= Check ,3= Pass ", false, true, true);
                    }
                }
            }
            catch (System.Exception)
            {
                // Partial text is thrown away and the exception is passed on.
                sbReturnValue.Clear();
                throw;
            }
            strOutput = sbReturnValue.ToString();
            return sbReturnValue.ToString();
        }
    }
}
