/*
 * Reconciles a stored list of DataManagerFileInfo entries with the .dcx files actually present in
 * the download folder. DoDCXFilesSync reads the list through ReadFileInfoFromConfig and lists
 * *.dcx files through the IFileOperations dependency service. It appends a placeholder entry for
 * each file whose name is not already in the list, then saves the merged list through
 * SaveFileInfoList. FilesInConfigFile is the state the three methods share: the sync resets it,
 * the read replaces it and the save writes out a sorted copy of it. Errors are logged and
 * swallowed, so callers never see an exception.
 */
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.CommonInterfaces;
using DravoVio.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DravoVio.Reports.Helpers
{
    public class DataManagerSyncHelper
    {
        /// <summary>
        /// Entries read from storage plus any added by the current sync; this is what
        /// SaveFileInfoList persists.
        /// </summary>
        List<DataManagerFileInfo> FilesInConfigFile;
        /// <summary>
        /// Set only when reading throws, so a read that merely finds nothing stored can be told
        /// apart from a broken one.
        /// </summary>
        bool lastReadFailed;

        public async Task DoDCXFilesSync()
        {
            try
            {
                // Reset before reading so an empty read leaves an empty list, not entries
                // from an earlier sync. A failed read stops the sync.
                FilesInConfigFile = new List<DataManagerFileInfo>();
                // A false result with lastReadFailed unset means nothing was stored yet, so the
                // sync goes on with the empty list and every file in the folder gets an entry.
                if (!await ReadFileInfoFromConfig() && lastReadFailed)
                {
                    return;
                }
                IFileOperations fileOperations = DependencyService.Get<IFileOperations>();

                var dcxDownloadFolderPath = fileOperations.GetDcxDownloadPath();

                var exportedDCxFile = await fileOperations.GetFiles(dcxDownloadFolderPath, "*.dcx");

                List<DataManagerFileInfo> FilesNotInConfigFile = new List<DataManagerFileInfo>();
                //Check Files
                foreach (var item in exportedDCxFile)
                {
                    //Add missing dcx File
                    string fileName = Path.GetFileNameWithoutExtension(item) + ".dcx";
                    // Names are compared lowercased, so a file on disk named "Log1.DCX" becomes
                    // "Log1.dcx" and matches a stored "log1.dcx" without being added again.
                    if (!FilesInConfigFile.Exists(x => x.FileName.ToLower() == fileName.ToLower()))
                    {
                        // The placeholder has MinValue dates and empty serial and container
                        // values, and is flagged UpdateRequired; FilePath holds the folder, not
                        // the full file path.
                        DataManagerFileInfo dataManagerFileInfo = new DataManagerFileInfo
                        {
                            ContainerId = null,
                            DownloadDate = DateTime.MinValue,
                            FirstRecordDate = DateTime.MinValue,
                            LastRecordDate = DateTime.MinValue,
                            FilePath = dcxDownloadFolderPath,
                            FileName = fileName,
                            DCSerial = string.Empty,
                            UpdateRequired = true,
                        };

                        FilesNotInConfigFile.Add(dataManagerFileInfo);
                    }
                }

                // Storage is written only when at least one new file was found, so an unchanged
                // folder causes no save.
                if (FilesNotInConfigFile.Count() > 0)
                {
                    FilesInConfigFile.AddRange(FilesNotInConfigFile);
                    //Store changes
                    await SaveFileInfoList();
                }
            }
            catch (Exception ex)
            {
                // Failures from the dependency service, the file listing or the save all end up
                // here and leave the stored list as it was before the save.
                MessageLogger.LogMessage(ex.ToString());
                //Ignore
            }
        }

        /// <summary>
        /// Replaces FilesInConfigFile and returns true only for a non-null stored object; a null
        /// result returns false and leaves the field holding its previous value.
        /// </summary>
        public async Task<bool> ReadFileInfoFromConfig()
        {
            DataManagerStorageHelper storageHelper = new DataManagerStorageHelper();
            // Cleared on every call so a failure from an earlier read does not carry over.
            lastReadFailed = false;
            try
            {
                object fileList = await storageHelper.ReadFileList();
                if (fileList != null)
                {
                    // If storage returns something other than this list type, the cast throws and
                    // the read counts as failed.
                    FilesInConfigFile = (List<DataManagerFileInfo>)fileList;

                    return true;
                }
            }
            catch (Exception ex)
            {
                lastReadFailed = true;
                MessageLogger.LogMessage(ex.ToString());
                //Ignore
            }

            return false;
        }

        /// <summary>
        /// Persists a copy of FilesInConfigFile ordered newest DownloadDate first, so placeholder
        /// entries with MinValue dates go to the end; the field keeps its own order. Returns false
        /// after logging on any error, though DoDCXFilesSync ignores the result.
        /// </summary>
        async Task<bool> SaveFileInfoList()
        {
            try
            {
                DataManagerStorageHelper storageHelper = new DataManagerStorageHelper();

                List<DataManagerFileInfo> DescFileList = new List<DataManagerFileInfo>();
                // OrderByDescending is stable, so entries with equal dates, such as several
                // placeholders, keep their current relative order.
                foreach (var item in FilesInConfigFile.OrderByDescending(x => x.DownloadDate).ToList())
                {
                    DescFileList.Add(item);
                }

                await storageHelper.SaveFileList(DescFileList);
                return true;
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
                //Ignore
            }

            return false;
        }
    }
}
