using DravoVio.Utilities;

namespace DravoVio.OfflineServicesBase
{
    /// <summary>
    /// Errors of the RAW to DCX conversion; each takes the value of the InterrMgrErrCodes code of
    /// the same meaning, since the converter returns them as InterrMgrErrCodes.
    /// </summary>
    public enum FMErrCodes
    {
        NoDailyRecords = InterrMgrErrCodes.ML1ERR_NO_DATA_TO_CONVERT,
        UnableToWriteToFile = InterrMgrErrCodes.DCX_FILE_WRITE_ERROR,
        InvalidServiceRecord = InterrMgrErrCodes.DCX_UNRECOGNIZED_REC,
        NoDailyRecordsConverted = InterrMgrErrCodes.DCX_NO_RECS_CONVERTED,
        UnknownSystemType = InterrMgrErrCodes.DCX_CANT_FIND_SYSTEMTYPE,
        FileTypeDoesNotMatch = InterrMgrErrCodes.DCX_INVALID_FILE_STRUCT,
        UnableToOpenFile = InterrMgrErrCodes.DCX_CANT_OPEN_FILE,
    }
}
