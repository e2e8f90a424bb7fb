/*
 * Holds one file's name, full path, a status text and the ImportStatus value that the result lists
 * group on.
 */
namespace DravoVio.BaseViewModelCode.DataManager
{
    public class FileImportStatus
    {
        #region Properties

        public string FileName { get; set; }

        public string FullPath { get; set; }

        public string ImportStatus { get; set; }

        public ImportStatus Status { get; set; }

        #endregion
    }
}
