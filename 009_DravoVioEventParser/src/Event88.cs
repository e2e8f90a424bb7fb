namespace DravoVio.EventParser
{
    /// <summary>
    /// Event 88, "Remote Evaporator Alarm Activity" in the event table. Its payload layout is not
    /// known, so only that title is given, as the siblings do for a length they do not decode.
    /// </summary>
    public class Event88
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            strOutput = "Remote Evaporator Alarm Activity";
            return strOutput;
        }
    }
}
