namespace DravoVio.EventParser
{
    /// <summary>
    /// Event 82, "Remote Setpoint Change" in the event table. Its payload layout is not
    /// known, so only that title is given, as the siblings do for a length they do not decode.
    /// </summary>
    public class Event82
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            strOutput = "Remote Setpoint Change";
            return strOutput;
        }
    }
}
