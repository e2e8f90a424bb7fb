/*
 * Outcome codes for an ISO parse, with success as zero and three other results.
 */
namespace DravoVio.OnlineServices
{
    public enum ISOParseResult
    {
        ISO_PARSE_SUCCESS = 0,
        ISO_NOT_STD_HEADER = 1,
        ISO_MORE_CHARS = 2,
        ISO_READ_FAILD = 3,
    }
}
