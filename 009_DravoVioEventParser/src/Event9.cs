namespace DravoVio.EventParser
{
    /// <summary>
    /// Event 9, "Container Humidification Termination" in the event table. Its payload layout is not
    /// known, so only that title is given, as the siblings do for a length they do not decode.
    /// </summary>
    public class Event9
    {
        public static string ParseEvent(int length, byte[] eventData, out string strOutput)
        {
            strOutput = "Container Humidification Termination";
            return strOutput;
        }
    }
}
