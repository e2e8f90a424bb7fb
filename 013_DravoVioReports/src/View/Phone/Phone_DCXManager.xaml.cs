/*
 * A phone page lists the data-manager DCX files, sorts them by download date or file name, and
 * shares the chosen files by email. One page instance is created lazily by GetInstance, and the
 * view model comes from its own GetInstance and is the page's binding context. Each time the page
 * appears, the files are synced, the list may be reloaded, the list view is bound, one row is
 * selected and the share icons are switched. A file handed in through AttachedFileInfo before the
 * page appears then becomes the selected file. Share_Tapped emails either the single selected file
 * or every row marked Selected, depending on the list's selection mode.
 */
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.Reports.Helpers;
using DravoVio.Reports.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.ListView.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Phone_DCXManager : ContentPage
    {
        /// <summary>
        /// Every GetInstance call overwrites this flag, even when the page already exists.
        /// DataManagerFileInfo reads it and clears it on the next appearance, so a reload request
        /// counts for one appearance only.
        /// </summary>
        private static bool _readFileList;
        /// <summary>
        /// The one shared page that GetInstance creates on its first call and returns on every
        /// later call.
        /// </summary>
        static Phone_DCXManager _dCXManager;
        DCXManagerViewModel dcxManagerViewModel;
        IMessageBoxService messageBoxService;
        IFileOperations fileOperationsService;
        ISendMail sendMailService;
        /// <summary>
        /// Both sort handlers share this flag and flip it on each tap. It starts false, so the
        /// first tap sorts descending. A FileName tap after a DownloadDate tap continues the
        /// alternation rather than starting over.
        /// </summary>
        bool isAscending = false;
        TextReportSettingsPhone textReportSettings;
        ReportMainPageViewModel reportMainPageViewModel;
        bool _isTextSettingsPageOpen;
        /// <summary>
        /// The services are resolved before the view model because its GetInstance needs the
        /// message box service. Binding to the view model lets the XAML bindings reach its
        /// properties.
        /// </summary>
        public Phone_DCXManager()
        {
            InitializeComponent();
            fileOperationsService = DependencyService.Get<IFileOperations>();
            sendMailService = DependencyService.Get<ISendMail>();
            messageBoxService = DependencyService.Get<IMessageBoxService>();
            dcxManagerViewModel = DCXManagerViewModel.GetInstance(messageBoxService);
            this.BindingContext = dcxManagerViewModel;
        }

        /// <summary>
        /// The readFileList argument is stored even when the cached instance is returned, so a
        /// later call with the default false cancels an earlier pending reload.
        /// </summary>
        public static Phone_DCXManager GetInstance(bool readFileList = false)
        {
            _readFileList = readFileList;
            if (_dCXManager == null)
            {
                _dCXManager = new Phone_DCXManager();
            }
            return _dCXManager;
        }

        private void ContainerID_Tapped(object sender, EventArgs e)
        {
        }
        private void DownloadDate_Tapped(object sender, EventArgs e)
        {
                // Clearing first keeps a single sort descriptor, so the previous column's sort
                // does not act as a secondary key.
                listView.DataSource.SortDescriptors.Clear();
                listView.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor
                {
                    PropertyName = "DownloadDate",
                    Direction = isAscending ? Syncfusion.DataSource.ListSortDirection.Ascending : Syncfusion.DataSource.ListSortDirection.Descending,
                });
                // The flag is flipped after the sort is built, so IsDownloadSort holds the
                // direction the next tap will use. For example, a descending sort leaves it true.
                isAscending = !isAscending;
                dcxManagerViewModel.IsDownloadSort = isAscending;
                // The other column flags are reset so that only the DownloadDate header is marked
                // as the active sort.
                dcxManagerViewModel.IsLastRecord = dcxManagerViewModel.IsFileName = dcxManagerViewModel.IsFirstRecord = dcxManagerViewModel.IsContainerID = false;
                dcxManagerViewModel.IsDownload = true;
                
        }
        /// <summary>
        /// A default icon is set only when nothing has assigned a Source. UWP loads images from its
        /// Assets folder, while other platforms take the bare file name.
        /// </summary>
        void rightImage_BindingContextChanged(object sender, EventArgs e) {
            Image image = sender as Image;
            if (image != null) {
                if (image.Source == null) {
                    if (Device.RuntimePlatform == Device.UWP)
                    {
                        image.Source = ImageSource.FromFile("Assets/dm_viewgraph.png");
                    }
                    else
                    {
                        image.Source = ImageSource.FromFile("dm_viewgraph.png");
                    }
                }
            }
        }
        /// <summary>
        /// This is the same fallback as for the right image, with the data-view icon.
        /// </summary>
        void leftImage_BindingContextChanged(object sender, EventArgs e){
        Image image = sender as Image;
            if (image != null) {
                if (image.Source == null) {
                    if (Device.RuntimePlatform == Device.UWP)
                    {
                        image.Source = ImageSource.FromFile("Assets/dm_viewdata.png");
                    }
                    else
                    {
                        image.Source = ImageSource.FromFile("dm_viewdata.png");
                    }
                }
            }
        }
        private void FileName_Tapped(object sender, EventArgs e)
        {
                // This mirrors DownloadDate_Tapped for the FileName column and uses the same
                // shared isAscending toggle.
                listView.DataSource.SortDescriptors.Clear();
                listView.DataSource.SortDescriptors.Add(new Syncfusion.DataSource.SortDescriptor
                {
                    PropertyName = "FileName",
                    Direction = isAscending ? Syncfusion.DataSource.ListSortDirection.Ascending : Syncfusion.DataSource.ListSortDirection.Descending,
                });
                isAscending = !isAscending;
                dcxManagerViewModel.IsFileNameSort = isAscending;
                dcxManagerViewModel.IsFirstRecord = dcxManagerViewModel.IsContainerID = dcxManagerViewModel.IsDownload = dcxManagerViewModel.IsLastRecord = false;
                // IsFileName marks FileName as the active sort column after the other column flags
                // are cleared.
                dcxManagerViewModel.IsFileName = true;
        }
        private void graphSettingsActive_Tapped(object sender, EventArgs e)
        {

        }
        void popupLayout_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void TextReportSettings_Tapped(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A caller sets this before showing the page. OnAppearing opens the file it names and then
        /// sets it back to null.
        /// </summary>
        public DravoVio.BaseViewModelCode.DataManager.DataManagerFileInfo AttachedFileInfo
        {
            get;
            set;
        }

        /// <summary>
        /// The list is synced and bound before any attached file is handled, and the busy indicator
        /// is hidden only after both steps. Because the method is async void, exceptions outside
        /// DataManagerFileInfo's own try block are not caught here.
        /// </summary>
        protected async override void OnAppearing()
        {
            await DataManagerFileInfo();

            if (AttachedFileInfo != null && AttachedFileInfo.FilePath != null)
            {
                // A new entry marked Selected is built from the attached file's path and name,
                // rather than reusing the caller's object.
                dcxManagerViewModel.SelectedFileInfo = new BaseViewModelCode.DataManager.DataManagerFileInfo { FilePath = AttachedFileInfo.FilePath, FileName = AttachedFileInfo.FileName, Selected = true };

                // UpdateRequired is set before PopulateFileInfo runs, and OnTextViewData is then
                // invoked with a null argument.
                dcxManagerViewModel.SelectedFileInfo.UpdateRequired = true;

                await dcxManagerViewModel.PopulateFileInfo();
                dcxManagerViewModel.OnTextViewData(null);
                // Clearing the property stops the next appearance from handling the same file
                // again.
                AttachedFileInfo = null;
            }
            base.OnAppearing();
            HideBusyIndicator();
        }

        /// <summary>
        /// The sync runs on every appearance. Any exception is logged and not rethrown, so
        /// OnAppearing still goes on and hides the busy indicator.
        /// </summary>
        private async Task DataManagerFileInfo()
        {
            try
            {
                DataManagerSyncHelper helper = new DataManagerSyncHelper();
                await helper.DoDCXFilesSync();

                if (!(dcxManagerViewModel == null))
                {
                    // Any row left swiped open from an earlier visit is closed before the items
                    // are rebound.
                    listView.ResetSwipe(false);
                    if (_readFileList)
                    {
                        _readFileList = false;
                        await dcxManagerViewModel.PopulateFileInfo();
                    }
                    if (dcxManagerViewModel.DataManagerFileInfoList.Count() > 0)
                    {
                        listView.ItemsSource = dcxManagerViewModel.DataManagerFileInfoList;
                        if (dcxManagerViewModel.SelectedFileInfo != null)
                        {
                            // The previous selection is found by FileName, not by reference,
                            // because a reload can replace the entries. For example, if "b.dcx" is
                            // now at index 2, row 2 is selected. If the name is gone, the index is
                            // -1 and the selection is left as it is.
                            int index = dcxManagerViewModel.DataManagerFileInfoList.ToList().FindIndex(x => x.FileName == dcxManagerViewModel.SelectedFileInfo.FileName);
                            if (index != -1)
                            {
                                listView.SelectedItem = dcxManagerViewModel.DataManagerFileInfoList[index];
                            }
                        }
                        else
                        {
                            // With no prior selection, the first row is selected.
                            listView.SelectedItem = dcxManagerViewModel.DataManagerFileInfoList.FirstOrDefault();
                        }
                        // The blue share icon shows only when the list has files, and the gray
                        // icon shows when it is empty.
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
                LogHelper.WriteLog(LogType.ERROR, $"Phone_DCXManager - AttachedDCXFile - exception occured due to {ex.Message} {ex.StackTrace}");
            }
        }

        /// <summary>
        /// The busy indicator is hidden and DCXParser's shared instance is reset each time the page
        /// is left.
        /// </summary>
        protected override void OnDisappearing()
        {
            HideBusyIndicator();
            DCXParser.ResetInstance();
        }
        void ShowBusyIndicator()
        {
            busyStack.IsVisible = true;
            busyIndicator.IsVisible = true;
            busyIndicator.IsBusy = true;
        }
        void HideBusyIndicator()
        {
            busyIndicator.IsVisible = false;
            busyIndicator.IsBusy = false;
            busyStack.IsVisible = false;
        }

        /// <summary>
        /// Sharing needs internet access. SelectionMode None shares only SelectedFileInfo, Multiple
        /// shares every row whose Selected flag is set, and any other mode does nothing. All
        /// exceptions, including FeatureNotSupportedException when email composing is unavailable,
        /// end the share without any message.
        /// </summary>
        private async void Share_Tapped(object sender, EventArgs e)
        {
            try
            {
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    if (listView.SelectionMode == Syncfusion.ListView.XForms.SelectionMode.None)
                    {
                        if (dcxManagerViewModel.SelectedFileInfo != null)
                        {
                            string fileName = dcxManagerViewModel.SelectedFileInfo.FileName;
                            string fileFullPath = string.Empty;
                            // Android combines the folder and name; other platforms use the full path.
                            if (Device.RuntimePlatform == Device.Android)
                            {
                                fileFullPath = System.IO.Path.Combine(dcxManagerViewModel.SelectedFileInfo.FilePath, fileName);
                            }
                            else
                            {
                                fileFullPath = dcxManagerViewModel.SelectedFileInfo.GetFullPath();
                            }


                            var message = new EmailMessage
                            {
                                Subject = fileName,
                            };
                            if (Device.RuntimePlatform == Device.iOS)
                            {
                                // fileNameSplit[0] is the text before the first dot, so
                                // "run.1.dcx" gives "run". That text is passed to the iOS mail
                                // service next to the full name and the file stream.
                                string[] fileNameSplit = fileName.Split('.');
                                var fileStream = await fileOperationsService.GetReadStream(fileFullPath);
                                sendMailService.SendMail(fileFullPath, fileNameSplit[0], fileName, fileStream);
                            }
                            else
                            {
                                // On platforms other than iOS, the file goes as an attachment
                                // through the Xamarin.Essentials email composer.
                                message.Attachments.Add(new EmailAttachment(fileFullPath));
                                await Email.ComposeAsync(message);
                            }
                        }
                    }
                    else if (listView.SelectionMode == Syncfusion.ListView.XForms.SelectionMode.Multiple)
                    {
                        EmailMessage message = null;
                        var attachedFiles = new List<EmailAttachment>();
                        List<string> filesToZip = new List<string>();

                        // filesToZip holds the selected names in the same order as the attachments
                        // built from their full paths.
                        foreach(var fileInfo in dcxManagerViewModel.DataManagerFileInfoList)
                        {
                            if (fileInfo.Selected)
                            {
                                string fullPath = fileInfo.GetFullPath();
                                filesToZip.Add(fileInfo.FileName);
                                attachedFiles.Add(new EmailAttachment(fullPath));
                            }
                        }
                        message = new EmailMessage { Subject = "DCXFiles" };
                        if (Device.RuntimePlatform == Device.Android)
                        {
                            // Android sends one email carrying every selected file, and only when
                            // at least one file is selected.
                            if (message != null && attachedFiles.Count > 0)
                            {
                                message.Attachments.AddRange(attachedFiles);
                                await Email.ComposeAsync(message);
                            }
                        }
                        else if (attachedFiles.Count > 0)
                        {
                            // Other platforms make one SendMail call per attachment. Each
                            // attachment is paired with the first selected name its path contains,
                            // and the break stops the name loop after that match.
                            foreach(var attachedFile in attachedFiles)
                            {
                                foreach(var fileToZip in filesToZip)
                                {
                                    if (attachedFile.FullPath.Contains(fileToZip))
                                    {
                                        var split = fileToZip.Split('.');
                                        var filename = "DCXFiles";

                                        var fileStream = await fileOperationsService.GetReadStream(attachedFile.FullPath);
                                        sendMailService.SendMail(attachedFile.FullPath, filename, fileToZip, fileStream);
                                        break;
                                    }
                                }
                            }
                        }
                            
                        
                    }
                }
                else
                {
                    // Without internet, only a toast is shown and nothing is sent.
                    var mgsbx = DependencyService.Get<DravoVio.CommonInterfaces.IToastMessage>();
                    mgsbx.DisplayMessage("Internet is required for this operation");
                }
            }
            catch (FeatureNotSupportedException)
            {

            }
            catch (Exception)
            {

            }


        }

        /// <summary>
        /// FileMode.Create overwrites any existing file at the path. Copying starts at the source
        /// stream's current position, and the source stream is left open for the caller to dispose.
        /// </summary>
        private void SaveFileStream(string path, System.IO.Stream stream)
        {
            using (var fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
                stream.CopyTo(fileStream);
            }
        }

    }
}
