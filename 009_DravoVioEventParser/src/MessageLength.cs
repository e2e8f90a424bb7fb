namespace DravoVio.EventParser
{
    /// <summary>
    /// Event payload lengths in bytes that the parsers pick their layout by.
    /// </summary>
    public enum MessageLength
    {
        Length1 = 1,
        Length2 = 2,
        Length3 = 3,
        Length5 = 5,
        Length8 = 8,
    }
}
