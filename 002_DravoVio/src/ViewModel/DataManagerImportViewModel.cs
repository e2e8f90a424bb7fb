/*
 * Lists the .dcx files in the download folder for the import page and records whether the page was
 * closed with OK. The constructor gets the folder from IFileOperations and fills FilesList. The
 * filter command rebuilds the list from the same folder and keeps only names that contain the
 * typed text. OK and Cancel set IsOKClicked before popping the page, so the caller's Disappearing
 * handler sees the choice.
 */
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace DravoVio.ViewModel
{
    public class DataManagerImportViewModel: ImportViewModelBase
    {
        IFileOperations fileOperations;
        /// <summary>
        /// fileOperations and SelectFolderPath must be set before the first fill, which reads both.
        /// </summary>
        public DataManagerImportViewModel()
        {
            FilesList = new ObservableCollection<ImportFile>();
            fileOperations = DependencyService.Get<IFileOperations>();
            SelectFolderPath = fileOperations.GetDcxDownloadPath();
            PopulateFileListFromConstructor();
        }
        public ICommand CopyToClipBoardCommand
        {
            get
            {
                return new DelegateCommand(this.OnCopyToClipBoardCommand);
            }
        }

        public ICommand OkCommand
        {
            get
            {
                return new DelegateCommand(this.OnOkCommand);
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return new DelegateCommand(this.OnCancelCommand);
            }
        }

        public ICommand FilterFilesCommand
        {
            get
            {
                return new DelegateCommand(this.OnFilterFilesCommand);
            }
        }
        void OnCopyToClipBoardCommand(object context)
        {
        }

        void OnOkCommand(object context)
        {
            // Set before the pop starts, because the closing handler of the import page reads it.
            IsOKClicked = true;
            MainPage.MainPageview.Navigation.PopModalAsync(true);
        }

        void OnCancelCommand(object context)
        {
            IsOKClicked = false;
            MainPage.MainPageview.Navigation.PopModalAsync(true);
        }

        void PopulateFileListFromConstructor()
        {
            PopulateFileList(SelectFolderPath);
        }

        void PopulateFileList(string storageFolder)
        {

            foreach (var item in fileOperations.GetFilesInDirectory(storageFolder))
            {
                // The extension match ignores case, so a.DCX and a.dcx both qualify; all other
                // files are skipped.
                if (System.IO.Path.GetExtension(item).ToLower() == ".dcx")
                {
                    FilesList.Add(new ImportFile() { FileName = System.IO.Path.GetFileNameWithoutExtension(item), NameWithExtension = System.IO.Path.GetFileName(item) });
                }
            }
        }

        /// <summary>
        /// Reads the folder again on every call instead of narrowing the current list, so clearing
        /// the text brings back every .dcx file. The match is made against the whole string that
        /// GetFilesInDirectory returns, not only the file name; for example, a trimmed, lowercased
        /// " Ab " keeps cab.dcx.
        /// </summary>
        void OnFilterFilesCommand(object context)
        {
            FilesList.Clear();
            var isFileNameEntered = !string.IsNullOrEmpty(FileName);

            foreach (var item in fileOperations.GetFilesInDirectory(SelectFolderPath))
            {
                if (System.IO.Path.GetExtension(item).ToLower() == ".dcx")
                {
                    if (isFileNameEntered)
                    {
                        if (item.ToLower().Contains(FileName.Trim().ToLower()))
                        {
                            FilesList.Add(new ImportFile() { FileName = System.IO.Path.GetFileNameWithoutExtension(item), NameWithExtension = System.IO.Path.GetFileName(item) });
                        }
                    }
                    else
                    {
                        FilesList.Add(new ImportFile() { FileName = System.IO.Path.GetFileNameWithoutExtension(item), NameWithExtension = System.IO.Path.GetFileName(item) });
                    }
                }
            }
        }
    }
}
