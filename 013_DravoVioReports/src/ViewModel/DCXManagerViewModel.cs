/*
 * Manages the list of downloaded DCX data files: it loads the stored list, tracks which file is
 * selected, and lets the user import, delete, view details, or open text and graph reports. The
 * view passes a busy-indicator layout as the command parameter; commands show it, then run the
 * real work from a one-shot timer. Error paths and report openings hide it again. To build a
 * report, the selected file is parsed into a fresh ReportMainPageViewModel, the shared text or
 * graph settings singleton is filled from it, report data is requested, and the page is pushed or
 * opened through the custom UWP navigation. Changes to the file list are saved through
 * DataManagerStorageHelper, newest download first, and ResetIsNewFile picks a selection again
 * after the list is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.EventParser;
using DravoVio.OfflineServicesBase;
using DravoVio.ReportingEngine;
using DravoVio.Reports.UserControls;
using DravoVio.Reports.UserControls.Phone;
using DravoVio.Reports.View;
using DravoVio.Reports.View.Phone;
using DravoVio.Utilities;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Reports.Helpers;
using Syncfusion.SfBusyIndicator.XForms;

namespace DravoVio.Reports.ViewModel
{
    using Resources = DravoVio.Common.Resources;

    public partial class DCXManagerViewModel : FileInformationViewModelBase
    {
        #region Members
        public SfListView sfListView;
        IMessageBoxService _messageService;
        IFileOperations _fileOperations;
        ICustomNavigation _customNavigation;
        readonly ICommand detailsCommand;
        readonly ICommand textViewDataCommand;
        readonly ICommand deleteCommand;
        ICommand graphViewDataCommand;
        DataManagerSyncHelper dataManagerSyncHelper;
        INavigation _navigation;
        private bool _shareBlueVisible;
        private bool _shareGrayVisible = true;
        private bool isContainerIDSort;
        private bool isContainerID;
        private bool isDownloadSort;
        private bool isDownload;
        private bool isFileNameSort;
        private bool isFileName;
        private bool isFirstRecordSort;
        private bool isFirstRecord;
        private bool isLastRecordSort;
        private bool isLastRecord;
        /// <summary>
        /// Name of the last non-null file assigned to SelectedFileInfo. It stays null until the
        /// first selection, so that first selection does not count as a new file.
        /// </summary>
        private string previousFileName;
        private DataManagerFileInfo selectedFileInfo;
        public ICommand ImportCommand { get; set; }
        /// <summary>
        /// Static copy of the current selection. It is shared by every instance and outlives list
        /// rebuilds, and ResetIsNewFile uses it to find the same file again by name.
        /// </summary>
        public static DataManagerFileInfo SelectedFile;       
        /// <summary>
        /// Set to true once a report of that kind has loaded for the current file, so the next load
        /// of that kind goes through the ReadDCXFileInformation method instead of the LoadDefault
        /// one. The SelectedFileInfo setter clears both flags when a file with a different name is
        /// selected.
        /// </summary>
        public bool GraphSettingsOpenedForThisFile;
        public bool TextSettingsOpenedForThisFile;
        #endregion

        #region Constructor
        /// <summary>
        /// The file-operation and custom-navigation services come from the Xamarin.Forms
        /// DependencyService. IsNewFile starts as true, but the first selection sets it to false,
        /// because previousFileName is still null at that point.
        /// </summary>
        public DCXManagerViewModel(IMessageBoxService messageBoxService) : base(messageBoxService)
        {
            this._fileOperations = Xamarin.Forms.DependencyService.Get<IFileOperations>();
            _messageService = messageBoxService;
            IsNewFile = true;
            detailsCommand = new DelegateCommand(OnDetailsCommand);
            textViewDataCommand = new DelegateCommand(OnTextViewData);
            deleteCommand = new DelegateCommand(OnDeleteCommand);
            graphViewDataCommand = new DelegateCommand(OnGraphViewData);
            this.ImportCommand = new DelegateCommand(OnImportCommand);
            _customNavigation = DependencyService.Get<ICustomNavigation>();
            dataManagerSyncHelper = new DataManagerSyncHelper();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Must be set before ShowDetails opens the details page on a tablet, and before
        /// OpenReportPage runs on any platform other than UWP, because both call PushAsync on it.
        /// </summary>
        internal INavigation Navigation { get; set; }

        /// <summary>
        /// The four command properties expose the DelegateCommand instances built once in the
        /// constructor. The command parameter each one receives is passed on to SetBusyIndicator.
        /// </summary>
        public ICommand DetailsCommand
        {
            get { return detailsCommand; }
        }

        public ICommand TextViewDataCommand
        {
            get { return textViewDataCommand; }
        }

        public ICommand GraphViewDataCommand
        {
            get { return graphViewDataCommand; }
        }

        public ICommand DeleteCommand
        {
            get { return deleteCommand; }
        }

        /// <summary>
        /// The two share flags are stored and announced only here. The gray one starts visible and
        /// the blue one starts hidden.
        /// </summary>
        public bool ShareGrayVisible
        {
            get { return _shareGrayVisible; }
            set
            {
                _shareGrayVisible = value;
                NotifyPropertyChanged("ShareGrayVisible");
            }
        }

        public bool ShareBlueVisible
        {
            get { return _shareBlueVisible; }
            set
            {
                _shareBlueVisible = value;
                NotifyPropertyChanged("ShareBlueVisible");
            }
        }

        /// <summary>
        /// Each sort column has a pair of flags, a Sort flag and a plain one. Every setter raises
        /// PropertyChanged on each assignment, even when the value does not change.
        /// </summary>
        public bool IsContainerIDSort
        {
            get { return isContainerIDSort; }
            set
            {
                isContainerIDSort = value;
                NotifyPropertyChanged("IsContainerIDSort");
            }
        }

        public bool IsContainerID
        {
            get { return isContainerID; }
            set
            {
                isContainerID = value;
                NotifyPropertyChanged("IsContainerID");
            }
        }

        public bool IsDownloadSort
        {
            get { return isDownloadSort; }
            set
            {
                isDownloadSort = value;
                NotifyPropertyChanged("IsDownloadSort");
            }
        }

        public bool IsDownload
        {
            get { return isDownload; }
            set
            {
                isDownload = value;
                NotifyPropertyChanged("IsDownload");
            }
        }

        public bool IsFileNameSort
        {
            get { return isFileNameSort; }
            set
            {
                isFileNameSort = value;
                NotifyPropertyChanged("IsFileNameSort");
            }
        }

        public bool IsFileName
        {
            get { return isFileName; }
            set
            {
                isFileName = value;
                NotifyPropertyChanged("IsFileName");
            }
        }

        public bool IsFirstRecordSort
        {
            get { return isFirstRecordSort; }
            set
            {
                isFirstRecordSort = value;
                NotifyPropertyChanged("IsFirstRecordSort");
            }
        }

        public bool IsFirstRecord
        {
            get { return isFirstRecord; }
            set
            {
                isFirstRecord = value;
                NotifyPropertyChanged("IsFirstRecord");
            }
        }

        public bool IsLastRecordSort
        {
            get { return isLastRecordSort; }
            set
            {
                isLastRecordSort = value;
                NotifyPropertyChanged("IsLastRecordSort");
            }
        }

        public bool IsLastRecord
        {
            get { return isLastRecord; }
            set
            {
                isLastRecord = value;
                NotifyPropertyChanged("IsLastRecord");
            }
        }

        /// <summary>
        /// Passed to the report pages' LoadReportData and SetContent calls. It is set only by the
        /// constructor and by the SelectedFileInfo setter.
        /// </summary>
        public bool IsNewFile { get; set; }


        /// <summary>
        /// Changing the selection updates the Selected flag on the list items, decides whether the
        /// new file counts as new, and mirrors the choice into the static SelectedFile. Setting
        /// null clears the field but leaves previousFileName and SelectedFile unchanged.
        /// </summary>
        public DataManagerFileInfo SelectedFileInfo
        {
            get
            {
                return selectedFileInfo;
            }
            set
            {
                // Only the old item is deselected here. The Selected flags of other items, set by
                // multi-selection in the list, are left as they are.
                if (selectedFileInfo != null && selectedFileInfo != value)
                {
                    selectedFileInfo.Selected = false;
                }

                if (selectedFileInfo != value)
                {
                    selectedFileInfo = value;
                    if (value != null)
                    {
                        // For example, selecting A first gives IsNewFile false and
                        // previousFileName A. Selecting B then gives true and clears both
                        // opened-settings flags. Setting null and then selecting B again gives
                        // false, because the name still matches.
                        if (previousFileName != null && value.FileName != previousFileName)
                        {
                            IsNewFile = true;

                            GraphSettingsOpenedForThisFile = false;
                            TextSettingsOpenedForThisFile = false;
                        }
                        else
                        {
                            IsNewFile = false;
                        }

                        previousFileName = value.FileName;
                        // The new item is marked Selected, which CheckAnyFileSelected and
                        // OnDeleteCommand rely on to find the files to act on.
                        SelectedFile = value;
                        SelectedFile.Selected = true;
                    }
                }
                // Raised on every set, including when the value is unchanged or null.
                NotifyPropertyChanged(nameof(SelectedFileInfo));
            }
        }

        TextReportSettingsViewModel textReportSettingsViewModel;
        /// <summary>
        /// The settings view models below are replaced by the LoadDefault and
        /// ReadDCXFileInformation methods. TextViewData and GraphViewData read
        /// ReportMainPageViewModelInstance only after one of those methods has set it.
        /// </summary>
        public TextReportSettingsViewModel TextReportSettingsViewModel
        {
            get { return textReportSettingsViewModel; }
            set { textReportSettingsViewModel = value; }
        }
        GraphReportSettingsViewModel graphReportSettingsViewModel;
        public GraphReportSettingsViewModel GraphReportSettingsViewModel
        {
            get { return graphReportSettingsViewModel; }
            set { graphReportSettingsViewModel = value; }
        }
        ReportMainPageViewModel reportMainPageViewModel;
        public ReportMainPageViewModel ReportMainPageViewModelInstance
        {
            get { return reportMainPageViewModel; }
            set { reportMainPageViewModel = value; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Set by SetBusyIndicator and kept after hiding, so HideBusyIndicator always acts on the
        /// most recently shown indicator.
        /// </summary>
        SfBusyIndicator _busyIndicator;
        BusyIndicatorStackLayout _busyStack;

        /// <summary>
        /// Shows the busy indicator, then opens the details page for the selected file from the
        /// timer callback.
        /// </summary>
        async void OnDetailsCommand(object context)
        {
            SetBusyIndicator(context);

            // 500000 ticks of 100 ns each is 50 ms. Returning false makes the timer fire only
            // once. The Task returned by ShowDetails is not awaited, so the callback returns right
            // away.
            Device.StartTimer(new TimeSpan(500000),
              () =>
              {
                  ShowDetails(true);
                  return false;
              });
        }

        /// <summary>
        /// Import works only on UWP; on other platforms this command does nothing. An empty or null
        /// file name from the picker produces a prompt asking the user to select a file instead.
        /// </summary>
        async void OnImportCommand(object obj)
        {
            if (Device.RuntimePlatform == "UWP")
            {
                string fileName= await _fileOperations.ImportDCXFile();
                if (!string.IsNullOrEmpty(fileName))
                {
                    SetBusyIndicator(obj);
                    // The DCX files are synced before the list is read back, so the reloaded list
                    // includes the imported file.
                    await dataManagerSyncHelper.DoDCXFilesSync();
                    await this.PopulateFileInfo();
                    HideBusyIndicator();
                }
                else
                {
                    await _messageService.Show("DataLINE Connect", "Please select DCX file for import operation.", IconType.Information);
                }
            }
        }

        /// <summary>
        /// With true, this opens the details page for the selected file; with false, it parses the
        /// file only to refresh its stored metadata. In both cases the file is parsed by a
        /// FileDetailsViewModelBase. If the list entry has UpdateRequired set, the parsed container
        /// ID, serial, and dates are copied onto the entry and saved.
        /// </summary>
        public async Task ShowDetails(bool isShowDetails)
        {
            bool isFileParsed = false;
            try
            {
                if (SelectedFileInfo != null && SelectedFileInfo != null)
                {
                    string dowloadPath = _fileOperations.GetDcxDownloadPath();
                    var selectedPath = Path.Combine(dowloadPath, this.SelectedFileInfo.FileName);

                    // When the file is missing, CheckFileExists has already shown its message, so
                    // this method only hides the indicator.
                    bool fileExists = await CheckFileExists();

                    if (fileExists)
                    {
                        ContentPage detailsWindow = null;
                        FileDetailsViewModelBase viewModel;

                        // When showing details, the parsed data must land in the page's own view
                        // model, so that view model is taken from the page's BindingContext.
                        // Otherwise a standalone view model is created and discarded once the
                        // metadata has been copied.
                        if (isShowDetails)
                        {
                            if (Device.Idiom == TargetIdiom.Tablet || Device.Idiom == TargetIdiom.Desktop)
                            {
                                detailsWindow = new DCXManagerFileDetails();
                            }
                            else if (Device.Idiom == TargetIdiom.Phone)
                            {
                                detailsWindow = new DCXFileDetailsPhone();
                            }
                            // detailsWindow is only assigned for Tablet, Desktop and Phone idioms. The
                            // page's BindingContext is expected to be a FileDetailsViewModelBase.
                            viewModel = (FileDetailsViewModelBase)detailsWindow.BindingContext;
                        }
                        else
                        {
                            viewModel = new FileDetailsViewModelBase();
                        }

                        // The path passed to the parser is always the download folder joined with
                        // the file name.
                        isFileParsed = await viewModel.PopulateFileDetails(selectedPath);

                        if (isShowDetails)
                        {
                            // Outside UWP, a tablet pushes the page onto Navigation, and a phone
                            // replaces the master-detail Detail with a new NavigationPage on the
                            // main thread. Other idioms do not navigate here.
                            if (Device.RuntimePlatform != "UWP")
                            {
                                if (Device.Idiom == TargetIdiom.Tablet)
                                {
                                    if (isFileParsed)
                                    {
                                        await Navigation.PushAsync(detailsWindow);
                                    }
                                    else
                                    {
                                        this.HideBusyIndicator();
                                        await _messageService.Show("DataLINE Connect", "Unable to load DCX file because it is corrupted.", IconType.Information);
                                    }
                                }
                                else if (Device.Idiom == TargetIdiom.Phone)
                                {
                                    if (isFileParsed)
                                    {
                                        Device.BeginInvokeOnMainThread(() =>
                                        {
                                            App.MasterDetailView.Detail = new NavigationPage(detailsWindow);
                                        });
                                    }
                                    else
                                    {
                                        this.HideBusyIndicator();
                                        await _messageService.Show("DataLINE Connect", "Unable to load DCX file because it is corrupted.", IconType.Information);
                                    }
                                }
                            }
                            else
                            {
                                if (isFileParsed)
                                {
                                    _customNavigation.NavigatePage(detailsWindow);
                                }
                                else
                                {

                                    this.HideBusyIndicator();
                                    await _messageService.Show("DataLINE Connect", "Unable to load DCX file because it is corrupted.", IconType.Information);
                                }
                            }
                        }
                        // The parsed values are copied back only once. Clearing UpdateRequired and
                        // saving the list means later opens skip this step.
                        if (isFileParsed && SelectedFileInfo.UpdateRequired)
                        {
                            try
                            {
                                SelectedFileInfo.ContainerId = viewModel.ContainerID;
                                SelectedFileInfo.DownloadDate = viewModel.DownloadDt;
                                SelectedFileInfo.FirstRecordDate = viewModel.FirstRecordDt;
                                SelectedFileInfo.DCSerial = viewModel.DataCorderSereialNumber;
                                selectedFileInfo.LastRecordDate = viewModel.LastRecordDt;
                                SelectedFileInfo.UpdateRequired = false;

                                await SaveFileInfoList();
                            }
                            catch (Exception ex)
                            {
                                MessageLogger.LogMessage(ex.ToString());
                            }
                        }
                    }
                    else
                    {
                        this.HideBusyIndicator();
                    }
                }
            }
            catch (Exception e)
            {
                // The corrupted-file message appears only when parsing has not succeeded. A
                // failure after a successful parse, such as during navigation, is caught without
                // any message.
                if (!isFileParsed)
                {
                    this.HideBusyIndicator();
                    await _messageService.Show("DataLINE Connect", "Unable to load DCX file because it is corrupted.", IconType.Information);
                }

                
            }
        }

        /// <summary>
        /// Parses a date string with an exact format chosen from the app's date-format option and
        /// the platform. iOS uses dashes and all other platforms use slashes, for example
        /// MM-dd-yyyy on iOS and MM/dd/yyyy elsewhere when month-first is selected.
        /// </summary>
        private DateTime ParseToDateTime(string datetime)
        {
            var tempDate = DateTime.MinValue;
            try
            {
                CultureInfo ci = CultureInfo.InvariantCulture;
                string dateFormate = string.Empty;
                if (ApplicationOptions.SelectedDateFormat == DateFormat.DateFormat_MMDDYYYY)
                {
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        dateFormate = "MM-dd-yyyy";
                    }
                    else
                    {
                        dateFormate = "MM/dd/yyyy";
                    }
                }
                else
                {
                    if (Device.RuntimePlatform == Device.iOS)
                    {
                        dateFormate = "dd-MM-yyyy";
                    }
                    else
                    {
                        dateFormate = "dd/MM/yyyy";
                    }
                }
                // Any mismatch with the chosen format throws. The exception is logged and
                // DateTime.MinValue is returned.
                tempDate = DateTime.ParseExact(datetime, dateFormate, ci);
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
            return tempDate;
        }

        /// <summary>
        /// Returns true only when a file is selected and exists on disk. With no selection it
        /// returns false and shows no message. A missing file shows the not-found message and then
        /// returns false.
        /// </summary>
        public async Task<bool> CheckFileExists()
        {
            if (SelectedFileInfo != null && SelectedFileInfo != null)
            {
                var selectedPath = System.IO.Path.Combine(_fileOperations.GetDcxDownloadPath(), this.SelectedFileInfo.FileName);

                // On UWP, the stored FileName is checked as it is, without being joined to the
                // download folder.
                if (Device.RuntimePlatform == "UWP")
                {
                    selectedPath = this.SelectedFileInfo.FileName;
                }

                if (!_fileOperations.FileExits(selectedPath))
                {
                    await _messageService.Show("DataLINE Connect", "Selected DCX file does not exists.", IconType.Information);

                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Acts only when the parameter is a BusyIndicatorStackLayout. The layout is always shown,
        /// but the indicator is started only if the layout's first child is an SfBusyIndicator. Any
        /// other parameter leaves both stored references unchanged.
        /// </summary>
        void SetBusyIndicator(Object obj)
        {
            if (obj is BusyIndicatorStackLayout)
            {
                _busyStack = (BusyIndicatorStackLayout)obj;
                _busyStack.IsVisible = true;
                if (_busyStack.Children[0] is SfBusyIndicator)
                {
                    SfBusyIndicator sf = (SfBusyIndicator)_busyStack.Children[0];
                    _busyIndicator = sf;
                    _busyIndicator.IsVisible = true;
                    _busyIndicator.IsBusy = true;
                }
            }
        }

        /// <summary>
        /// Each reference is null-checked separately, so this is harmless before any indicator has
        /// been shown.
        /// </summary>
        void HideBusyIndicator()
        {
            if (_busyIndicator != null)
            {
                _busyIndicator.IsVisible = false;
                _busyIndicator.IsBusy = false;
            }

            if (_busyStack != null)
            {
                _busyStack.IsVisible = false;
            }
        }

        /// <summary>
        /// Same one-shot 50 ms timer pattern as OnDetailsCommand, running GraphViewData without
        /// awaiting it.
        /// </summary>
        async void OnGraphViewData(object obj)
        {
            SetBusyIndicator(obj);

            Device.StartTimer(new TimeSpan(500000),
                () =>
                {
                    GraphViewData();
                    return false;
                });
        }

        /// <summary>
        /// Builds the text report of the selected file with the text report settings (the defaults
        /// the first time the file is opened) and opens it: a ReportPage holding a TextViewReport
        /// on a tablet, a TextViewReportPhone on a phone.
        /// </summary>
        async Task TextViewData()
        {
            // Both settings objects are process-wide instances, so any settings the user changed
            // earlier carry over to this load.
            var settings = TextReportSettingsViewModel.GetInstance();
            // The first open of a file loads the defaults. Later opens reread the file with the
            // ReadDCXFileInformation method. Either path replaces ReportMainPageViewModelInstance
            // with a freshly parsed instance.
            bool isLoaded = TextSettingsOpenedForThisFile ? await ReadDCXFileInformationForText(settings) : await LoadDefaultTextSettings(settings);
            if (!isLoaded)
            {
                this.HideBusyIndicator();
                await _messageService.Show("DataLINE Connect", "Unable to load DCX file because it is corrupted.", IconType.Information);
                return;
            }
            TextSettingsOpenedForThisFile = true;
            // This is the instance just set by the load call above, which holds the parsed records
            // and their first and last dates.
            var reportViewModel = ReportMainPageViewModelInstance;
            var reportType = settings.SelectedReportTypeTemplate;
            ReportHeader header = null;
            List<ReportTextViewObjects> rows = null;
            GrenerateReportRequest request = null;
            if (reportType == ReportTypeTemplate.TripwiseReport)
            {
                // As the report controls do, the trip list is read from the file's records and its
                // newest trip is shown first.
                if (settings.TripWiseReportViewModel == null)
                    settings.TripWiseReportViewModel = new TripWiseReportViewModel();
                settings.TripWiseReportViewModel.PopulateCreateReport(ReportTemplateTypes.TripwiseRecords, settings.AllRecords);
                settings.TripWiseReportViewModel.SelectedDate = settings.TripWiseReportViewModel.RTDEventsList.FirstOrDefault();
                var response = reportViewModel.ProcessTripwiseSummary(settings.TripWiseReportViewModel);
                if (response != null)
                {
                    header = response.Header; rows = response.TextViewObjetcs; request = response.Request;
                }
            }
            else
            {
                // With ViewAllData on, the range is the file's first to last record; otherwise it
                // is the start and end dates from the settings. The null argument means no
                // existing process response is passed.
                var response = await reportViewModel.ProcessReportData(reportType,
                    settings.ViewAllData ? reportViewModel.DateOfFirstRecord : settings.StartDate,
                    settings.ViewAllData ? reportViewModel.DateOfLastRecord : settings.EndDate,
                    GetOriginalSensorConfigText(settings, settings.GetSelectedSensorsList()), settings.IncludeControllerSetPoint, null);
                if (response != null)
                {
                    header = response.ReportHeaderInstance; rows = response.ReportTextViewObjects; request = response.Request;
                }
            }
            // A report that produced no rows closes the indicator without any message.
            if (rows == null)
            {
                this.HideBusyIndicator();
                return;
            }
            // The display name is looked up by index in the settings' own list of text report
            // types, the same lookup the load methods use to choose the template.
            string reportName = settings.TextReportTypes[settings.SelectedReportIndex];
            if (Device.Idiom == TargetIdiom.Phone)
            {
                // The phone page takes the file name as its title and loads the data itself. On
                // other idioms, the TextViewReport control is wrapped in a generic ReportPage.
                var reportPage = new TextViewReportPhone { Title = SelectedFileInfo.FileName, ReportType = reportType, MappedReportType = reportName, GenerateReportRequest = request };
                reportPage.LoadReportData(header, rows, reportViewModel, IsNewFile);
                await OpenReportPage(reportPage);
            }
            else
            {
                var textViewReport = new TextViewReport(_messageService) { ReportType = reportType, MappedReportType = reportName, GenerateReportRequest = request };
                textViewReport.LoadReportData(header, rows, reportViewModel, IsNewFile);
                var reportPage = new ReportPage { Title = SelectedFileInfo.FileName };
                reportPage.SetContent(textViewReport);
                await OpenReportPage(reportPage);
            }
        }

        /// <summary>
        /// Builds the graph of the selected file with the graph report settings (the defaults the
        /// first time the file is opened) and opens it: a ReportPage holding a LineGraphReport on
        /// a tablet, a GraphViewReportPhone holding a LineGraphReportPhone on a phone. The graph
        /// pages draw it when they appear.
        /// </summary>
        async Task GraphViewData()
        {
            var settings = GraphReportSettingsViewModel.GetInstance();
            // Same choice between default and reread loading as in TextViewData, but using the
            // graph settings and the graph flag.
            bool isLoaded = GraphSettingsOpenedForThisFile ? await ReadDCXFileInformationFroGraph(settings) : await LoadDefaultGraphSettings(settings);
            if (!isLoaded)
            {
                this.HideBusyIndicator();
                await _messageService.Show("DataLINE Connect", "Unable to load DCX file because it is corrupted.", IconType.Information);
                return;
            }
            GraphSettingsOpenedForThisFile = true;
            var reportViewModel = ReportMainPageViewModelInstance;
            var selectedSensors = settings.GetSelectedSensorsList();
            // As on a reload of the graph pages, at most five sensors are drawn.
            if (selectedSensors.Count > 5)
            {
                selectedSensors.RemoveRange(5, selectedSensors.Count - 5);
            }
            var sensors = GetOriginalSensorConfigGraph(settings, selectedSensors);
            // A graph is drawn by the handler that the response brings in.
            var processResponse = await reportViewModel.ProcessReportData(settings.SelectedReportTemplate,
                settings.ViewAllData ? reportViewModel.DateOfFirstRecord : settings.StartDate,
                settings.ViewAllData ? reportViewModel.DateOfLastRecord : settings.EndDate,
                sensors, settings.IncludeControllerSetPoint, new GenereateReportProcessResponse { ReportHandlerInstance = new ReportHandler() });
            if (Device.Idiom == TargetIdiom.Phone)
            {
                // The phone graph also receives a header line built from the request. The tablet
                // graph receives the report view model and IsNewFile directly instead.
                var graph = new LineGraphReportPhone(reportViewModel.DCXParserInstance);
                graph.SetValuesForGraph(processResponse, sensors);
                var headerInfo = processResponse.Request.ReportHeaderFooterInfo;
                var reportPage = new GraphViewReportPhone { Title = SelectedFileInfo.FileName };
                // The header shows the container ID and serial number, then the request's start
                // and end record dates in MMM dd,yyyy format on a second, indented line.
                reportPage.SetContent($"Container: {headerInfo.ContainerID} Serial: {headerInfo.ContSerNum}\n           {processResponse.Request.Startrecord.ToString("MMM dd,yyyy")} - {processResponse.Request.Endrecord.ToString("MMM dd,yyyy")}",
                    graph, reportViewModel, IsNewFile, processResponse);
                await OpenReportPage(reportPage);
            }
            else
            {
                var graph = new LineGraphReport(reportViewModel.DCXParserInstance);
                graph.SetValuesForGraph(processResponse, sensors, reportViewModel, IsNewFile);
                var reportPage = new ReportPage { Title = SelectedFileInfo.FileName };
                reportPage.SetContent(graph);
                await OpenReportPage(reportPage);
            }
        }

        /// <summary>
        /// Opens a report page over the Data Manager the way ShowDetails opens the details page on
        /// UWP and on a tablet, so the back button returns to the list.
        /// </summary>
        async Task OpenReportPage(ContentPage reportPage)
        {
            // UWP uses the custom navigation service; every other platform pushes onto Navigation.
            // The indicator is hidden only after the page has been opened.
            if (Device.RuntimePlatform == "UWP")
            {
                _customNavigation.NavigatePage(reportPage);
            }
            else
            {
                await Navigation.PushAsync(reportPage);
            }
            this.HideBusyIndicator();
        }

        /// <summary>
        /// This maps each requested sensor to the matching entry in SensorsInput by SensorID, and
        /// drops IDs that have no match. An empty request falls back to at most the first five
        /// inputs. The result is always
        /// ordered by DispOrder. For example, a request for IDs 7 and 2 with DispOrder 3 and 1
        /// returns the entry for 2 first, then 7.
        /// </summary>
        private List<DCXSensorCfg> GetOriginalSensorConfigGraph(GraphReportSettingsViewModel graphReportSettingsViewModel, List<DCXSensorCfg> listTobeSend)
        {
            var finalListTobeSend = new List<DCXSensorCfg>();
            if (listTobeSend.Count > 0)
            {
                foreach (DCXSensorCfg item in listTobeSend)
                {
                    var index = graphReportSettingsViewModel.SensorsInput.FindIndex(x => x.SensorID == item.SensorID);
                    if (index != -1)
                    {
                        finalListTobeSend.Add(graphReportSettingsViewModel.SensorsInput[index]);
                    }
                }
            }
            else
            {
                finalListTobeSend = new List<DCXSensorCfg>(graphReportSettingsViewModel.SensorsInput.Take(5));
            }
            finalListTobeSend = finalListTobeSend.OrderBy(x => x.DispOrder).ToList();
            return finalListTobeSend;
        }

        /// <summary>
        /// Same mapping as GetOriginalSensorConfigGraph, with one difference: an empty request
        /// falls back to every entry in SensorsInput, with no cap of five. A sensor ID requested
        /// twice is added twice.
        /// </summary>
        private List<DCXSensorCfg> GetOriginalSensorConfigText(TextReportSettingsViewModel textReportSettingsViewModel, List<DCXSensorCfg> listTobeSend)
        {
            var finalListTobeSend = new List<DCXSensorCfg>();
            if (listTobeSend.Count > 0)
            {
                foreach (DCXSensorCfg item in listTobeSend)
                {
                    var index = textReportSettingsViewModel.SensorsInput.FindIndex(x => x.SensorID == item.SensorID);
                    if (index != -1)
                    {
                        finalListTobeSend.Add(textReportSettingsViewModel.SensorsInput[index]);
                    }
                }
            }
            else
            {
                finalListTobeSend = new List<DCXSensorCfg>(textReportSettingsViewModel.SensorsInput);
            }
            finalListTobeSend = finalListTobeSend.OrderBy(x => x.DispOrder).ToList();
            return finalListTobeSend;
        }

        /// <summary>
        /// Deletes every list item whose Selected flag is set, not only SelectedFileInfo. Files
        /// that are no longer on disk are simply dropped from the list. Failures are collected and
        /// reported in one message at the end.
        /// </summary>
        private async void OnDeleteCommand(object obj)
        {
            var anyfileSelected = CheckAnyFileSelected();
            if (!anyfileSelected)
            {                
                return;
            }

            // A result of 1 from the Yes/No box ends the command before anything is deleted.
            if (await _messageService.Show(Resources.MessageResource.MessageBoxTitle, Resources.MessageResource.DM_DeleteWarningMessage, IconType.Information, MessageBoxButtons.YesNo) == 1)
                return;

            try
            {
                var anyfileDeleted = false;
                var anyfileNotDeleted = false;
                string fileNames = string.Empty;
                var filesToDelete = new List<DataManagerFileInfo>();
                // Items are collected into filesToDelete and removed only after the loop, because
                // removing from a collection while it is being enumerated throws.
                foreach (var item in this.DataManagerFileInfoList)
                {
                    if (item.Selected)
                    {
                        var selectedPath = Path.Combine(_fileOperations.GetDcxDownloadPath(), item.FileName);

                        if (Device.RuntimePlatform == "UWP")
                        {
                            selectedPath = item.FileName;
                        }

                        if (_fileOperations.FileExits(selectedPath))
                        {                            
                            // Android's DeleteFile receives the bare file name, while iOS and UWP
                            // receive the selected path. On other platforms an existing file is
                            // neither deleted nor reported.
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                var deleted = await _fileOperations.DeleteFile(item.FileName);
                                if (!deleted)
                                {
                                    anyfileNotDeleted = true;
                                    fileNames = fileNames + Environment.NewLine + item.FileName;
                                }
                                else
                                {
                                    anyfileDeleted = true;
                                    filesToDelete.Add(item);
                                }
                            }
                            else if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == "UWP")
                            {
                                var deleted = await _fileOperations.DeleteFile(selectedPath);
                                if (!deleted)
                                {
                                    anyfileNotDeleted = true;
                                    fileNames = fileNames + Environment.NewLine + item.FileName;
                                }
                                else
                                {
                                    anyfileDeleted = true;
                                    filesToDelete.Add(item);
                                }                                
                            }
                        }
                        else
                        {
                            // A selected file that no longer exists on disk counts as deleted, so
                            // its stale entry is removed from the list.
                            anyfileDeleted = true;
                            filesToDelete.Add(item);
                        }
                    }
                }
                // The list is saved only when at least one entry was removed. Clearing
                // SelectedFile when the list becomes empty makes ResetIsNewFile disable the
                // buttons.
                if (anyfileDeleted)
                {                    
                    foreach (DataManagerFileInfo item in filesToDelete)
                    {
                        this.DataManagerFileInfoList.Remove(item);
                    }

                    await SaveFileInfoList();

                    if (this.DataManagerFileInfoList.ToList().Count() == 0)
                    {
                        DCXManagerViewModel.SelectedFile = null;
                    }
                    ResetIsNewFile();
                }
                // The message lists each failed file name on its own line, after the fixed prefix.
                if (anyfileNotDeleted)
                {
                    await _messageService.Show(Resources.MessageResource.MessageBoxTitle, "Unable to delete below file(s)"+fileNames, IconType.Information, MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }

        }

        /// <summary>
        /// Returns true as soon as one item has Selected set. An empty list returns false, which
        /// makes OnDeleteCommand exit before asking for confirmation.
        /// </summary>
        private bool CheckAnyFileSelected()
        {
            bool isAnyFileSelected = false;

            foreach (var item in this.DataManagerFileInfoList)
            {
                if (item.Selected)
                {
                    isAnyFileSelected = true;
                    break;
                }
            }
            return isAnyFileSelected;
        }

        /// <summary>
        /// Writes the whole list sorted by DownloadDate, newest first, through a new storage
        /// helper. Exceptions are logged. The method returns false on every path, so its result
        /// does not indicate success.
        /// </summary>
        private async Task<bool> SaveFileInfoList()
        {
            try
            {

                DataManagerStorageHelper storageHelper = new DataManagerStorageHelper();

                List<DataManagerFileInfo> saveList = new List<DataManagerFileInfo>();
                foreach (DataManagerFileInfo item in this.DataManagerFileInfoList.OrderByDescending(x => x.DownloadDate).ToList())
                {
                    saveList.Add(item);
                }
                await storageHelper.SaveFileList(saveList);

            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
            return false;
        }
        //Load default setting for text and graph
        public async Task<bool> LoadDefaultTextSettings(TextReportSettingsViewModel textReportSettingsViewModel)
        {
            // Parses the selected file into a new ReportMainPageViewModel and sets up the text
            // settings from it with default sensors. With no selection, or when the file fails to
            // parse, it returns false and leaves the settings and ReportMainPageViewModelInstance
            // as they were.
            if (SelectedFileInfo == null)
            {
                return false;
            }

            ReportMainPageViewModel reportMainPageViewModel = new ReportMainPageViewModel();

            // The file is opened by its stored name. The boolean flag is passed to
            // ReadDCXFileInformation unchanged.
            bool isLoaded = await reportMainPageViewModel.ReadDCXFileInformation(SelectedFileInfo.FileName, true);

            if (!isLoaded)
            {
                return false;
            }

            textReportSettingsViewModel.Sensors = reportMainPageViewModel.Sensors;

            var selectedReport = textReportSettingsViewModel.TextReportTypes[textReportSettingsViewModel.SelectedReportIndex];
            // The report name at the settings' current index is mapped to a template through the
            // report view model's ReportTypesMapping, and that template drives
            // PopulateCreateReport below.
            var selectedReportTypeTemplate = reportMainPageViewModel.ReportTypesMapping[selectedReport];

            textReportSettingsViewModel.SelectedReportTypeTemplate = selectedReportTypeTemplate;
            reportMainPageViewModel.SelectedReportIndex = textReportSettingsViewModel.SelectedReportIndex;

            textReportSettingsViewModel.AllRecords = reportMainPageViewModel.Records;

            // Storing both objects here is what lets TextViewData read the parsed records and
            // dates through ReportMainPageViewModelInstance.
            this.TextReportSettingsViewModel = textReportSettingsViewModel;
            this.ReportMainPageViewModelInstance = reportMainPageViewModel;
            // The final argument is true here and false in ReadDCXFileInformationForText, which is
            // the only difference in how the two paths populate the text settings.
            textReportSettingsViewModel.PopulateCreateReport(false, reportMainPageViewModel.Sensors, selectedReportTypeTemplate,
                reportMainPageViewModel.DateOfFirstRecord, reportMainPageViewModel.DateOfLastRecord, reportMainPageViewModel.LastTripStartDate, false, false, true);

            textReportSettingsViewModel.LoadDefaultSensorsToSelectedList();

            return true;
        }

        /// <summary>
        /// Graph counterpart of LoadDefaultTextSettings. It does not copy the selected report index
        /// back to the report view model.
        /// </summary>
        public async Task<bool> LoadDefaultGraphSettings(GraphReportSettingsViewModel graphReportSettingsViewModel)
        {
            if (SelectedFileInfo == null)
            {
                return false;
            }

            ReportMainPageViewModel reportMainPageViewModel = new ReportMainPageViewModel();

            bool isLoaded = await reportMainPageViewModel.ReadDCXFileInformation(SelectedFileInfo.FileName, true);


            if (!isLoaded)
            {
                return false;
            }

            graphReportSettingsViewModel.Sensors = reportMainPageViewModel.Sensors;

            var selectedReport = graphReportSettingsViewModel.GraphReportTypes[graphReportSettingsViewModel.SelectedReportIndex];
            var selectedReportTypeTemplate = reportMainPageViewModel.ReportTypesMapping[selectedReport];

            graphReportSettingsViewModel.SelectedReportTemplate = selectedReportTypeTemplate;

            graphReportSettingsViewModel.AllRecords = reportMainPageViewModel.Records;

            this.GraphReportSettingsViewModel = graphReportSettingsViewModel;
            this.ReportMainPageViewModelInstance = reportMainPageViewModel;
            graphReportSettingsViewModel.PopulateCreateReport(false, reportMainPageViewModel.Sensors, selectedReportTypeTemplate,
                reportMainPageViewModel.DateOfFirstRecord, reportMainPageViewModel.DateOfLastRecord, reportMainPageViewModel.LastTripStartDate, false, false, true);

            graphReportSettingsViewModel.LoadDefaultSensorsToSelectedList();
            // In demo mode the graph always uses the settings' start and end dates instead of the
            // full record range.
            if (ApplicationOptions.IsDemoMode)
            {
                graphReportSettingsViewModel.ViewAllData = false;
            }

            return true;
        }

        //Read completeDCX for text and graph settings
        public async Task<bool> ReadDCXFileInformationFroGraph(GraphReportSettingsViewModel graphReportSettingsViewModel)
        {
            // Performs the same steps as LoadDefaultGraphSettings, including the final true
            // argument, but without the demo-mode override of ViewAllData. GraphViewData calls it
            // on every open after the first for the same file.
            if (SelectedFileInfo == null)
            {
                return false;
            }

            ReportMainPageViewModel reportMainPageViewModel = new ReportMainPageViewModel();

            bool isLoaded = await reportMainPageViewModel.ReadDCXFileInformation(SelectedFileInfo.FileName, true);

            if (!isLoaded)
            {
                return false;
            }

            graphReportSettingsViewModel.Sensors = reportMainPageViewModel.Sensors;

            var selectedReport = graphReportSettingsViewModel.GraphReportTypes[graphReportSettingsViewModel.SelectedReportIndex];
            var selectedReportTypeTemplate = reportMainPageViewModel.ReportTypesMapping[selectedReport];

            graphReportSettingsViewModel.SelectedReportTemplate = selectedReportTypeTemplate;

            graphReportSettingsViewModel.AllRecords = reportMainPageViewModel.Records;

            this.GraphReportSettingsViewModel = graphReportSettingsViewModel;
            this.ReportMainPageViewModelInstance = reportMainPageViewModel;
            graphReportSettingsViewModel.PopulateCreateReport(false, reportMainPageViewModel.Sensors, selectedReportTypeTemplate,
                reportMainPageViewModel.DateOfFirstRecord, reportMainPageViewModel.DateOfLastRecord, reportMainPageViewModel.LastTripStartDate, false, false, true);

            graphReportSettingsViewModel.LoadDefaultSensorsToSelectedList();

            return true;
        }

        /// <summary>
        /// Rereads the selected file for the text settings. It differs from LoadDefaultTextSettings
        /// in two ways: the final PopulateCreateReport argument is false, and the report index is
        /// not copied to the new report view model.
        /// </summary>
        public async Task<bool> ReadDCXFileInformationForText(TextReportSettingsViewModel textReportSettingsViewModel)
        {
            if (SelectedFileInfo == null)
            {
                return false;
            }

            ReportMainPageViewModel reportMainPageViewModel = new ReportMainPageViewModel();

            bool isLoaded = await reportMainPageViewModel.ReadDCXFileInformation(SelectedFileInfo.FileName, true);

            if (!isLoaded)
            {
                return false;
            }

            textReportSettingsViewModel.Sensors = reportMainPageViewModel.Sensors;

            var selectedReport = textReportSettingsViewModel.TextReportTypes[textReportSettingsViewModel.SelectedReportIndex];
            var selectedReportTypeTemplate = reportMainPageViewModel.ReportTypesMapping[selectedReport];

            textReportSettingsViewModel.SelectedReportTypeTemplate = selectedReportTypeTemplate;
            textReportSettingsViewModel.AllRecords = reportMainPageViewModel.Records;

            this.TextReportSettingsViewModel = textReportSettingsViewModel;
            this.ReportMainPageViewModelInstance = reportMainPageViewModel;
            textReportSettingsViewModel.PopulateCreateReport(false, reportMainPageViewModel.Sensors, selectedReportTypeTemplate,
                reportMainPageViewModel.DateOfFirstRecord, reportMainPageViewModel.DateOfLastRecord, reportMainPageViewModel.LastTripStartDate, false, false, false);

            textReportSettingsViewModel.LoadDefaultSensorsToSelectedList();

            return true;
        }

        #region Text Report Methods

        /// <summary>
        /// Starts the text report and a metadata-only ShowDetails in the same one-shot 50 ms timer
        /// callback. Neither task is awaited.
        /// </summary>
        public async void OnTextViewData(object obj)
        {
            SetBusyIndicator(obj);

            Device.StartTimer(new TimeSpan(500000),
                        () =>
                        {
                            // Both tasks start from the UI thread and interleave at their awaits.
                            // ShowDetails(false) never navigates; it only refreshes the entry's
                            // stored metadata when UpdateRequired is set.
                            TextViewData();
                            ShowDetails(false);
                            return false;
                        });

        }

        #endregion

        #region POPULATE DATA for Json

        /// <summary>
        /// Rebuilds DataManagerFileInfoList from storage and then restores a selection. The list is
        /// cleared first, so a failed read leaves it empty. Exceptions are swallowed, and the
        /// method returns false on every path.
        /// </summary>
        public async Task<bool> PopulateFileInfo()
        {
            DataManagerStorageHelper storageHelper = new DataManagerStorageHelper();

            try
            {
                this.DataManagerFileInfoList.Clear();
                // ReadFileList's result is cast to Task<object>, and its value to
                // List<DataManagerFileInfo>. A different type throws, and the catch below swallows
                // it.
                Task<object> readTask = (Task<object>)storageHelper.ReadFileList();
                var readResult = await readTask;
                if (readResult != null)
                {
                    var fileList = (List<DataManagerFileInfo>)readResult;
                    foreach (DataManagerFileInfo item in fileList)
                    {
                        // Demo mode keeps only files whose names start with the demo prefix;
                        // normal mode keeps only files that do not.
                        bool isDemoFile = item.FileName.StartsWith("DEMO123456Z");
                        if (ApplicationOptions.IsDemoMode)
                        {
                            if (!isDemoFile)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (isDemoFile)
                            {
                                continue;
                            }
                        }

                        // The Selected flags saved with the list are cleared, so no stale
                        // multi-selection carries over to delete.
                        item.Selected = false;
                        // Entries are matched by file name, and the first one wins. Because
                        // SaveFileInfoList writes newest downloads first, the newest copy of a
                        // name is kept.
                        if (!this.DataManagerFileInfoList.ToList().Exists(x => x.FileName == item.FileName))
                        {
                            this.DataManagerFileInfoList.Add(item);
                        }
                    }

                    ResetIsNewFile();
                }
            }
            catch (Exception ex)
            {
            }
            // Callers get false even after a successful load, so the list contents are the only
            // sign of success.
            return false;
        }
        #endregion

        /// <summary>
        /// Picks the selection after the list changes and enables or disables the action buttons to
        /// match. If the static SelectedFile's name is still in the list, that item is reselected.
        /// With no SelectedFile, the first item is selected. A SelectedFile whose name is gone
        /// disables the buttons, even when the list still has items.
        /// </summary>
        public void ResetIsNewFile()
        {
            if (SelectedFile != null)
            {
                var selectedIndex = this.DataManagerFileInfoList.ToList().FindIndex(x => x.FileName == SelectedFile.FileName);
                if (selectedIndex != -1)
                {
                    // The list items are new objects after PopulateFileInfo, so this assignment
                    // runs the setter's logic. Since the name matches previousFileName, IsNewFile
                    // becomes false.
                    SelectedFileInfo = this.DataManagerFileInfoList[selectedIndex];
                    this.PopulateButtons(true);
                }
                else
                {
                    this.PopulateButtons(false);
                }
            }
            else
            {
                if (this.DataManagerFileInfoList != null && this.DataManagerFileInfoList.Count > 0)
                {
                    SelectedFileInfo = this.DataManagerFileInfoList[0];
                    this.PopulateButtons(true);
                }
                else
                {
                    this.PopulateButtons(false);
                }
            }
        }

        static DCXManagerViewModel instance = null;

        /// <summary>
        /// Creates the shared instance lazily. The message service from the first call is the one
        /// kept; later arguments are ignored.
        /// </summary>
        public static DCXManagerViewModel GetInstance(IMessageBoxService messageBoxService)
        {
            if (instance == null)
            {
                instance = new DCXManagerViewModel(messageBoxService);
            }
            return instance;
        }

        /// <summary>
        /// One flag drives all six action buttons together: sort, search, view data, details,
        /// delete, and share.
        /// </summary>
        public void PopulateButtons(bool enable)
        {
            CustomSortButtonEnable = SearchButtonEnable = enable;
            ViewDataButtonEnable = DetailsButtonEnable = enable;
            DeleteButtonEnable = ShareButtonEnable = enable;
        }

        /// <summary>
        /// Changes only delete and share, leaving the other four buttons as they were.
        /// </summary>
        public void PopulateDeleteButton(bool enable)
        {
            DeleteButtonEnable = enable;
            ShareButtonEnable = enable;
        }
        #endregion
    }
}
