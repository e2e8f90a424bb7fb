namespace DravoVio.Common.ReportClass
{
    /// <summary>
    /// An event message of a temperature graph; the graph keeps a list of them.
    /// </summary>
    public class EventMessageData
    {
    }
}
