/*
 * Lists ten download status codes, numbered 1 to 10 in declaration order. None is 0, so a default
 * value matches no status.
 */
namespace DravoVio.Common
{
    public enum DCXDownloadStatus
    {
        DCX_DOWNLOAD_IN_PROGRESS = 0x1,
        DCX_DOWNLOAD_COMPLETE = 0x2,
        DCX_DOWNLOAD_FAIL = 0x3,
        DCX_DOWNLOAD_OOM = 0x4,
        DCX_DOWNLOAD_CANCELLED = 0x5,
        DCX_DOWNLOAD_ERROR = 0x06,
        DCX_DOWNLOAD_IDLE = 0x7,
        DCX_DOWNLOAD_INIT = 0x8,
        DCX_DOWNLOAD_BUSY = 0x9,
        DCX_DOWNLOAD_INVALID = 0x0a,
    }
}
