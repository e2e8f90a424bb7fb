/*
 * Backs the data manager file list. It loads the stored DataManagerFileInfo entries into
 * DataManagerFileInfoList, and it lets the user import .dcx files from a chosen folder, show
 * details, delete entries, search and custom-sort. It also keeps the button enable flags in step
 * with the list and its selections. Imports and deletions change the in-memory list first;
 * SaveFileInfoList then writes it, newest DownloadDate first, and PopulateFileInfo reads it back
 * and clears every selection. Dialogs are pushed modally on MainPage.MainPageview, and their
 * results are read in each page's Disappearing handler, so the follow-up work runs when the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.Utilities;
using Xamarin.Forms;
using DravoVio.View;
using DravoVio.BaseViewModelCode.DataManager;

namespace DravoVio.ViewModel
{
    public class DataManagerFileInformationViewModel : FileInformationViewModelBase
    {
        private const string DATA_MGR_FILE_INFO_FILE = "DATA_MGR_FILE_INFO.DMGR";
        private IMessageBoxService _messageService;
        private IFileOperations _fileOperations;
        /// <summary>
        /// Shared instance, created lazily by GetInstance.
        /// </summary>
        static DataManagerFileInformationViewModel _fileInformationViewModelInstance;

        /// <summary>
        /// The fa argument is not read. The list load is started without being awaited, so
        /// DataManagerFileInfoList may still be empty when the constructor returns.
        /// </summary>
        public DataManagerFileInformationViewModel(IMessageBoxService messageBoxService, bool fa)
            : base(messageBoxService)
        {
            _fileOperations = DependencyService.Get<IFileOperations>();
            this._messageService = messageBoxService;
            this.PopulateFileInfo();
        }

        /// <summary>
        /// Each getter returns a new DelegateCommand that wraps its handler; the handlers
        /// themselves check the list and selection state.
        /// </summary>
        public ICommand DetailsCommand
        {
            get
            {
                return new DelegateCommand(this.OnDetailsCommand);
            }
        }

        public ICommand ViewDataCommand
        {
            get
            {
                return new DelegateCommand(this.OnViewDataCommand);
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                return new DelegateCommand(this.OnDeleteCommand);
            }
        }

        public ICommand SearchCommand
        {
            get { return new DelegateCommand(this.OnSearchCommand); }
        }

        public ICommand CustomSortCommand
        {
            get { return new DelegateCommand(this.OnCustomSortCommand); }
        }

        public ICommand SelectionChanged
        {
            get { return new DelegateCommand(this.OnSelectionChanged); }
        }

        public ICommand ImportCommand
        {
            get { return new DelegateCommand(this.OnImportCommand); }
        }

        public void Sort(object parameter)
        {

        }

        /// <summary>
        /// Pushes the import page and does the work in its Disappearing handler. For each selected
        /// file it checks for a duplicate path, parses the header, adds an entry and records a
        /// FileImportStatus. It then shows a results page, and closing that page saves and reloads
        /// the list.
        /// </summary>
        private async void OnImportCommand(object context)
        {
            try
            {
                var dataImportView = new DataMangerFileImport();

                var viewModel = (DataManagerImportViewModel)dataImportView.BindingContext;

                // Runs whenever the import page closes, whether by OK or Cancel; only OK with at
                // least one selected file goes further.
                dataImportView.Disappearing += async (sender, e) =>
                {
                    if (viewModel.IsOKClicked && viewModel.FilesList != null)
                    {

                        if (viewModel.FilesList.Count(x => x.IsSelected) > 0)
                        {
                            var statusList = new List<FileImportStatus>();

                            // One parser is reused for every file, and its HeaderFooter is read
                            // right after each DoBasicParse.
                            var dcxParser = new DCXParser();

                            foreach (var sourceFile in viewModel.FilesList)
                            {

                                if (sourceFile.IsSelected)
                                {
                                    var fileFromUsb = Path.Combine(viewModel.SelectFolderPath, sourceFile.NameWithExtension);

                                    // Paths are compared after lowercasing both sides, so
                                    // /Data/X.dcx and /data/x.DCX count as the same entry.
                                    if (DataManagerFileInfoList.Count(x => Path.Combine(x.FilePath, x.FileName).ToLower() == fileFromUsb.ToLower()) > 0)
                                    {
                                        var overWriteFile = await this._messageService.Show(MessageResource.MessageBoxTitle, string.Format(@"{0}{1}{2}{1}{3}", MessageResource.DM_FileNameMessage, Environment.NewLine, fileFromUsb, MessageResource.DM_DoYouWantoOverWriteMessage), IconType.Warning, MessageBoxButtons.YesNo);

                                        // A result of 1 records the file as UserCanceled and skips
                                        // parsing. Any other result removes the existing entry so
                                        // that the re-parsed one replaces it rather than
                                        // duplicating it; First finds that entry because the Count
                                        // check above found a match.
                                        if (overWriteFile == 1)
                                        {
                                            statusList.Add(new FileImportStatus() { FileName = sourceFile.FileName, FullPath = viewModel.SelectFolderPath, Status = ImportStatus.UserCanceled, ImportStatus = "Import was cancelled" });
                                            continue;
                                        }
                                        else
                                        {
                                            DataManagerFileInfoList.Remove(DataManagerFileInfoList.First(x => Path.Combine(x.FilePath, x.FileName).ToLower() == fileFromUsb.ToLower()));
                                        }
                                    }

                                    try
                                    {
                                        // If parsing throws, this file gets no entry, including
                                        // when an older entry was removed above for the overwrite,
                                        // and ParsingFailed is recorded instead.
                                        await dcxParser.DoBasicParse(fileFromUsb);

                                        // FilePath and FileName are stored separately;
                                        // Path.Combine of the two rebuilds the path that the
                                        // duplicate check, Details and delete use.
                                        var dataMgrFileInfo = new DataManagerFileInfo
                                        {
                                            ContainerId = dcxParser.HeaderFooter.ContainerID,
                                            DownloadDate = dcxParser.HeaderFooter.InterrDate,
                                            FirstRecordDate = dcxParser.HeaderFooter.DateOfFirstRecord,
                                            LastRecordDate = dcxParser.HeaderFooter.DateOfLastRecord,
                                            FilePath = Path.GetDirectoryName(fileFromUsb),
                                            FileName = sourceFile.NameWithExtension,
                                            DCSerial = dcxParser.HeaderFooter.DCSerNum
                                        };

                                        DataManagerFileInfoList.Add(dataMgrFileInfo);

                                        statusList.Add(new FileImportStatus() { FileName = sourceFile.FileName, FullPath = viewModel.SelectFolderPath, Status = ImportStatus.ImportSuccessful });
                                    }

                                    catch (DCXParsingException dcxParsingException)
                                    {
                                        // A DCXParsingException goes through HandleException,
                                        // while any other exception is only logged as text. Both
                                        // record ParsingFailed, and the loop goes on with the next
                                        // file.
                                        MessageLogger.HandleException(dcxParsingException);

                                        statusList.Add(new FileImportStatus() { FileName = sourceFile.FileName, FullPath = viewModel.SelectFolderPath, Status = ImportStatus.ParsingFailed, ImportStatus = "Unknown Error" });
                                    }

                                    catch (Exception exception)
                                    {
                                        MessageLogger.LogMessage(exception.ToString());

                                        statusList.Add(new FileImportStatus() { FileName = sourceFile.FileName, FullPath = viewModel.SelectFolderPath, Status = ImportStatus.ParsingFailed, ImportStatus = "Unknown Error" });
                                    }

                                }


                            }

                            // The results page is shown even when every selected file was
                            // cancelled or failed.
                            var viewFileImportResult = new DataManagerFileImportResult();
                            ((DataManagerFileImportResultViewModel)viewFileImportResult.BindingContext).PopulateResults(statusList);
                            viewFileImportResult.Disappearing += async (sender2, e2) =>
                            {
                                // Saving must come before reloading, because PopulateFileInfo
                                // clears the list and refills it from storage; in the other order
                                // the imported entries would be lost.
                                await this.SaveFileInfoList();
                                await this.PopulateFileInfo();
                            };
                            await MainPage.MainPageview.Navigation.PushModalAsync(viewFileImportResult);
                        }
                    }
                };
                // The handler is attached before the push, so the close is never missed.
                await MainPage.MainPageview.Navigation.PushModalAsync(dataImportView);
            }
            catch(Exception exception)
            {
                MessageLogger.LogMessage(exception.ToString());
            }
        }

        private void Result_Disappearing(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the list ordered by DownloadDate, newest first, and writes the copy. Errors are
        /// logged and not rethrown.
        /// </summary>
        private async Task<bool> SaveFileInfoList()
        {
            try
            {
                var storageHelper = new DataManagerStorageHelper();
                var listOfFileInfo = new List<DataManagerFileInfo>();
                foreach (var item in DataManagerFileInfoList.OrderByDescending(x => x.DownloadDate).ToList())
                {
                    listOfFileInfo.Add(item);
                }
                await storageHelper.SaveFileList(listOfFileInfo);
            }
            catch (Exception exception)
            {
                MessageLogger.LogMessage(exception.ToString());
            }
            return false;
        }
        /// <summary>
        /// Clears the list before reading, so a failed or null read leaves it empty. The cast
        /// expects ReadFileList to return a List&lt;DataManagerFileInfo&gt;; any other type throws
        /// and is logged. Every entry that is read gets Selected = false.
        /// </summary>
        private async Task<bool> PopulateFileInfo()
        {
            DataManagerStorageHelper storageHelper = new DataManagerStorageHelper();
            try
            {
                DataManagerFileInfoList.Clear();

                var result = await storageHelper.ReadFileList();
                if (result != null)
                {
                    var readList = (List<DataManagerFileInfo>)result;
                    readList.ForEach(x => x.Selected = false);
                    foreach (var item in readList)
                    {
                        this.DataManagerFileInfoList.Add(item);
                    }
                }

            }
            catch (Exception exception)
            {
                MessageLogger.LogMessage(exception.ToString());
            }
            // Search and sort need at least two entries. The selection-based buttons are
            // refreshed as well, since the reload clears every selection.
            this.SearchButtonEnable = this.DataManagerFileInfoList.Count() > 1;
            this.CustomSortButtonEnable = SearchButtonEnable;
            PopulateButtons();
            return false;
        }

        /// <summary>
        /// Acts only when exactly one entry is selected. If the file no longer exists at the
        /// combined path, it shows an error instead of the details page.
        /// </summary>
        private async void OnDetailsCommand(object context)
        {
            try
            {
                if (this.DataManagerFileInfoList.ToList().Count(x => x.Selected == true) == 1)
                {
                    var dataManagerFileViewModel = this.DataManagerFileInfoList.ToList().Find(x => x.Selected == true);
                    if (dataManagerFileViewModel != null)
                    {

                        var fileName = Path.Combine(dataManagerFileViewModel.FilePath, dataManagerFileViewModel.FileName);
                        if (this._fileOperations.FileExits(fileName))
                        {
                            var fileDetailsView = new DataManagerFileDetails();
                            ((FileDetailsViewModelBase)fileDetailsView.BindingContext).PopulateFileDetails(fileName);
                            await MainPage.MainPageview.Navigation.PushModalAsync(fileDetailsView);
                        }
                        else
                        {
                            // Layout: the file-name label, a space and the path, then a blank
                            // line, the unable-to-show text, another blank line and the
                            // unable-to-locate text.
                            var message = string.Format("{0} {1}{2}{2}{3}{2}{2}{4}", MessageResource.DM_FileName, fileName, Environment.NewLine, MessageResource.DM_UnableShowDetailsForFileMessage, MessageResource.DM_UnableToLocateTheFileMessage);
                            await _messageService.Show(MessageResource.MessageBoxTitle, message, IconType.Error, MessageBoxButtons.Ok);
                        }
                    }
                }
            }
            catch(Exception exception)
            {
                MessageLogger.LogMessage(exception.ToString());
            }
        }

        private void OnViewDataCommand(object context)
        {
            var selectedFileData = this.DataManagerFileInfoList.First(x => x.Selected == true);
        }

        /// <summary>
        /// Asks for confirmation once for all selected entries, and a result of 0 goes ahead. Only
        /// list entries are removed and saved; this code does not touch files on disk.
        /// </summary>
        private async void OnDeleteCommand(object context)
        {
            if (this.DataManagerFileInfoList.ToList().Count(x => x.Selected == true) > 0)
            {
                var messageResult = await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.DM_DeleteWarningMessage, IconType.Warning, MessageBoxButtons.YesNo);
                if (messageResult == 0)
                {
                    try
                    {

                        // The selected entries are copied out first, so removal does not change
                        // the collection being searched; the same copy feeds the FileRemoved
                        // statuses.
                        var listOfRemovedFile = DataManagerFileInfoList.ToList().FindAll(x => x.Selected == true);
                        foreach (var item in listOfRemovedFile)
                        {
                            DataManagerFileInfoList.Remove(item);
                        }
                        await this.SaveFileInfoList();

                        var viewFileImportResult = new DataManagerFileImportResult();
                        var dataContext = (DataManagerFileImportResultViewModel)viewFileImportResult.BindingContext;
                        var statusList = new List<FileImportStatus>();
                        foreach (var fileInfo in listOfRemovedFile)
                        {
                            statusList.Add(new FileImportStatus() { FileName = fileInfo.FileName, FullPath = Path.Combine(fileInfo.FilePath, fileInfo.FileName), Status = ImportStatus.FileRemoved });
                        }
                        dataContext.PopulateResults(statusList);

                        await MainPage.MainPageview.Navigation.PushModalAsync(viewFileImportResult);
                        // Recomputes the flags for the shortened list, which no longer has any
                        // selected entries.
                        PopulateButtons();

                    }
                    catch (Exception exception)
                    {
                        MessageLogger.LogMessage(exception.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Needs more than one entry, matching SearchButtonEnable. The base class runs the search
        /// when the page closes with OK.
        /// </summary>
        private async void OnSearchCommand(object context)
        {
            try
            {
                if (this.DataManagerFileInfoList.Count() > 1)
                {
                    var dataSearchView = new DataManagerSearch();

                    var searchModel = (DataManagerSearchViewModel)dataSearchView.BindingContext;

                    dataSearchView.Disappearing += async (sender, e) =>
                        {
                            if (searchModel.IsOkClicked)
                            {
                                await base.Serach(searchModel.SearchString, searchModel.SelectedDate, searchModel.SelectedCriteria, searchModel.SelectedSortColumn.ColumnName);
                            }
                        };

                    await MainPage.MainPageview.Navigation.PushModalAsync(dataSearchView);
                }
            }
            catch(Exception exception)
            {
                MessageLogger.LogMessage(exception.ToString());
            }

        }

        /// <summary>
        /// The dialog values are read from DataManagerCustomSortViewModel.GetInstance() rather than
        /// from the page's BindingContext. Exceptions in the close handler are logged there,
        /// because nothing awaits that handler.
        /// </summary>
        private async void OnCustomSortCommand(object context)
        {
            if (this.DataManagerFileInfoList.Count() > 1)
            {
                var dataCustomSortView = new DataManagerCustomSortView();

                var viewInstance = DataManagerCustomSortViewModel.GetInstance();
                dataCustomSortView.Disappearing += (sender, e) =>
                {
                    try
                    {
                        if (viewInstance.IsOkClicked)
                        {
                            base.CustomSort(viewInstance.FirstSortColumn, viewInstance.SecondSortColumn, viewInstance.ThirdSortColumn, viewInstance.FirstListSortDirection, viewInstance.SecondListSortDirection, viewInstance.ThirdListSortDirection);
                        }
                    }
                    catch(Exception exception)
                    {
                        MessageLogger.LogMessage(exception.ToString());
                    }

                };

                await MainPage.MainPageview.Navigation.PushModalAsync(dataCustomSortView);
            }
        }

        public void OnSelectionChanged(object context)
        {
            PopulateButtons();
        }

        /// <summary>
        /// Search and custom sort need two or more entries, view data and details need exactly one
        /// selected entry, and delete needs at least one. For example, three entries with two
        /// selected enable search, sort and delete, but not details or view data.
        /// </summary>
        internal void PopulateButtons()
        {
            this.SearchButtonEnable = this.DataManagerFileInfoList.Count() > 1;
            this.CustomSortButtonEnable = SearchButtonEnable;
            this.ViewDataButtonEnable = this.DataManagerFileInfoList.Count(x => x.Selected == true) == 1;
            this.DetailsButtonEnable = ViewDataButtonEnable;
            this.DeleteButtonEnable = this.DataManagerFileInfoList.Count(x => x.Selected == true) > 0;
        }
        /// <summary>
        /// Only the first call creates the instance, with the service passed at that time; later
        /// calls return the same instance and ignore their argument.
        /// </summary>
        public static DataManagerFileInformationViewModel GetInstance(IMessageBoxService messageBoxService)
        {
            if (_fileInformationViewModelInstance == null)
            {
                _fileInformationViewModelInstance = new DataManagerFileInformationViewModel(messageBoxService, false);
            }
            return _fileInformationViewModelInstance;
        }
    }
}
