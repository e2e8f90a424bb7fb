/*
 * Drives the interrogation page, which downloads a recorder data file from a connected controller
 * and shows the controller's and recorder's current readings. LoadData fills the displayed fields
 * from two service calls and three attribute reads. The Start command first collects a comment on
 * a modal form and then runs the download overload, which starts the download, fetches the file
 * under a cancellation token, parses its header and appends an entry to the saved file list. Stop,
 * menu opening, connection loss and screen lock all cancel through the one shared
 * CancellationTokenSource, and the downloadInprogress and isConnectionLost flags decide which of
 * them act and which message the download path shows afterwards. In demo mode fixed values are
 * loaded and a bundled file is copied instead of talking to the controller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DravoVio.Common.Interrogator;
using System.Net.Http;
using DravoVio.BaseViewModelCode;
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;
using static DravoVio.MainPage;
using DravoVio.OfflineServicesBase;
using DravoVio.OnlineServices;
using DravoVio.Reports.View;
using DravoVio.Common.Resources;
using System.Windows.Input;
using System.Net;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using System.ComponentModel;
using DravoVio.Utilities;
using DravoVio.OnlineServices.DemoMode;
using DravoVio.Reports.ViewModel;
using Encoding = System.Text.Encoding;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// Used for Interrogation 
    /// </summary>
    public class InterrogatorViewModel : InterrogatorBaseViewModel
    {
        /// <summary>
        /// controllerInformation.
        /// </summary>
        private ControllerInformation controllerInformation;

        /// <summary>
        /// recorderInformation.
        /// </summary>
        private RecorderInformation recorderInformation;

        /// <summary>
        /// Command For Start.
        /// </summary>
        private ICommand startCommand;

        /// <summary>
        /// Command For Stop.
        /// </summary>
        private ICommand stopCommand;

        /// <summary>
        /// checkedCommand.
        /// </summary>
        private ICommand checkedCommand;

        /// <summary>
        /// dataChanged.
        /// </summary>
        private ICommand dataChanged;

        /// <summary>
        /// serviceInstance
        /// </summary>
        private IService serviceInstance;

        /// <summary>
        /// messageBoxServiceInstance
        /// </summary>
        private IMessageBoxService messageBoxServiceInstance;

        /// <summary>
        /// true if downloadInprogress
        /// </summary>
        private bool downloadInprogress;

        /// <summary>
        /// true for isConnectionLost
        /// </summary>
        private bool isConnectionLost;

        /// <summary>
        /// navigation Instance
        /// </summary>
        private INavigation navigationInstance;

        /// <summary>
        /// >Instance of CancellationTokenSource
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// Action invoked after the download
        /// </summary>
        public Action StartTimerAfterDownload;

        /// <summary>
        /// IFileOperations instance to perform file operations
        /// </summary>
        private IFileOperations fileOperations;
        #region Properties

        /// <summary>
        /// Isenable Navigation 
        /// </summary>
        private bool isNavigationEnabled;

        /// <summary>
        /// true for allData
        /// </summary>
        private bool allData;

        /// <summary>
        /// true for tripdata
        /// </summary>
        private bool tripData;

        /// <summary>
        /// true for dateInfoStatus
        /// </summary>
        private bool dateInfoStatus;
        
        /// <summary>
        /// true or false for days
        /// </summary>
        private bool daysDataVisibility;

        /// <summary>
        /// Attribute list 
        /// </summary>
        public List<MLAttribute> Attributes { get; set; }


        /// <summary>
        /// For Date Picker Display.
        /// </summary>
        private string _datePickerDisplayFormat;

        /// <summary>
        /// For Selected Interrogation Type
        /// </summary>
        private InterrogationType _selectedInterrogationType;

        /// <summary>
        /// Information of the downloaded DCX files
        /// </summary>
        private List<DataManagerFileInfo> DataManagerFileInfoList;

        /// <summary>
        /// true if IsDownloadInprogress
        /// </summary>
        public bool IsDownloadInprogress
        {
            set
            {
                // No change notification is raised here, unlike the other properties, so a bound
                // view does not refresh from this setter; the download path also writes the field
                // directly.
                downloadInprogress = value;
            }
            get
            {
                return downloadInprogress;
            }
        }

        /// <summary>
        /// Gets and sets IsNavigationEnabled
        /// </summary>
        public bool IsNavigationEnabled
        {
            set
            {
                isNavigationEnabled = value;
                NotifyPropertyChanged(nameof(IsNavigationEnabled));
            }
            get
            {
                return isNavigationEnabled;
            }
        }

        /// <summary>
        /// busyIndicatorTitle variable
        /// </summary>
        private string busyIndicatorTitle = string.Empty;

        /// <summary>
        /// gets and sets BusyIndicatorTitle
        /// </summary>
        public string BusyIndicatorTitle
        {
            set
            {
                busyIndicatorTitle = value;
                this.NotifyPropertyChanged(nameof(BusyIndicatorTitle));
            }
            get
            {
                return busyIndicatorTitle;
            }
        }

        /// <summary>
        /// gets and sets the cancellation token source
        /// </summary>
        public CancellationTokenSource CancellationTokenSourceProp
        {
            // Exposes the same source that OnStartClick replaces on each run and that the Stop,
            // menu, connection-loss and screen-lock handlers cancel.
            get { return this.cancellationTokenSource; }
            set { this.cancellationTokenSource = value; }
        }
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public InterrogatorViewModel(IMessageBoxService messageBoxService)
        {
            // The single-parameter Start handler only opens the comment form; the download itself
            // runs in the two-parameter OnStartClick overload that the form's callback invokes.
            this.startCommand = new DelegateCommand(new Action<object>(this.OnStartClick));
            this.stopCommand = new DelegateCommand(new Action<object>(this.OnStopClick));
            this.checkedCommand = new DelegateCommand(new Action<object>(this.OnCheckClicked));
            this.dataChanged = new DelegateCommand(new Action<object>(this.DateUpdated));
            messageBoxServiceInstance = messageBoxService;
            serviceInstance = DependencyService.Get<IService>();

            // Assigning through the property setter also runs DisplayDataBasedOnSelection, so the
            // four visibility flags match the initial type before the page binds.
            this.SelectedInterrogationType = this.InterrogationTypeCollection[2];

            // Only the two known date formats set a picker format; any other setting leaves
            // DatePickerDisplayFormat null.
            if (ApplicationOptions.SelectedDateFormat == DateFormat.USA)
            {
                DatePickerDisplayFormat = "MM/dd/yyyy";
            }
            else if (ApplicationOptions.SelectedDateFormat == DateFormat.International)
            {
                DatePickerDisplayFormat = "dd/MM/yyyy";
            }
            Attributes=new List<MLAttribute>();

            // In demo mode the file service is resolved up front; StartDemoFileDownload resolves
            // it itself when it is still null.
            if (ApplicationOptions.IsDemoMode)
            {
                fileOperations = DependencyService.Get<IFileOperations>();
            }
        }

        /// <summary>
        /// Adds the three attributes only while the list is empty, so repeated LoadData calls do
        /// not add duplicate reads. LoadData picks them out by IDs 2, 3 and 4 in its switch, and a
        /// null returned by GetAttribute stays in the list and is skipped there.
        /// </summary>
        private void InitializeContainerInfo()
        {
            if (Attributes.Count == 0)
            {
                Attributes.Add(MLControllerInfo.GetAttribute(2, CommonData.DatacorderSoftwareRev, CommonData.SysType));
                //ML attribute with id  2 is for retun temp
                Attributes.Add(MLControllerInfo.GetAttribute(3, CommonData.DatacorderSoftwareRev, CommonData.SysType));
                //ML attribute with id  3 is for supply temp
                Attributes.Add(MLControllerInfo.GetAttribute(4, CommonData.DatacorderSoftwareRev, CommonData.SysType));
                //ML attribute with id  4 is for control mode
            }
        }

        /// <summary>
        /// Used to specify all data visibility
        /// </summary>
        public bool AllDataVisibility
        {
            set
            {
                allData = value;
                this.NotifyPropertyChanged("AllDataVisibility");
            }
            get
            {
                return allData;
            }
        }

        /// <summary>
        /// method shows tripdata or not
        /// </summary>
        public bool TripDataVisibility
        {
            set
            {
                tripData = value;
                this.NotifyPropertyChanged("TripDataVisibility");
            }
            get
            {
                return tripData;
            }
        }

        /// <summary>
        /// Shows date information status
        /// </summary>
        public bool DateInfoVisibility
        {
            set
            {
                dateInfoStatus = value;
                this.NotifyPropertyChanged("DateInfoVisibility");
            }
            get
            {
                return dateInfoStatus;
            }
        }

        /// <summary>
        /// Days Data Visibility
        /// </summary>
        public bool DaysDataVisibility
        {
            set
            {
                daysDataVisibility = value;
                this.NotifyPropertyChanged("DaysDataVisibility");
            }
            get
            {
                return daysDataVisibility;
            }
        }

        /// <summary>
        /// start command
        /// </summary>
        public ICommand StartCommand
        {
            get
            {
                return this.startCommand;
            }
        }

        /// <summary>
        /// stop command
        /// </summary>
        public ICommand StopCommand
        {
            get
            {
                return this.stopCommand;
            }
        }

        /// <summary>
        /// Date Picker Display Format.
        /// </summary>
        public string DatePickerDisplayFormat
        {
            get
            {
                return _datePickerDisplayFormat;
            }
            set
            {
                _datePickerDisplayFormat = value;
                NotifyPropertyChanged("DatePickerDisplayFormat");
            }
        }

        /// <summary>
        /// Selected Interrogation Type.
        /// </summary>
        public InterrogationType SelectedInterrogationType
        {
            get
            {
                return _selectedInterrogationType;
            }
            set
            {
                _selectedInterrogationType = value;
                NotifyPropertyChanged("SelectedInterrogationType");
                // Runs on every assignment, including the constructor's, so the visibility flags
                // always follow the last selection.
                this.DisplayDataBasedOnSelection(_selectedInterrogationType);
            }
        }

        /// <summary>
        /// Matches the exact display text; for each of the four known texts exactly one flag ends
        /// up true. A null type or any other text leaves all four flags as they were.
        /// </summary>
        private void DisplayDataBasedOnSelection(InterrogationType interrogatorType)
        {
            if (interrogatorType != null)
            {
                if (interrogatorType.DisplayText == "By Trip")
                {
                    TripDataVisibility = true;
                    AllDataVisibility = false;
                    DaysDataVisibility = false;
                    DateInfoVisibility = false;
                }
                else if (interrogatorType.DisplayText == "By Date")
                {
                    DateInfoVisibility = true;
                    TripDataVisibility = false;
                    AllDataVisibility = false;
                    DaysDataVisibility = false;
                }
                else if (interrogatorType.DisplayText == "Last 30 Days")
                {
                    DateInfoVisibility = false;
                    TripDataVisibility = false;
                    AllDataVisibility = false;
                    DaysDataVisibility = true;
                }
                else if (interrogatorType.DisplayText == "All Data")
                {
                    DateInfoVisibility = false;
                    TripDataVisibility = false;
                    AllDataVisibility = true;
                    DaysDataVisibility = false;
                }
            }
        }

        /// <summary>
        /// checkBoxclick event
        /// </summary>
        /// <param name="obj"></param>
        private async void OnCheckClicked(object obj)
        {

        }

        /// <summary>
        /// Start command handler
        /// </summary>
        /// <param name="obj"></param>
        private async void OnStartClick(object obj)
        {
            // The download starts from the comment form's OK, with the comment it made.
            var commentViewModel = DCXFileCommentViewModel.GetInstance();
            // Clears the previous comment before the form opens, and the callback is replaced on
            // each click so only the latest click's parameter reaches the download overload.
            commentViewModel.ResetCommentStrings();
            commentViewModel.CommentEntered = comment => OnStartClick(obj, comment);
            await Application.Current.MainPage.Navigation.PushModalAsync(new View.DCXFileComment());
        }

        /// <summary>
        /// Date changed command handler
        /// </summary>
        /// <param name="obj"></param>
        private void DateUpdated(object obj)
        {

        }

        /// <summary>
        /// Stop Operation triggered
        /// </summary>
        /// <param name="obj"></param>
        private void OnStopClick(object obj)
        {
            // Cancel operation
            StopInterrogationButtonEnabled = false;
            // Cancelling the shared source makes the running DownloadDCXFile call end, and the
            // download path then restores Start in the branch for the status it returns. The null
            // check covers a Stop pressed before any run created a source.
            cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Is Checked Command
        /// </summary>
        public ICommand IsCheckedCommand
        {
            get
            {
                return this.checkedCommand;
            }
        }

        /// <summary>
        /// Demo counterpart of the download: copies a bundled file instead of calling the
        /// controller and reports its name. It is async void, so OnStartClick starts it without
        /// awaiting it.
        /// </summary>
        private async void StartDemoFileDownload()
        {
            // The busy indicator is hidden only after the copy returns, and there is no failure
            // message; an exception from the copy ends this method before the indicator is
            // cleared.
            ShowBusyIndicator = true;

            if (fileOperations == null)
            {
                fileOperations = DependencyService.Get<IFileOperations>();
            }
            var fileName = await fileOperations.CreateAndCopyDemoDCXFile();

            ShowBusyIndicator = false;
            await messageBoxServiceInstance.Show("Download Operation", string.Format("DCX file: {0} is downloaded successfully", fileName), IconType.Success);
        }

        /// <summary>
        /// on Start button Click
        /// </summary>
        /// <param name="obj">Contains object</param>
        public async void OnStartClick(object obj, string fileComment)
        {
            // Demo mode skips the button, flag and cancellation setup below and returns at once,
            // leaving the demo copy running on its own.
            if (ApplicationOptions.IsDemoMode)
            {
                StartDemoFileDownload();
                return;
            }
            // Start is disabled and Stop enabled before any check; each outcome branch below sets
            // them back.
            this.StartInterrogationButtonEnabled = false;
            this.StopInterrogationButtonEnabled = true;
            // Cleared so the paths built after a successful download come from this run's file and
            // not from a previous one.
            CommonData.CurrentDCXFile = string.Empty;
            // Reset so that a connection loss from an earlier run does not hide this run's cancel
            // message in the 206 branch.
            this.isConnectionLost = false;
            // Reset here because OnScreenLock sets it to true when it cancels a download.
            ApplicationOptions.CancelDownloadOnSleep = false;

            HttpResponseMessage responseMessage = null;
            try
            {
                // Only an InterrogationType parameter gets past the next checks; any other value
                // leaves the method after the button changes above.
                if (obj != null)
                {
                    // A fresh source is created for each run; the cancel handlers all act on
                    // whichever source was stored here last.
                    cancellationTokenSource = new CancellationTokenSource();
                    ShowBusyIndicator = true;

                    /* Gets the object of intrrgation type and based on the code will do the interrogation*/
                    var interrogationType = obj as InterrogationType;
                    if (interrogationType != null)
                    {
                        //Check if controller is reachable or not
                        
                        var isReachable = false;
                        // With a blank password the controller is not contacted and isReachable
                        // stays false, so the run ends with the connection error.
                        if (!string.IsNullOrWhiteSpace(ApplicationOptions.Password))
                        {
                            isReachable = await ControllerManager.Instance.CheckAndConnectToControllerAPI();
                        }
                        if (!isReachable)
                        {
                            this.ShowBusyIndicator = false;
                            this.StartInterrogationButtonEnabled = true;
                            this.StopInterrogationButtonEnabled = false;
                            await messageBoxServiceInstance.Show(MessageResource.MessageBoxTitle, "Unable to Connect to controller.", IconType.Error);
                            return;
                        }

                        // Codes all and 30 need no dates; the date code sends both dates. Any
                        // other code leaves responseMessage null, which ends in the silent reset
                        // branch at the bottom.
                        if (interrogationType.Code == "all" || interrogationType.Code == "30")
                        {
                            responseMessage = await this.serviceInstance.InitiateDownloadOperation(interrogationType.Code, fileComment);
                        }
                        else if (interrogationType.Code == "date")
                        {
                            // Both dates are sent as eight digits with no separators: two for the
                            // day, two for the month and four for the year.
                            string sDate = TripStartDate.ToString("ddMMyyyy");
                            string eDate = TripEndDate.ToString("ddMMyyyy");
                            // The check runs before any request, so a reversed range sends
                            // nothing. The timer callback is invoked here because the finally
                            // block invokes it only after a successful download.
                            if (TripStartDate > TripEndDate)
                            {
                                this.ShowBusyIndicator = false;
                                await messageBoxServiceInstance.Show(MessageResource.MessageBoxTitle, MessageResource.StartDateShouldBeSmallerMessage, IconType.Error);
                                this.StartInterrogationButtonEnabled = true;
                                downloadInprogress = false;
                                StartTimerAfterDownload?.Invoke();
                                return;
                            }

                            responseMessage = await this.serviceInstance.InitiateDownloadOperation(interrogationType.Code, sDate, eDate, fileComment);
                        }


                        // downloadInprogress turns true only after the start call succeeded and
                        // the token source exists, which OnScreenLock relies on when it cancels
                        // without a null check.
                        if (responseMessage != null && responseMessage.StatusCode == HttpStatusCode.OK)
                        {
                            downloadInprogress = true;
                            // The same variable now holds the download result, so the finally
                            // block judges success by this second response.
                            responseMessage = await this.serviceInstance.DownloadDCXFile(this.cancellationTokenSource.Token);
                            // Success needs both status 200 and non-null content; a 200 without
                            // content falls to the last else below along with any unlisted status.
                            if (responseMessage.StatusCode == HttpStatusCode.OK && responseMessage.Content != null)
                            {
                                string currentFile = Path.GetFileName(CommonData.CurrentDCXFile);
                                await messageBoxServiceInstance.Show("Download Operation", string.Format("DCX file: {0} is downloaded successfully", currentFile), IconType.Success);
                                DataManagerFileInfo fileInfo = null;
                                // With navigation enabled, the parse runs on a worker task and the
                                // app then switches to the file manager page with the new entry
                                // selected. Without navigation, the entry is only recorded and the
                                // page stays.
                                if (IsNavigationEnabled)
                                {
                                    await Task.Run(async () =>
                                    {
                                        try
                                        {
                                            ShowBusyIndicator = true;
                                            // Loads the saved list on the first download only, so
                                            // the new entry is appended to what was stored before.
                                            await ReadFileInfo();
                                            var dcxParser = DCXParser.GetInstance();
                                            await dcxParser.DoBasicParse(CommonData.CurrentDCXFile);
                                            // A header container ID that is empty after trimming
                                            // falls back to the one LoadData stored in
                                            // ApplicationOptions.
                                            fileInfo = new DataManagerFileInfo
                                            {
                                                ContainerId = string.IsNullOrEmpty(dcxParser.HeaderFooter.ContainerID.Trim()) ? ApplicationOptions.ContainerID : dcxParser.HeaderFooter.ContainerID,
                                                DownloadDate = dcxParser.HeaderFooter.InterrDate,
                                                FirstRecordDate = dcxParser.HeaderFooter.DateOfFirstRecord,
                                                LastRecordDate = dcxParser.HeaderFooter.DateOfLastRecord,
                                                FilePath = Path.GetDirectoryName(CommonData.CurrentDCXFile),
                                                FileName = Path.GetFileName(CommonData.CurrentDCXFile),
                                                DCSerial = dcxParser.HeaderFooter.DCSerNum
                                            };
                                            DataManagerFileInfoList.Add(fileInfo);
                                        }
                                        catch (Exception ex)
                                        {
                                            LogHelper.WriteLog(LogType.Error, "InterrogatorViewModel - StartClick - Message - " + ex.Message + " - Stacktrace - " + ex.StackTrace);
                                            // A parse failure still records the file, using the
                                            // stored container ID, today's date for all three
                                            // dates and an empty serial, so it still appears in
                                            // the saved list.
                                            fileInfo = new DataManagerFileInfo
                                            {
                                                ContainerId = ApplicationOptions.ContainerID,
                                                DownloadDate = System.DateTime.Now.Date,
                                                FirstRecordDate = System.DateTime.Now.Date,
                                                LastRecordDate = System.DateTime.Now.Date,
                                                FilePath = Path.GetDirectoryName(CommonData.CurrentDCXFile),
                                                FileName = Path.GetFileName(CommonData.CurrentDCXFile),
                                                DCSerial = string.Empty
                                            };
                                            DataManagerFileInfoList.Add(fileInfo);
                                        }

                                        // Saves the whole list, older entries included, after
                                        // either branch above.
                                        await SaveFileInfoList();
                                        ShowBusyIndicator = false;
                                        downloadInprogress = false;
                                    });
                                    // fileInfo was set inside the finished task above and is
                                    // handed to the manager page's view model so that the new file
                                    // comes up selected.
                                    var dcxManagerPage = DCXManager.GetInstance(true);

                                    // The cast expects a DCXManagerViewModel binding context; with
                                    // any other context vm is null, and the next line throws into
                                    // the outer catch.
                                    var vm = dcxManagerPage.BindingContext as DCXManagerViewModel;
                                    vm.SelectedFileInfo = fileInfo;
                                    Page page = new NavigationPage(dcxManagerPage);
                                    // A busy page fills the detail area first. The one-second
                                    // timer then shows the manager page, and returning false stops
                                    // the timer after that single tick.
                                    MainPageview.Detail = new UserControls.BusyPage();
                                    Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                                    {
                                        MainPageview.Detail = page;
                                        return false;
                                    });
                                    // Records as the previous page type the menu entry whose title
                                    // contains the parameter's text. It stays null when the menu
                                    // has no items or no title matches, and the cast expects an
                                    // ObservableCollection of MasterPageMenuItem.
                                    PreviouslySelectedPageType = null;
                                    if (MasterPageview.ListView.ItemsSource != null)
                                    {
                                        foreach (var sourceItem in ((System.Collections.ObjectModel.ObservableCollection<MasterPageMenuItem>)MasterPageview.ListView.ItemsSource))
                                        {
                                            if (sourceItem.Title.Contains(obj.ToString()))
                                            {
                                                PreviouslySelectedPageType = sourceItem.TargetType;
                                                break;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // In this branch the task itself clears the title, hides the
                                    // busy indicator, clears downloadInprogress and restores the
                                    // Start and Stop buttons once the list is saved.
                                    await Task.Factory.StartNew(async () =>
                                    {
                                        try
                                        {
                                            ShowBusyIndicator = true;
                                            BusyIndicatorTitle = "Processing DCX file";
                                            await ReadFileInfo();
                                            var dcxParser = DCXParser.GetInstance();
                                            await dcxParser.DoBasicParse(CommonData.CurrentDCXFile);
                                            fileInfo = new DataManagerFileInfo
                                            {
                                                ContainerId = string.IsNullOrEmpty(dcxParser.HeaderFooter.ContainerID.Trim()) ? ApplicationOptions.ContainerID : dcxParser.HeaderFooter.ContainerID,
                                                DownloadDate = dcxParser.HeaderFooter.InterrDate,
                                                FirstRecordDate = dcxParser.HeaderFooter.DateOfFirstRecord,
                                                LastRecordDate = dcxParser.HeaderFooter.DateOfLastRecord,
                                                FilePath = Path.GetDirectoryName(CommonData.CurrentDCXFile),
                                                FileName = Path.GetFileName(CommonData.CurrentDCXFile),
                                                DCSerial = dcxParser.HeaderFooter.DCSerNum
                                            };
                                            DataManagerFileInfoList.Add(fileInfo);
                                        }
                                        catch (Exception ex)
                                        {
                                            LogHelper.WriteLog(LogType.Error, "InterrogatorViewModel - StartClick - Message - " + ex.Message + " - Stacktrace - " + ex.StackTrace);
                                            fileInfo = new DataManagerFileInfo
                                            {
                                                ContainerId = ApplicationOptions.ContainerID,
                                                DownloadDate = System.DateTime.Now.Date,
                                                FirstRecordDate = System.DateTime.Now.Date,
                                                LastRecordDate = System.DateTime.Now.Date,
                                                FilePath = Path.GetDirectoryName(CommonData.CurrentDCXFile),
                                                FileName = Path.GetFileName(CommonData.CurrentDCXFile),
                                                DCSerial = string.Empty
                                            };
                                            DataManagerFileInfoList.Add(fileInfo);
                                        }

                                        await SaveFileInfoList();
                                        BusyIndicatorTitle = string.Empty;
                                        ShowBusyIndicator = false;
                                        downloadInprogress = false;
                                        StartInterrogationButtonEnabled = true;
                                        StopInterrogationButtonEnabled = false;
                                    });
                                }
                            }
                            else if (responseMessage.StatusCode == HttpStatusCode.PartialContent) // 206 partial contents
                            {
                                // A 206 status is treated as the result of a cancel. The success
                                // message appears only for a user cancel, because OnConnectionLost
                                // sets isConnectionLost before it cancels and shows its own
                                // message.
                                this.ShowBusyIndicator = false;
                                downloadInprogress = false;
                                if (!isConnectionLost)
                                {
                                    await messageBoxServiceInstance.Show("Download Operation", "Cancel operation is successful", IconType.Information);
                                }
                                this.StartInterrogationButtonEnabled = true;
                                this.StopInterrogationButtonEnabled = false;
                            }
                            else if (responseMessage.StatusCode == HttpStatusCode.PreconditionFailed) // 412 precondition failed another download operation
                            {
                                this.ShowBusyIndicator = false;
                                downloadInprogress = false;
                                await messageBoxServiceInstance.Show("Download Operation", "Failed to download the DCX file, Other download operation is in progress", IconType.Information);
                                this.StartInterrogationButtonEnabled = true;
                                this.StopInterrogationButtonEnabled = false;
                            }
                            else if (responseMessage.StatusCode == HttpStatusCode.Gone) // 410 gone
                            {
                                this.ShowBusyIndicator = false;
                                downloadInprogress = false;
                                this.StartInterrogationButtonEnabled = true;
                                this.StopInterrogationButtonEnabled = false;
                                await messageBoxServiceInstance.Show("Download Operation", "Download operation is interrupted, Please retry !!!", IconType.Information);
                            }
                            else
                            {
                                // Also reached for a 200 response with no content.
                                this.ShowBusyIndicator = false;
                                downloadInprogress = false;
                                this.StartInterrogationButtonEnabled = true;
                                this.StopInterrogationButtonEnabled = false;
                                await messageBoxServiceInstance.Show("Download Operation", "Failed to download the DCX file ", IconType.Information);
                            }
                        }
                        else if (responseMessage != null && responseMessage.StatusCode == HttpStatusCode.PreconditionFailed) // 412: the initiate answered busy
                        {
                            // downloadInprogress was never set for this run, so only the indicator
                            // and buttons are reset.
                            this.ShowBusyIndicator = false;
                            this.StartInterrogationButtonEnabled = true;
                            this.StopInterrogationButtonEnabled = false;
                            await messageBoxServiceInstance.Show("Download Operation", "Failed to download the DCX file, Other download operation is in progress", IconType.Information);
                        }
                        else if (responseMessage != null && responseMessage.StatusCode == HttpStatusCode.BadRequest)
                        {
                            this.ShowBusyIndicator = false;
                            downloadInprogress = false;
                            this.StartInterrogationButtonEnabled = true;
                            this.StopInterrogationButtonEnabled = false;
                            await messageBoxServiceInstance.Show("Download Operation", "Unable to initiate download, Please retry after 3mins", IconType.Information);
                        }
                        else if (responseMessage != null && responseMessage.StatusCode != HttpStatusCode.OK)
                        {
                            this.ShowBusyIndicator = false;
                            downloadInprogress = false;
                            this.StartInterrogationButtonEnabled = true;
                            this.StopInterrogationButtonEnabled = false;
                            await messageBoxServiceInstance.Show("Download Operation", "Failed to download the DCX file", IconType.Information);
                        }
                        else
                        {
                            // Reached when no request was sent, for example with an unknown code,
                            // so the page is reset without any message.
                            this.ShowBusyIndicator = false;
                            downloadInprogress = false;
                            this.StartInterrogationButtonEnabled = true;
                            this.StopInterrogationButtonEnabled = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one from the page switch or the menu cast, resets the
                // page and is only logged; no message is shown.
                this.ShowBusyIndicator = false;
                downloadInprogress = false;
                this.StartInterrogationButtonEnabled = true;
                this.StopInterrogationButtonEnabled = false;
                LogHelper.WriteLog(LogType.Error, "InterrogatorViewModel - StartClick - Message - " + ex.Message + " - Stacktrace - " + ex.StackTrace);
            }
            finally
            {
                // The timer callback runs only when the final response was a 200 with content, the
                // same test as the success branch. Failure paths do not invoke it, apart from the
                // reversed-date path, which invokes it itself.
                if (responseMessage != null
                    && responseMessage.StatusCode == HttpStatusCode.OK
                    && responseMessage.Content != null)
                {
                    StartTimerAfterDownload?.Invoke();
                }
            }
        }

        /// <summary>
        /// Saves the data information after downloading DCX file from Container
        /// </summary>
        /// <returns>returns true if saving is successful else false</returns>
        private async Task<bool> SaveFileInfoList()
        {
            // Writes the whole in-memory list through the storage helper; a failure is logged and
            // the list stays in memory. The result is false on every path, and the callers here do
            // not read it.
            try
            {
                var storageHelper = new DataManagerStorageHelper();
                await storageHelper.SaveFileList(DataManagerFileInfoList);
            }
            catch (Exception ex)
            {
                MessageLogger.LogMessage(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Reads the data information from existing DCX files in local storage
        /// </summary>
        /// <returns>returns true if reading is successful else false</returns>
        private async Task<bool> ReadFileInfo()
        {
            // The stored list is read only while the in-memory list is still null; later calls
            // keep the existing list, with the entries appended since then.
            if (DataManagerFileInfoList == null)
            {
                var storageHelper = new DataManagerStorageHelper();
                try
                {
                    // The list is created before the read, so after a failed read it starts empty
                    // and the next save stores only entries added from then on.
                    DataManagerFileInfoList = new List<DataManagerFileInfo>();
                    var myObject = await storageHelper.ReadFileList();
                    if (myObject != null)
                    {
                        // Each stored entry is unselected before it is added.
                        foreach (var item in myObject as List<DataManagerFileInfo>)
                        {
                            item.Selected = false;
                            DataManagerFileInfoList.Add(item);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageLogger.LogMessage(ex.ToString());
                }
            }
            return false;
        }

        /// <summary>
        /// When Hamburger Menu Opens cancel download
        /// </summary>
        /// <param name="obj">contains Mainpage</param>
        public async void OnHamburgerMenuOpen(MainPage obj)
        {
            // Warns only while a download is running. A result of 0 from the OK/Cancel box cancels
            // through the shared source, and any other result leaves the download going.
            if (downloadInprogress)
            {
                var action = await messageBoxServiceInstance.Show("Download Operation", "Download is In progress, leaving this page will terminate the download",
                                               IconType.Warning, MessageBoxButtons.OKCancel);
                if (action == 0)
                {                 // Cancel operation
                    if (cancellationTokenSource != null)
                    {
                        cancellationTokenSource.Cancel();
                    }
                }
            }
        }

        /// <summary>
        /// trigger on Connection lost
        /// </summary>
        /// <param name="args"></param>
        /// <param name="arg2"></param>
        public async void OnConnectionLost(App args, string arg2)
        {
            // TRUE in any letter case means the connection is back and only re-enables Start; any
            // other text, null included, is shown as the message.
            if (arg2?.ToUpper() == "TRUE")
            {
                StartInterrogationButtonEnabled = true;
            }
            else
            {
                // Set before the cancel so the 206 branch of the download path skips its own
                // cancel message.
                isConnectionLost = true;
                await messageBoxServiceInstance.Show("DataLINE Connect", arg2, IconType.Success);
                StartInterrogationButtonEnabled = false;
                // Cancel operation
                if (cancellationTokenSource != null)
                {
                    cancellationTokenSource.Cancel();
                }
            }
        }

        /// <summary>
        /// trigger on screen lock
        /// </summary>
        /// <param name="args"></param>
        public void OnScreenLock(App args)
        {
            // Only a running download is cancelled; the flag set here is cleared again at the
            // start of the next download.
            if (downloadInprogress)
            {
                ApplicationOptions.CancelDownloadOnSleep = true;
                cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// Fills the page with fixed demo values instead of calling the controller. The first
        /// record is a year and twelve minutes before now, and the readings come from the shared
        /// status demo data.
        /// </summary>
        public void LoadDemoData()
        {
            // The unit is set to Celsius globally before the units label is taken, so the label
            // matches the demo readings.
            ApplicationOptions.TemperatureUnit = TemperatureUnits.Celsius;
            Units = GetDegreeUnit();
            TripStartDate = new DateTime(2019, 09, 15);
            TripEndDate = DateTime.Now;
            ContainerId = "DEMO123456Z";
            var firstRecord = DateTime.Now;
            firstRecord = firstRecord.AddYears(-1);
            firstRecord = firstRecord.AddMinutes(-12);
            FirstRecordDateString = firstRecord.ToString();
            NumberOfRecords = 8;
            RecorderSerialNo = "3318W000136";
            NumberOfSensors = 8;
            TripStartDateString = TripStartDate.ToString();
            LoggingInterval = 60;
            SoftwareRevision = "9690";

            Setpoint = StatusPageDemoData.INSTANCE.CurrentData.SetPoint;
            SupplyTemp = StatusPageDemoData.INSTANCE.CurrentData.SupplyTemp;
            ReturnTemp = StatusPageDemoData.INSTANCE.CurrentData.ReturnTemp;
            ControlMode = StatusPageDemoData.INSTANCE.CurrentData.ControlMode;
            ControllerSerailNumber = "3318W000136";
            StartInterrogationButtonEnabled = true;
        }

        /// <summary>
        /// Load Data to Interrogation Page
        /// </summary>
        /// <param name="isFromTimer">true if triggered by timer</param>
        /// <returns></returns>
        public async Task<bool> LoadData(bool isFromTimer = false)
        {
            // An unreachable controller returns false before any field changes, leaving the last
            // values on screen.
            var isReachable =  await ControllerManager.Instance.CheckAndConnectToControllerAPI();
            if(!isReachable)
            {
                return false;
            }

            Units = GetDegreeUnit();

            // Timer refreshes keep the dates the user picked; other loads reset both dates to now.
            if (!isFromTimer)
            {
                TripStartDate = DateTime.Now;
                TripEndDate = DateTime.Now;
            }

            // Without both a token and a session id nothing is read and both buttons are disabled;
            // the method still returns true.
            if (!string.IsNullOrEmpty(ApplicationOptions.Token) && !string.IsNullOrEmpty(ApplicationOptions.Session_Id))
            {
                InitializeContainerInfo();
                this.recorderInformation = await this.serviceInstance.GetInterrogatorRecorderInformation();
                if (this.recorderInformation != null)
                {
                    ContainerId = this.recorderInformation.ContainerID;
                    FirstRecordDateString = this.recorderInformation.FirstRecord;
                    // These fields arrive as text; a non-numeric value makes Convert.ToInt32
                    // throw, and this method does not catch it.
                    NumberOfRecords = Convert.ToInt32(this.recorderInformation.NumberOfRecords);
                    RecorderSerialNo = this.recorderInformation.SN;
                    NumberOfSensors = Convert.ToInt32(this.recorderInformation.Sensors);
                    TripStartDateString = this.recorderInformation.TripStart;
                    LoggingInterval = Convert.ToInt32(this.recorderInformation.RecordingInterval);
                    SoftwareRevision = this.recorderInformation.SWRev;
                    // Stored so the download path can fall back to it when a file header has no
                    // container ID.
                    ApplicationOptions.ContainerID = ContainerId;
                }


                this.controllerInformation = await this.serviceInstance.GetInterrogatorControllerInformation();
                if (this.controllerInformation != null)
                {
                    ControllerSerailNumber = this.controllerInformation.SN;
                    // The setpoint arrives in hundredths of a degree Celsius, so 1234 becomes
                    // 12.34. It is converted when the unit is Fahrenheit and then rounded to one
                    // decimal, giving 12.3 in Celsius.
                    var setPoint = Convert.ToDouble(this.controllerInformation.Setpoint) / 100;
                    if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                    {
                        setPoint = TemperatureConverter.ConvertCelsiusToFahrenheit(setPoint);
                    }
                    Setpoint = Convert.ToDouble(string.Format("{0:0.0}", setPoint));

                    var controlModes = ContainerInfo.InitializeControllerModes();
                    if (Attributes.Count > 0)
                    {
                        foreach (MLAttribute attribute in Attributes)
                        {
                            if (attribute == null) continue;
                            // Only a Good status updates a field; any other status leaves the
                            // previous value on screen.
                            var status = await attribute?.Read();
                            if (status == StatusCodes.Good)
                            {
                                try
                                {
                                    switch (attribute.AttributeID)
                                    {
                                        case 2:
                                            // Formats the value with two integer and two decimal
                                            // digits before parsing it back, so 5.678 becomes
                                            // 05.68 and then 5.68.
                                            ReturnTemp = Convert.ToDouble(string.Format(string.Format("{0:00.00}", attribute?.AttributeValue)));
                                            break;
                                        case 3:
                                            SupplyTemp = Convert.ToDouble(string.Format(string.Format("{0:00.00}", attribute?.AttributeValue)));
                                            break;
                                        case 4:
                                            // The value must be a boxed byte for this cast; any
                                            // other type throws into the catch below, which only
                                            // logs. A mode ID with no match in the list leaves
                                            // ControlMode unchanged.
                                            var selectedModeId = (byte)attribute?.AttributeValue;
                                            var selectedMode = controlModes.Find(item => item.ModeID == selectedModeId);
                                            if (selectedMode != null)
                                            {
                                                ControlMode = selectedMode.Description;
                                            }
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.WriteLog(LogType.Error, "EXIT - DataDownload ViewModel- LoadData - " + ex.Message + "\n" + ex.StackTrace);
                                }
                            }
                        }

                    }
                }

                // Start is enabled here only when the options report a controller connection;
                // otherwise it keeps its current state.
                if (ApplicationOptions.IsConnectedToController == true)
                {
                    if (!this.downloadInprogress)
                    {
                        this.StartInterrogationButtonEnabled = true;
                    }
                    else
                    {
                        this.StartInterrogationButtonEnabled = true;
                    }
                }
            }
            else
            {
                StartInterrogationButtonEnabled = false;
                StopInterrogationButtonEnabled = false;
            }
            return true;
        }
    }
}
