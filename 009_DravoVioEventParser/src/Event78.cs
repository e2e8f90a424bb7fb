namespace DravoVio.EventParser
{
    /// <summary>
    /// Event 78, "Container Alarm Activity (Event 78)" in the event table. Its payload layout is not
    /// known, so only that title is given, as the siblings do for a length they do not decode.
    /// </summary>
    public class Event78
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            strOutput = "Container Alarm Activity (Event 78)";
            return strOutput;
        }
    }
}
