using DravoVio.Utilities;

namespace DravoVio.OfflineServicesBase
{
    /// <summary>
    /// Errors the config record raises while reading a DCX file; each takes the value of the
    /// InterrMgrErrCodes code of the same meaning.
    /// </summary>
    public enum CommonErrorCodes
    {
        DCX_CONVERSION_FAILED = InterrMgrErrCodes.DCX_RECORD_NOT_CONVERTED,
        DCX_RECORD_INVALID = InterrMgrErrCodes.DCX_INVALID_FILE_STRUCT,
        DCX_FILE_NOT_OPENED = InterrMgrErrCodes.DCX_CANT_OPEN_FILE,
        DCX_RECORD_BYTES_TO_SENSORDATA_FAILED = InterrMgrErrCodes.DCX_DATA_ERROR,
    }
}
