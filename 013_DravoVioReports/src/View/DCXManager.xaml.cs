/*
 * Code-behind for a Xamarin.Forms page that lists data files, sorts them by column, shares them by
 * email and hosts a popup. One page instance is kept in a static field and handed out by
 * GetInstance, whose readFileList argument asks the next OnAppearing to reload the list from the
 * view model. On appearing, the page syncs files, rebinds the list while keeping the current
 * selection and, if AttachedFileInfo was set beforehand, selects that file and opens its text
 * view. The five sort handlers share one direction flag that flips on every tap. Sharing depends
 * on the list's selection mode and the platform.
 */
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.Reports.Helpers;
using DravoVio.Reports.Resources;
using DravoVio.Reports.ViewModel;
using Syncfusion.DataSource;
using Syncfusion.ListView.XForms;
using Syncfusion.SfBusyIndicator.XForms;
using Syncfusion.XForms.PopupLayout;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DependencyService = Xamarin.Forms.DependencyService;
using FileInfo = DravoVio.BaseViewModelCode.DataManager.DataManagerFileInfo;
using ListSortDirection = Syncfusion.DataSource.ListSortDirection;

namespace DravoVio.Reports.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DCXManager : ContentPage
    {
        /// <summary>
        /// Cached from the first BindingContextChanged event, so the image source is assigned only
        /// once even if the binding context changes again.
        /// </summary>
        Image leftImage;
        Image rightImage;

        /// <summary>
        /// The three services are resolved through DependencyService in the constructor and are
        /// used by Share_Tapped.
        /// </summary>
        IMessageBoxService messageBoxService;
        IFileOperations fileOperationsService;
        ISendMail sendMailService;
        DCXManagerViewModel dcxManagerViewModel;

        /// <summary>
        /// Single page instance created lazily by GetInstance.
        /// </summary>
        private static DCXManager _dCXManager;
        /// <summary>
        /// Shared by all five sort handlers, so the direction alternates across columns. It starts
        /// false: the first tap on any column sorts descending and sets it to true. A following tap
        /// on a different column then sorts ascending.
        /// </summary>
        bool isAscending = false;
        /// <summary>
        /// Static because GetInstance writes it before any instance may exist. DataManagerFileInfo
        /// reads it and clears it once consumed.
        /// </summary>
        static bool _readFileList = false;
        bool syncDataManagerFile;

        /// <summary>
        /// Makes popupLayout_Closed forward the user's acceptance to the text settings view model
        /// only for that popup. Both flags are cleared on every close.
        /// </summary>
        bool _isTextSettingsPageOpen = false;
        bool _isSearchPageOpen = false;

        public DCXManager()
        {
            // The header template is built with this page as its root. The item template comes
            // from CreateFileItemTemplate.
            InitializeComponent();
            listView.HeaderTemplate = new DataTemplate(new HeaderTemplateBuilder { root = this }.LoadDataTemplate);
            listView.ItemTemplate = CreateFileItemTemplate();
            fileOperationsService = DependencyService.Get<IFileOperations>();
            sendMailService = DependencyService.Get<ISendMail>();
            messageBoxService = DependencyService.Get<IMessageBoxService>();
            // The view model is a shared instance, so its selection and list survive the page
            // being shown again.
            this.dcxManagerViewModel = DCXManagerViewModel.GetInstance(messageBoxService);
            BindingContext = dcxManagerViewModel;

            // On UWP the images are loaded from the Assets folder, and the title text is set from
            // resources.
            if (Device.RuntimePlatform == "UWP")
            {
                filedetailsActive.Source = ImageSource.FromFile("Assets/dm_details.png");
                filedetailsInActive.Source = ImageSource.FromFile("Assets/dm_details_inactive.png");
                viewTextActive.Source = ImageSource.FromFile("Assets/dm_viewdata.png");
                viewTextInActive.Source = ImageSource.FromFile("Assets/dm_viewdata_inactive.png");
                graphReportActive.Source = ImageSource.FromFile("Assets/dm_viewgraph.png");
                graphReportInActive.Source = ImageSource.FromFile("Assets/dm_viewgraph_inactive.png");
                deleteActive.Source = ImageSource.FromFile("Assets/dm_delete.png");
                deleteInActive.Source = ImageSource.FromFile("Assets/dm_delete_inactive.png");
                lblListOfFiles.Text = Resource.DM_Title;
            }
            syncDataManagerFile = true;
        }

        /// <summary>
        /// Get Instance of DCX Manager
        /// </summary>
        /// <returns></returns>
        public static DCXManager GetInstance(bool readFileList = false)
        {
            // Overwritten on every call, even when the instance already exists. A call without the
            // argument before the page appears cancels an earlier request to reload.
            _readFileList = readFileList;
            if (_dCXManager == null)
            {
                _dCXManager = new DCXManager();
            }
            return _dCXManager;
        }

        /// <summary>
        /// this method display busy indicator while file is loading.
        /// </summary>
        private void ShowBusyIndicator()
        {
            busyStack.IsVisible = true;
            busyIndicator.IsVisible = true;
            busyIndicator.IsBusy = true;
        }

        /// <summary>
        /// this method hides the busy indicator.
        /// </summary>
        private void HideBusyIndicator()
        {
            busyIndicator.IsVisible = false;
            busyIndicator.IsBusy = false;
            busyStack.IsVisible = false;
        }

        public FileInfo AttachedFileInfo { get; set; }

        /// <summary>
        /// View Appearing function.
        /// </summary>
        protected override async void OnAppearing()
        {
            // Syncs and rebinds the list before handling an attached file, so the attached file is
            // applied on top of the refreshed list.
            await DataManagerFileInfo();
            if (AttachedFileInfo != null && AttachedFileInfo.FilePath != null)
            {
                // A fresh entry is built from the attached path and name, marked Selected and
                // UpdateRequired. PopulateFileInfo then runs before the text view opens.
                dcxManagerViewModel.SelectedFileInfo = new FileInfo { FilePath = AttachedFileInfo.FilePath, FileName = AttachedFileInfo.FileName, Selected = true };
                dcxManagerViewModel.SelectedFileInfo.UpdateRequired = true;
                await dcxManagerViewModel.PopulateFileInfo();
                dcxManagerViewModel.OnTextViewData(null);
                // Cleared so the next appearance does not open the same file again.
                AttachedFileInfo = null;
            }

            base.OnAppearing();
            // Hidden only after all awaited work has finished.
            HideBusyIndicator();
        }

        /// <summary>
        /// ABEN-7(DM) DCXManager-> OnDisAppearing()->Need to reset the Instance of DCXParser.
        /// </summary>
        protected override void OnDisappearing()
        {
            HideBusyIndicator();
            // Resets the parser's shared instance whenever the page is left.
            DCXParser.ResetInstance();
        }

        /// <summary>
        /// this method is to fetch all dcx files from list view
        /// </summary>
        /// <returns></returns>
        private async Task DataManagerFileInfo()
        {
            try
            {
                // Syncs the data files on every appearance before the list is rebound.
                DataManagerSyncHelper dataManagerSyncHelper = new DataManagerSyncHelper();
                await dataManagerSyncHelper.DoDCXFilesSync();
                if (dcxManagerViewModel != null)
                {
                    //ABEN-202-Inconsistency of swipe function in File Name screen
                    listView.ResetSwipe(false);
                    // The flag is cleared before the await, so one request causes exactly one
                    // reload.
                    if (_readFileList)//Refer #524837 - when file is retrived after download
                    {
                        _readFileList = false;
                        await dcxManagerViewModel.PopulateFileInfo();
                    }
                    //ABEN-1469 - If Selected File is deleted from the list.
                    if (dcxManagerViewModel.DataManagerFileInfoList.ToList().Count > 0)
                    {
                        //Save existing selected file.
                        FileInfo file = dcxManagerViewModel.SelectedFileInfo;

                        listView.ItemsSource = dcxManagerViewModel.DataManagerFileInfoList;

                        //Assign existing selected file.
                        dcxManagerViewModel.SelectedFileInfo = file;

                        if (dcxManagerViewModel.SelectedFileInfo != null)
                        {
                            // Matches by FileName, not by reference, because the list may hold new
                            // objects after a sync. If the file is gone, the index is -1, so the
                            // list shows no selection and no scroll happens.
                            int selectedIndex = dcxManagerViewModel.DataManagerFileInfoList.ToList().FindIndex(x => x.FileName == dcxManagerViewModel.SelectedFileInfo.FileName);
                            if (selectedIndex != -1)
                            {
                                listView.SelectedItem = dcxManagerViewModel.DataManagerFileInfoList[selectedIndex];
                                listView.LayoutManager.ScrollToRowIndex(selectedIndex, true);
                            }
                        }
                        else
                        {
                            // With no prior selection, the first file is highlighted. Only the
                            // list control's selection is set here.
                            listView.SelectedItem = dcxManagerViewModel.DataManagerFileInfoList.FirstOrDefault();
                        }

                        // The blue and gray share icons are kept mutually exclusive.
                        dcxManagerViewModel.ShareBlueVisible = true;
                        dcxManagerViewModel.ShareGrayVisible = false;
                    }

                    else
                    {
                        dcxManagerViewModel.ShareBlueVisible = false;
                        dcxManagerViewModel.ShareGrayVisible = true;
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so OnAppearing still runs to its end and hides
                // the busy indicator.
                LogHelper.WriteLog(LogType.Error, string.Format("DCXManager - AttachedDCXFile - exception occured due to {0} {1}", ex.Message, ex.StackTrace));
            }

        }


        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press to close an open popup. Returning false lets
            // the default back navigation run.
            if (popupLayout.IsOpen)
            {
                popupLayout.Dismiss();
                return true;
            }
            return false;
        }


        private void popupLayout_Closed(object sender, EventArgs e)
        {
            // The static accept flag is reset after every close, so an acceptance never carries
            // over to the next popup.
            if (AcceptButtonCustomCommand.IsAcceptedByUser && _isTextSettingsPageOpen)
            {
                TextReportSettingsViewModel.GetInstance().IsAcceptedByUser = true;
            }
            AcceptButtonCustomCommand.IsAcceptedByUser = false;
            _isTextSettingsPageOpen = false;
            _isSearchPageOpen = false;
            HideBusyIndicator();
        }

        private void leftImage_BindingContextChanged(object sender, EventArgs e)
        {
            // Only the first image to raise the event is captured. Later template instances keep
            // whatever source they already have.
            if (leftImage == null)
            {
                leftImage = sender as Image;

                if (Device.RuntimePlatform == "UWP")
                {
                    leftImage.Source = ImageSource.FromFile("Assets/dm_viewdata.png");
                }
                else
                {
                    // Outside UWP the bare file name is used, resolved by each platform's own
                    // resource lookup.
                    leftImage.Source = ImageSource.FromFile("dm_viewdata.png");
                }
            }
        }

        private void rightImage_BindingContextChanged(object sender, EventArgs e)
        {
            if (rightImage == null)
            {
                rightImage = sender as Image;

                if (Device.RuntimePlatform == "UWP")
                {
                    rightImage.Source = ImageSource.FromFile("Assets/dm_viewgraph.png");
                }
                else
                {
                    rightImage.Source = ImageSource.FromFile("dm_viewgraph.png");
                }
            }
        }

        private void ContainerID_Tapped(object sender, EventArgs e)
        {
            // Clearing first leaves exactly one sort descriptor, so sorts never stack across
            // columns.
            listView.DataSource.SortDescriptors.Clear();
            listView.DataSource.SortDescriptors.Add(new SortDescriptor()
            {
                PropertyName = "ContainerId",
                Direction = isAscending ? ListSortDirection.Ascending : ListSortDirection.Descending
            });
            // Flipped after use. The direction shown by the view model's sort flag is the one the
            // next tap will use, not the one just applied.
            isAscending = !isAscending;
            // Marks the container ID column as the active sort and clears the other column flags,
            // which drive the header indicators.
            dcxManagerViewModel.IsContainerIDSort = isAscending;
            dcxManagerViewModel.IsContainerID = true;
            dcxManagerViewModel.IsFileName = dcxManagerViewModel.IsFileNameSort = dcxManagerViewModel.IsDownload = dcxManagerViewModel.IsFirstRecord = dcxManagerViewModel.IsLastRecord = false;
        }

        private void DownloadDate_Tapped(object sender, EventArgs e)
        {
            listView.DataSource.SortDescriptors.Clear();
            listView.DataSource.SortDescriptors.Add(new SortDescriptor()
            {
                PropertyName = "DownloadDate",
                Direction = isAscending ? ListSortDirection.Ascending : ListSortDirection.Descending
            });
            // Same pattern as the other sort handlers: apply the current direction, then flip the
            // shared flag.
            isAscending = !isAscending;
            // Records the next direction for the download date column and marks that column as the
            // active one.
            dcxManagerViewModel.IsDownloadSort = isAscending;
            dcxManagerViewModel.IsFileName = dcxManagerViewModel.IsContainerID = dcxManagerViewModel.IsLastRecord = dcxManagerViewModel.IsFirstRecord = false;
            dcxManagerViewModel.IsDownload = true;
        }

        private void FirstRecord_Tapped(object sender, EventArgs e)
        {
            listView.DataSource.SortDescriptors.Clear();
            listView.DataSource.SortDescriptors.Add(new SortDescriptor()
            {
                PropertyName = "FirstRecordDate",
                Direction = isAscending ? ListSortDirection.Ascending : ListSortDirection.Descending
            });
            // Flips the shared direction flag after the first-record date sort has been applied.
            isAscending = !isAscending;
            // Marks the first-record date column as active and clears the other column flags.
            dcxManagerViewModel.IsFirstRecordSort = isAscending;
            dcxManagerViewModel.IsFileName = dcxManagerViewModel.IsDownload = dcxManagerViewModel.IsLastRecord = dcxManagerViewModel.IsContainerID = false;
            dcxManagerViewModel.IsFirstRecord = true;
        }

        private void LastRecord_Tapped(object sender, EventArgs e)
        {
            listView.DataSource.SortDescriptors.Clear();
            listView.DataSource.SortDescriptors.Add(new SortDescriptor()
            {
                PropertyName = "LastRecordDate",
                Direction = isAscending ? ListSortDirection.Ascending : ListSortDirection.Descending
            });
            // Flips the shared direction flag after the last-record date sort has been applied.
            isAscending = !isAscending;
            // Marks the last-record date column as active and clears the other column flags.
            dcxManagerViewModel.IsLastRecordSort = isAscending;
            dcxManagerViewModel.IsFileName = dcxManagerViewModel.IsDownload = dcxManagerViewModel.IsContainerID = dcxManagerViewModel.IsFirstRecord = false;
            dcxManagerViewModel.IsLastRecord = true;
        }

        private void FileName_Tapped(object sender, EventArgs e)
        {
            listView.DataSource.SortDescriptors.Clear();
            listView.DataSource.SortDescriptors.Add(new SortDescriptor()
            {
                PropertyName = "FileName",
                Direction = isAscending ? ListSortDirection.Ascending : ListSortDirection.Descending
            });
            // Flips the shared direction flag after the file name sort has been applied.
            isAscending = !isAscending;
            // Marks the file name column as active and clears the other column flags.
            dcxManagerViewModel.IsFileNameSort = isAscending;
            dcxManagerViewModel.IsLastRecord = dcxManagerViewModel.IsDownload = dcxManagerViewModel.IsContainerID = dcxManagerViewModel.IsFirstRecord = false;
            dcxManagerViewModel.IsFileName = true;
        }

        #region Images

        private async void Share_Tapped(object sender, EventArgs eventArgs)
        {
            try
            {
                // Without internet access nothing is shared, and only a toast is shown.
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    // SelectionMode None means a single current file is shared. Multiple (after a
                    // long press) is the mode in which the files flagged Selected are shared together.
                    if (listView.SelectionMode == Syncfusion.ListView.XForms.SelectionMode.None)
                    {
                        // With no current file, single mode does nothing.
                        if (dcxManagerViewModel.SelectedFileInfo != null)
                        {
                            var fileName = dcxManagerViewModel.SelectedFileInfo.FileName;
                            string fileFullPath = string.Empty;
                            // Android combines the folder and name; other platforms use the full path.
                            if (Device.RuntimePlatform == "Android")
                            {
                                fileFullPath = System.IO.Path.Combine(dcxManagerViewModel.SelectedFileInfo.FilePath, fileName);
                            }
                            else
                            {
                                fileFullPath = dcxManagerViewModel.SelectedFileInfo.GetFullPath();
                            }

                            // The subject is the file name. The message is used only on the
                            // non-iOS path.
                            var emailMessage = new EmailMessage { Subject = fileName };
                            if (Device.RuntimePlatform == "iOS")
                            {
                                // On iOS the part before the first dot is passed as the name. For
                                // "a.b.dcx" that is "a".
                                string[] fileNameSplit = fileName.Split('.');
                                // iOS sends through the platform mail service with an opened read
                                // stream. Other platforms attach the path to an Essentials email
                                // compose.
                                Stream readStream = await fileOperationsService.GetReadStream(fileFullPath);
                                sendMailService.SendMail(fileFullPath, fileNameSplit[0], fileName, readStream);
                            }
                            else
                            {
                                emailMessage.Attachments.Add(new EmailAttachment(fileFullPath));
                                await Xamarin.Essentials.Email.ComposeAsync(emailMessage);
                            }

                        }
                    }
                    else if (listView.SelectionMode == Syncfusion.ListView.XForms.SelectionMode.Multiple)
                    {
                        EmailMessage emailMessage = null;
                        List<EmailAttachment> emailAttachedFile = new List<EmailAttachment>();
                        List<string> filesToZip = new List<string>();
                        // Collects every item flagged Selected, both its name and an attachment
                        // built from its full path.
                        foreach (FileInfo item in dcxManagerViewModel.DataManagerFileInfoList)
                        {
                            if (item.Selected)
                            {
                                string selectedFilePath = item.GetFullPath();
                                filesToZip.Add(item.FileName);
                                emailAttachedFile.Add(new EmailAttachment(selectedFilePath));
                            }
                        }
                        // Multiple files always go under one fixed subject.
                        emailMessage = new EmailMessage { Subject = "DCXFiles" };
                        if (Device.RuntimePlatform == "Android")
                        {
                            // Android opens a single compose window with all attachments, and only
                            // when at least one file was selected.
                            if (emailMessage != null && emailAttachedFile.Count > 0)
                            {
                                emailMessage.Attachments.AddRange(emailAttachedFile);
                                await Xamarin.Essentials.Email.ComposeAsync(emailMessage);
                            }

                        }
                        else
                        {
                            if (emailAttachedFile.Count > 0)
                            {
                                string fileFullPath;
                                // On other platforms each attachment is sent by a separate
                                // SendMail call. The file is found by checking whether the
                                // attachment's full path contains a collected file name, and the
                                // inner break stops at the first match.
                                foreach (EmailAttachment attachedFile in emailAttachedFile)
                                {
                                    foreach (string zipFileName in filesToZip)
                                    {
                                        fileFullPath = zipFileName;
                                        if (attachedFile.FullPath.Contains(fileFullPath))
                                        {
                                            // The split result is not used in this branch. The
                                            // fixed name "DCXFiles" is passed instead.
                                            string[] fileNameSplit = fileFullPath.Split('.');
                                            string fileName = "DCXFiles";
                                            Stream readStream = await fileOperationsService.GetReadStream(attachedFile.FullPath);
                                            sendMailService.SendMail(attachedFile.FullPath, fileName, fileFullPath, readStream);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The toast service is resolved at the point of use, not in the constructor.
                    DependencyService.Get<IToastMessage>().DisplayMessage("Internet is required for this operation");
                }
            }
            catch (FeatureNotSupportedException)
            {
                // Email is not supported on this device
            }
            catch (Exception)
            {
                // Some other exception occurred
            }
        }

        private void SaveFileStream(String path, Stream stream)
        {
            // FileMode.Create creates the file or truncates an existing one. The copy starts from
            // the stream's current position.
            var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
            stream.CopyTo(fileStream);
            fileStream.Dispose();
        }
        #endregion


        private void popupLayout_BindingContextChanged(object sender, EventArgs e)
        {
            // Forces the popup's binding context back to the shared view model whenever it
            // changes.
            popupLayout.BindingContext = dcxManagerViewModel;
        }
    }
}
