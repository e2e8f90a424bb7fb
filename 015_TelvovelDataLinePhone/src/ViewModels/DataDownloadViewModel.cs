/*
 * Runs a data download from a controller. The user picks an interrogation type, and dates when it
 * is By Date, then presses Start. StartDownload checks demo mode, validates the input and connects
 * through CheckAndConnectToControllerAPI. On this first pass it opens the file comment dialog and
 * stops. The dialog's callback, SetFileComment, runs StartDownload again without the dialog; that
 * pass starts the download on the controller, fetches the DCX file, parses its header and adds an
 * entry to the stored file list. StopDownload cancels the token source of the current run, and the
 * busy flags and button states are reset when the run ends.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Buttons;
using Syncfusion.ListView.XForms;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;

using Telvovel.DataLinePhone.Views;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.Common.Interrogator;
using DravoVio.OnlineServices;
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.Utilities;

namespace Telvovel.DataLinePhone.ViewModels
{
    class DataDownloadViewModel : BaseViewModel
    {
        /// <summary>
        /// These display texts are both the list labels and the keys that SelectedInterrogatorType
        /// and StartDownload compare against, so renaming one changes which branch runs.
        /// </summary>
        const string BY_DATE = "By Date";
        const string ALL_DATA = "All Data";
        const string LAST_30_DAYS = "Last 30 Days";
        #region "Global_Veriables"
        /// <summary>
        /// Resolved lazily inside CheckAndConnectToControllerAPI and null until a connection check
        /// gets that far; StartDownload only calls it after that check returned true.
        /// </summary>
        IService _controllerAPI;
        IMessageBoxService _messageService;
        /// <summary>
        /// A new source is created on every StartDownload call that gets past validation;
        /// StopDownload cancels whichever one is current.
        /// </summary>
        CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// True only from the start of the real download until its finally block, so Stop clicks
        /// outside that window do nothing.
        /// </summary>
        bool isDownloadInProgress;
        FileCommentViewModel fileCommentViewModel;
        /// <summary>
        /// Null until ReadFileInfo loads it. It is set back to null after a failed read, so the
        /// next download tries the storage read again.
        /// </summary>
        List<DataManagerFileInfo> DataManagerFileInfoList;
        IConnectionSwitch connectionSwitch;
        /// <summary>
        /// Set by SetFileComment from the dialog's formatted text and sent with
        /// InitiateDownloadOperation.
        /// </summary>
        internal string FileComment { get; set; }
        #endregion

        #region "View Binding"
        InterrogationType _selectInterrogationType;
        ObservableCollection<InterrogationType> _interrogationTypes;
        public string _datePickerDisplayFormat;
        DateTime _tripStartDate;
        DateTime _tripEndDate;
        bool _startDateEnabled;
        bool _endDateEnabled;
        bool _startDownloadButtonEnabled;
        bool _stopDownloadButtonEnabled;
        bool _isLoading;
        bool _isIndicatorVisible;

        #endregion
        public DataDownloadViewModel()
        {
            connectionSwitch = DependencyService.Get<IConnectionSwitch>(DependencyFetchTarget.GlobalInstance);

            StartDownloadClicked = new DelegateCommand(StartDownload);
            StopDownloadClicked = new DelegateCommand(StopDownload);
            InterrogatorTypeSelected = new DelegateCommand(SelectedInterrogatorType);
            EndDateSelected = new DelegateCommand(DownloadEndDateSelected);
            StartDateSelected =new DelegateCommand(DownloadStartDateSelected);
            // The Code values are what is sent to the controller as the interrogation kind;
            // DisplayText only drives the UI logic.
            InterrogationTypes = new ObservableCollection<InterrogationType>
            {
                new InterrogationType{ DisplayText = BY_DATE, Code = "date" },
                new InterrogationType{ DisplayText = LAST_30_DAYS, Code = "30" },
                new InterrogationType{ DisplayText = ALL_DATA, Code = "all" }
            };

            // Any other date format leaves DatePickerDisplayFormat unset (null).
            if (ApplicationOptions.SelectedDateFormat == DateFormat.MMDDYYYY)
                DatePickerDisplayFormat = "MM/dd/yyyy";
            else if (ApplicationOptions.SelectedDateFormat == DateFormat.DDMMYYYY)
                DatePickerDisplayFormat = "dd/MM/yyyy";

            TripStartDate = DateTime.Now;
            TripEndDate = DateTime.Now;
            _messageService = DependencyService.Get<IMessageBoxService>(DependencyFetchTarget.GlobalInstance);

            // Defaults to All Data, which is why both date pickers start disabled below.
            SelectInterrogationType = InterrogationTypes[2];
            StartDownloadButtonEnabled = true;
            StartDateEnabled = false;
            EndDateEnabled = false;

            // Fire-and-forget: the constructor does not wait, and the bool result is dropped; the
            // call only resolves the service early and may log in.
            ControllerAPILogin();
        }
        #region "Binding_Veriables"
        public InterrogationType SelectInterrogationType
        {
            get
            {
                return _selectInterrogationType;
            }
            set
            {
                _selectInterrogationType = value;
                RaisePropertyChanged("SelectInterrogationType");
            }
        }

        public ObservableCollection<InterrogationType> InterrogationTypes
        {
            get
            {
                return _interrogationTypes;
            }
            set
            {
                _interrogationTypes = value;
                RaisePropertyChanged("InterrogationTypes");
            }
        }
        public string DatePickerDisplayFormat
        {
            get
            {
                return _datePickerDisplayFormat;
            }
            set
            {
                _datePickerDisplayFormat = value;
                RaisePropertyChanged("DatePickerDisplayFormat");
            }
        }
        public DateTime TripStartDate
        {
            get
            {
                return _tripStartDate;
            }
            set
            {
                _tripStartDate = value;                
                RaisePropertyChanged("TripStartDate");
            }
        }
        public DateTime TripEndDate
        {
            get
            {
                return _tripEndDate;
            }
            set
            {
                _tripEndDate = value;                
                RaisePropertyChanged("TripEndDate");
            }
        }
        public bool StartDateEnabled
        {
            get
            {
                return _startDateEnabled;
            }
            set
            {
                _startDateEnabled = value;
                RaisePropertyChanged("StartDateEnabled");
            }
        }
        public bool EndDateEnabled
        {
            get
            {
                return _endDateEnabled;
            }
            set
            {
                _endDateEnabled = value;
                RaisePropertyChanged("EndDateEnabled");
            }
        }
        public bool StartDownloadButtonEnabled
        {
            get
            {
                return _startDownloadButtonEnabled;
            }
            set
            {
                _startDownloadButtonEnabled = value;
                RaisePropertyChanged("StartDownloadButtonEnabled");
            }
        }
        public bool StopDownloadButtonEnabled
        {
            get
            {
                return _stopDownloadButtonEnabled;
            }
            set
            {
                _stopDownloadButtonEnabled = value;
                RaisePropertyChanged("StopDownloadButtonEnabled");
            }
        }
        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                _isLoading = value;
                RaisePropertyChanged("IsLoading");
            }
        }
        public bool IsIndicatorVisible
        {
            get
            {
                return _isIndicatorVisible;
            }
            set
            {
                _isIndicatorVisible = value;
                RaisePropertyChanged("IsIndicatorVisible");
            }
        }
        #endregion
        #region "button_Click"

        public ICommand StartDownloadClicked { get; }
        public ICommand StopDownloadClicked { get; }
        public ICommand InterrogatorTypeSelected { get; }
        public ICommand EndDateSelected { get; }
        public ICommand StartDateSelected { get; }

        /// <summary>
        /// Expects the Syncfusion list's ItemTappedEventArgs as the command parameter. Any other
        /// parameter, or item data that is not an InterrogationType, disables every input including
        /// Start.
        /// </summary>
        void SelectedInterrogatorType(object selectedItem)
        {
            var itemTappedEventArgs = selectedItem as ItemTappedEventArgs;
            if (!(selectedItem is ItemTappedEventArgs))
            {
                this.StartDateEnabled = false;
                this.EndDateEnabled = false;
                this.StartDownloadButtonEnabled = false;
                this.StopDownloadButtonEnabled = false;
                return;
            }
            var interrogationType = itemTappedEventArgs.ItemData as InterrogationType;


            if (interrogationType == null)
            {
                this.StartDateEnabled = false;
                this.EndDateEnabled = false;
                this.StartDownloadButtonEnabled = false;
                this.StopDownloadButtonEnabled = false;
                return;
            }
            SelectInterrogationType = interrogationType;
            // A DisplayText matching none of the three constants leaves all flags unchanged.
            if (interrogationType.DisplayText == ALL_DATA)
            {
                StartDateEnabled = false;
                EndDateEnabled = false;
                StartDownloadButtonEnabled = true;
                StopDownloadButtonEnabled = false;
            }
            else if (interrogationType.DisplayText == LAST_30_DAYS)
            {
                // Last 30 Days resets both dates to today; the dates are not sent for this type,
                // only its Code.
                TripStartDate = DateTime.Now;
                TripEndDate = DateTime.Now;
                StartDateEnabled = false;
                EndDateEnabled = false;
                StartDownloadButtonEnabled = true;
                StopDownloadButtonEnabled = false;
            }
            else if (interrogationType.DisplayText == BY_DATE)
            {
                // Only By Date enables the date pickers.
                StartDateEnabled = true;
                EndDateEnabled = true;
                StartDownloadButtonEnabled = true;
                StopDownloadButtonEnabled = false;
            }
        }
        /// <summary>
        /// Only warns; the dates are kept, and StartDownload repeats the check before a By Date
        /// download.
        /// </summary>
        private async void DownloadEndDateSelected(object date)
        {
            if (TripStartDate > TripEndDate)
            { 
                await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.StartDateShouldBeSmallerMessage, IconType.WARNING);
            }

        }
        /// <summary>
        /// Same check as DownloadEndDateSelected, run when the start date changes.
        /// </summary>
        private async void DownloadStartDateSelected(object date)
        {
            if (TripStartDate > TripEndDate)
            {
                await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.StartDateShouldBeSmallerMessage, IconType.WARNING);
            }
        }
        /// <summary>
        /// The button path always passes showDialog true, so a comment is asked for first.
        /// </summary>
        void StartDownload(object state)
        {
            StartDownload(state, true);
        }

        /// <summary>
        /// Demo mode skips the controller and copies a bundled demo file. A blank returned name
        /// shows no message.
        /// </summary>
        async void DemoModeStartDownload()
        {
            IsIndicatorVisible = true;
            IsLoading = true;

            var fileOperation = DependencyService.Get<IFileOperations>(DependencyFetchTarget.GlobalInstance);
            string fileName = await fileOperation.CreateAndCopyDemoDCXFile();
            IsIndicatorVisible = false;
            IsLoading = false;
            if (!string.IsNullOrWhiteSpace(fileName))
                await _messageService.Show("Download Operation", String.Format("DCX file: {0} is downloaded successfully", fileName), IconType.SUCCESS);
        }

        /// <summary>
        /// Runs in two passes. With showDialog true it validates, connects and opens the comment
        /// dialog. With showDialog false, called from SetFileComment, it reconnects and performs
        /// the download.
        /// </summary>
        async void StartDownload(object state, bool showDialog)
        {
            if (ApplicationOptions.IsDemoMode)
            {
                this.DemoModeStartDownload();
                return;
            }

            if (this.SelectInterrogationType == null)
            {
                await _messageService.Show(MessageResource.MessageBoxTitle, "Select Interrogation Type", IconType.WARNING);
                return;
            }

            // The date order matters only for By Date, because the other types keep stale dates
            // but never send them.
            if (TripStartDate > TripEndDate && SelectInterrogationType.DisplayText == BY_DATE)
            {
                await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.StartDateShouldBeSmallerMessage, IconType.WARNING);
                return;                
            }

            // Also created on the dialog pass; the second pass replaces it before the download
            // starts.
            _cancellationTokenSource = new CancellationTokenSource();
            IsIndicatorVisible = true;
            IsLoading = true;
            bool result = false;
            // With a blank password no connection is tried and result stays false, which leads to
            // the "Unable to Connect" branch.
            if (!string.IsNullOrWhiteSpace(ApplicationOptions.Password))
                result = await CheckAndConnectToControllerAPI();

            if (!result)
            {
                IsIndicatorVisible = false;
                IsLoading = false;
                // Marks the app as disconnected and broadcasts "ContainerState" with an empty
                // payload so other listeners can react.
                ApplicationOptions.IsConnectedToController = false;
                MessagingCenter.Send(ControllerManager.Instance, "ContainerState", String.Empty);
                await _messageService.Show(MessageResource.MessageBoxTitle, "Unable to Connect to controller.", IconType.WARNING);
                return;
            }

            // The first pass ends here after a successful connection; the download itself starts
            // from SetFileComment.
            if (showDialog)
            {
                IsIndicatorVisible = false;
                IsLoading = false;
                this.ShowPopupLayout();
                return;
            }

            StartDownloadButtonEnabled = false;
            StopDownloadButtonEnabled = true;

            isDownloadInProgress = true;
            HttpResponseMessage response = null;
            try
            {
                // All Data and Last 30 Days send only the code. By Date also sends both dates as
                // ddMMyyyy: day 5 of month 3 becomes "0503" followed by the four-digit year, with
                // no separators.
                if (this.SelectInterrogationType.DisplayText == ALL_DATA || this.SelectInterrogationType.DisplayText == LAST_30_DAYS)
                {
                    response = await _controllerAPI.InitiateDownloadOperation(this.SelectInterrogationType.Code, FileComment);
                }
                else
                {
                    response = await _controllerAPI.InitiateDownloadOperation(SelectInterrogationType.Code, TripStartDate.ToString("ddMMyyyy"), TripEndDate.ToString("ddMMyyyy"), FileComment);
                }

                if (response != null && response.StatusCode == HttpStatusCode.OK)
                {
                    // Only this call receives the cancellation token; a Stop click makes it return
                    // PartialContent, handled below.
                    response = await _controllerAPI.DownloadDCXFile(_cancellationTokenSource.Token);
                    IsIndicatorVisible = false;
                    IsLoading = false;
                    DataManagerFileInfo dataManagerFileInfo = null;
                    bool fileListRead = false;
                    // The saved path comes from CommonData.CurrentDCXFile, not from the response,
                    // and is used for the message and the list entry.
                    if (response.StatusCode == HttpStatusCode.OK && response.Content != null)
                    {
                        var fileName = Path.GetFileName(CommonData.CurrentDCXFile);
                        await _messageService.Show("Download Operation", String.Format("DCX file: {0} is downloaded successfully", fileName), IconType.SUCCESS);

                        // ReadFileInfo must run before the Add below because it creates the list.
                        // Even when the read fails, the list exists and is empty.
                        try
                        {
                            IsIndicatorVisible = true;
                            fileListRead = await ReadFileInfo();
                            DCXParser dcxParser = DCXParser.GetInstance();
                            await dcxParser.DoBasicParse(CommonData.CurrentDCXFile);
                            // ContainerId falls back to ApplicationOptions.ContainerID when the
                            // header's ID is blank after trimming.
                            dataManagerFileInfo = new DataManagerFileInfo()
                            {
                                ContainerId = string.IsNullOrEmpty(dcxParser.HeaderFooter.ContainerID.Trim()) ? ApplicationOptions.ContainerID : dcxParser.HeaderFooter.ContainerID,
                                DownloadDate = dcxParser.HeaderFooter.InterrDate,
                                FirstRecordDate = dcxParser.HeaderFooter.DateOfFirstRecord,
                                LastRecordDate = dcxParser.HeaderFooter.DateOfLastRecord,
                                FilePath = Path.GetDirectoryName(CommonData.CurrentDCXFile),
                                FileName = Path.GetFileName(CommonData.CurrentDCXFile),
                                DCSerial = dcxParser.HeaderFooter.DCSerNum

                            };
                            DataManagerFileInfoList.Add(dataManagerFileInfo);
                        }
                        catch (Exception)
                        {
                            // If parsing throws, the file is still recorded, with the app's
                            // container ID, today's date for all three dates and an empty serial.
                            dataManagerFileInfo = new DataManagerFileInfo()
                            {
                                ContainerId = ApplicationOptions.ContainerID,
                                DownloadDate = DateTime.Now.Date,
                                FirstRecordDate = DateTime.Now.Date,
                                LastRecordDate = DateTime.Now.Date,
                                FilePath = Path.GetDirectoryName(CommonData.CurrentDCXFile),
                                FileName = Path.GetFileName(CommonData.CurrentDCXFile),
                                DCSerial = string.Empty
                            };
                            DataManagerFileInfoList.Add(dataManagerFileInfo);
                        }
                        // The whole list is rewritten when the stored list was read; otherwise it
                        // is read again next time. Storage errors are only logged, and the success
                        // message has already been shown.
                        if (fileListRead)
                            await SaveFileInfoList();
                        else
                            DataManagerFileInfoList = null;

                        IsIndicatorVisible = false;
                    }
                    else if (response.StatusCode == HttpStatusCode.PartialContent)
                    {
                        await _messageService.Show("Download Operation", "Cancel operation is successful", IconType.NONE);
                    }
                    else if (response.StatusCode == HttpStatusCode.PreconditionFailed)
                    {
                        await _messageService.Show("Download Operation", "Failed to download the DCX file, Other download operation is in progress", IconType.NONE);
                    }
                    else if (response.StatusCode == HttpStatusCode.Gone)
                    {
                        await _messageService.Show("Download Operation", "Download operation is interrupted, Please retry !!!", IconType.NONE);
                    }
                    else
                    {
                        await _messageService.Show("Download Operation", "Failed to download the DCX file ", IconType.NONE);
                    }
                }
                else if (response != null && response.StatusCode == HttpStatusCode.PreconditionFailed) // 412: the initiate answered busy
                {
                    IsIndicatorVisible = false;
                    IsLoading = false;
                    await _messageService.Show("Download Operation", "Failed to download the DCX file, Other download operation is in progress", IconType.NONE);
                }
                else if (response != null && response.StatusCode == HttpStatusCode.BadRequest)
                {
                    IsIndicatorVisible = false;
                    IsLoading = false;
                    await _messageService.Show("Download Operation", "Unable to initiate download, Please retry after 3mins", IconType.NONE);
                }
                else if (response != null && response.StatusCode != HttpStatusCode.OK)
                {
                    IsIndicatorVisible = false;
                    IsLoading = false;
                    await _messageService.Show("Download Operation", "Failed to download the DCX file", IconType.NONE);
                }
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
                await _messageService.Show("Download Operation", "Failed to download the DCX file", IconType.NONE);
            }
            finally
            {
                isDownloadInProgress = false;
                IsIndicatorVisible = false;
                IsLoading = false;
                StopDownloadButtonEnabled = false;
                StartDownloadButtonEnabled = true;
            }
        }

        /// <summary>
        /// Loads only once; a read failure is logged and returns false, so the caller does not
        /// save over the stored list. Returns true when the list is available.
        /// </summary>
        async Task<bool> ReadFileInfo()
        {
            // The list is loaded only while it is null, so later downloads reuse the list in
            // memory.
            if (DataManagerFileInfoList == null)
            {
                DataManagerStorageHelper dataManagerStorageHelper = new DataManagerStorageHelper();
                try
                {
                    // Created before the read, so the list is non-null, and possibly empty, even
                    // when the read throws.
                    DataManagerFileInfoList = new List<DataManagerFileInfo>();
                    // The stored result is cast to Task<object> and then to
                    // List<DataManagerFileInfo>. If it is another type, list is null, the foreach
                    // throws, and the catch returns false.
                    var dmList = await (Task<object>)dataManagerStorageHelper.ReadFileList();
                    if (dmList != null)
                    {
                        var list = dmList as List<DataManagerFileInfo>;
                        foreach (var dmFileInfo in list)
                        {
                            // Clears any saved selection state on each loaded entry.
                            dmFileInfo.Selected = false;
                            DataManagerFileInfoList.Add(dmFileInfo);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageLogger.LogMessage(ex.ToString());
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Always returns false, whether or not the save succeeded.
        /// </summary>
        async Task<bool> SaveFileInfoList()
        {
            try
            {
                DataManagerStorageHelper DMStroageHelper = new DataManagerStorageHelper();
                await DMStroageHelper.SaveFileList(DataManagerFileInfoList);
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Does nothing unless the download pass is running. InitiateDownloadOperation is called
        /// without the token, so cancelling only affects the DCX fetch.
        /// </summary>
        void StopDownload(object state)
        {
            if (!isDownloadInProgress) return;
            _cancellationTokenSource?.Cancel();
        }
        /// <summary>
        /// On iOS with no stored password the connection attempt is skipped entirely.
        /// </summary>
        async void ControllerAPILogin()
        {
            if ((Device.RuntimePlatform == "iOS") && (string.IsNullOrEmpty(ApplicationOptions.Password)))
            {
                return;
            }
            await CheckAndConnectToControllerAPI();
        }

        /// <summary>
        /// Returns true only when the app is flagged as connected, a user name is set, IService
        /// resolves, and either GetDateTime answers OK with content or it answers 401 and a fresh
        /// login succeeds. Every blank-user-name path returns false.
        /// </summary>
        async Task<bool> CheckAndConnectToControllerAPI()
        {
            if (!ApplicationOptions.IsConnectedToController)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(ApplicationOptions.UserName))
            {
                if (Device.RuntimePlatform == "Android")
                {
                    if (string.IsNullOrWhiteSpace(ApplicationOptions.Password))
                    {
                        return false;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            if (_controllerAPI == null)
            {
                _controllerAPI = DependencyService.Get<IService>();
            }
            if (_controllerAPI == null)
            {
                return false;
            }

            // Requests Wi-Fi routing before the HTTP probe.
            connectionSwitch.ForceWifiOverCellular();
            // GetDateTime is a probe of the current session: OK means already logged in, and 401
            // triggers a login.
            HttpResponseMessage loggedIn = await _controllerAPI.GetDateTime();

            if (loggedIn == null)
            {
                return false;
            }
            if (loggedIn.StatusCode == HttpStatusCode.OK && loggedIn.Content != null)
            {
                return true;
            }
            else if (loggedIn.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Logs in with the user name and the upper-cased derived token;
                // IsSuccessStatusCode accepts any 2xx answer.
                loggedIn = await _controllerAPI.Login(ApplicationOptions.UserName, ApplicationOptions.DerviedToken.ToUpperInvariant());
                if (loggedIn.IsSuccessStatusCode)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Needs the main page to be a MasterDetailPage. When its Detail is not a NavigationPage,
        /// it returns without showing the dialog, so no download starts.
        /// </summary>
        private void ShowPopupLayout()
        {
            var mainPage = Application.Current.MainPage as MasterDetailPage;
            var navPage = mainPage.Detail as NavigationPage;
            if (navPage == null)
            {
                return;
            }
            FileCommentDialog dialog = new FileCommentDialog(navPage.Navigation);
            fileCommentViewModel = dialog.BindingContext as FileCommentViewModel;
            // The dialog's Accept passes the formatted comment back through this callback, which
            // continues the download.
            fileCommentViewModel.CommentEntered = SetFileComment;
            // The push is not awaited; the flow continues only when the callback fires.
            navPage.Navigation.PushModalAsync(dialog);
        }
        /// <summary>
        /// Stores the comment, then reruns StartDownload on the main thread with showDialog false.
        /// That reconnects and performs the actual download.
        /// </summary>
        public void SetFileComment(string fileComment)
        {
            this.FileComment = fileComment;
            Device.BeginInvokeOnMainThread(() =>
            {
                StartDownload(null, false);                
            });

        }
        #endregion
    }
}
