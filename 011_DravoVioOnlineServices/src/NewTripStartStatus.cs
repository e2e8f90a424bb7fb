namespace DravoVio.OnlineServices
{
    /// <summary>
    /// The numeric values may be stored or compared, so they should not be renumbered.
    /// </summary>
    public enum NewTripStartStatus
    {
        TRIPSTART_BOTH_FAILED = 0,
        TRIPSTART_COMMENTS_FAILED = 1,
        TRIPSTART_BOTH_SUCCESS = 2,
        // Names the System Configuration page compares with.
        SUCCESS = TRIPSTART_BOTH_SUCCESS, FAILED = TRIPSTART_BOTH_FAILED, FAILEDWITHCOMMENT = TRIPSTART_COMMENTS_FAILED,
    }
}
