namespace DravoVio.OnlineServices
{
    /// <summary>
    /// The numeric values may be stored or compared, so they should not be renumbered.
    /// </summary>
    public enum NewTripStartStatus
    {
        TRIPSTART_BOTH_FAILED = 0,
        TRIPSTART_COMMENTS_FAILED = 1,
        TRIPSTART_BOTH_SUCCESS = 2
    }
}
