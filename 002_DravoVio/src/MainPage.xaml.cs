/*
 * Hosts the app's master-detail shell. Selecting a menu entry builds a detail page chosen by its
 * target type name, and static toolbar items show the connection state and the container. The
 * constructor wires up menu selection, publishes itself and its master page through static fields,
 * creates the two toolbar items and listens for "ContainerState" messages. The static update
 * methods reach those toolbar items from anywhere, so they only take effect once a MainPage has
 * created them. Navigation shows a BusyPage first and swaps in the real page on a one-second
 * timer. The chosen type is kept across MainPage instances.
 */
using DravoVio.Common;
using DravoVio.Reports.View;
using DravoVio.View;
using DravoVio.View.Reports;
using DravoVio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Windows.Input;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.OnlineServices;
using DravoVio.UserControls;
using DravoVio.Helpers;

namespace DravoVio
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : MasterDetailPage
    {
        /// <summary>
        /// Set by every constructor run, so each field holds the most recently created instance.
        /// </summary>
        public static MasterPage MasterPageview;
        public static MainPage MainPageview;

        //Needs to be static becaused the MainView page is created each time we enter the app through Xamarin.Android.Appindexing 
        public static Type PreviouslySelectedPageType;

        private ICommand disableCommand;

        public static ToolbarItem LogoItem { get; set; }

        /// <summary>
        /// Toolbar for displaying connection status
        /// </summary>
        public static ToolbarItem ConnectionStatusTbItem { get; set; }

        /// <summary>
        /// Toolbar for displaying container information
        /// </summary>
        public static ToolbarItem ContainerInfoItem { get; set; }

        /// <summary>
        /// Toolbar for showing program options page
        /// </summary>
        public static ToolbarItem SettingsItem { get; set; }
        public MainPage()
        {
            InitializeComponent();

            // All detail navigation goes through this handler; the toolbar does not drive it.
            MasterPage.ListView.ItemSelected += ListView_ItemSelected;
            MasterPageview = MasterPage;
            MainPageview = this;
            MasterBehavior = MasterBehavior.SplitOnPortrait;
            this.Title = "DataLINE Connect™";
            this.Icon = "CAR_Sellenix_TTTE_Standard_RGB.png";
            // Opening the menu is relayed to other code as an "IconClick" message.
            this.IsPresentedChanged += MainPage_IsPresentedChanged;
            disableCommand = new Command(OnDisable, OnCanExecute);

            //Subscribe to container state changes
            MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", new Action<ControllerManager, string>(ContainerStateChangedEvent));

            // The items are static, so each new MainPage replaces them, and the static updaters
            // then act on this page's toolbar.
            if (Device.RuntimePlatform == Device.iOS)
            {
                ConnectionStatusTbItem = new ToolbarItem
                {
                    Text = "Disconnected",
                    Icon = "dataline_off.png",
                    Order = ToolbarItemOrder.Primary,
                    Priority = 2
                };
            }
            else
            {
                ConnectionStatusTbItem = new ToolbarItem
                {
                    Text = "Disconnected",
                    Icon = "dataline_off.png",
                    Order = ToolbarItemOrder.Primary,
                    Priority = 2
                };
            }

            ContainerInfoItem = new ToolbarItem
            {                
                Text = "Not Connected",                
                Order = ToolbarItemOrder.Primary,
                Priority = 0
            };
            // The connection item is added before the container item; each also carries its own
            // Priority value.
            this.ToolbarItems.Add(ConnectionStatusTbItem);


            this.ToolbarItems.Add(ContainerInfoItem);

            // On Android the saved program options are read at startup through a view model built
            // with a null argument.
            if (Device.RuntimePlatform == Device.Android)
            {
                ProgramOptionsViewModel pvm = new ProgramOptionsViewModel(null);
                pvm.ReadSettings();       
            }

            // This part is required to Send Icon.Click event to the Primary view to open or close it from the main screen
            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS the menu starts closed and cannot be swiped open.
                IsPresented = false;
                this.IsGestureEnabled = false;
            }            
        }

        /// <summary>
        /// A null, empty or whitespace state is treated as a disconnect; any other state string
        /// leaves the toolbar as it is.
        /// </summary>
        private void ContainerStateChangedEvent(object sender, string state)
        {
            if (String.IsNullOrWhiteSpace(state))
            {
                UpdateConnectionStatus(false);
            }

        }

        /// <summary>
        /// Only the change to open sends the message; closing the menu sends nothing.
        /// </summary>
        private void MainPage_IsPresentedChanged(object sender, EventArgs e)
        {
            if (IsPresented)
            {
                MessagingCenter.Send<MainPage>(this, "IconClick");
            }

        }

        private bool OnCanExecute(object arg)
        {
            return false;
        }

        private void OnDisable(object obj)
        {
        }

        /// <summary>
        /// Pushes the options page onto the detail's stack unless ApplicationOptions reports it is
        /// already active. Errors are logged as FATAL because nothing can catch them from an async
        /// void handler.
        /// </summary>
        private async void SettingsTbItem_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (!ApplicationOptions.IsSettingPageActive)
                {
                    await Detail.Navigation.PushAsync(new ProgramOptions());
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.FATAL, ex.Message);
            }
        }

        /// <summary>
        /// Turns a menu selection into a new detail page, or just closes the menu when the current
        /// page's type is picked again.
        /// </summary>
        async void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            
            var item = e.SelectedItem as MasterPageMenuItem;
            
            // Clearing SelectedItem at the end raises this event again with a null item, and this
            // return absorbs that call.
            if (item == null)
            {
                return;
            }              
              
            //If we are trying to access the page we are currently on
            if (PreviouslySelectedPageType != null)              
             if (PreviouslySelectedPageType == item.TargetType)
             {                 
                // Clearing the selection lets the same entry be tapped again later.
                IsPresented = false;
                MasterPage.ListView.SelectedItem = null;
                return;
             }
            
            
            Page page = null;

            try
            {
                // This check runs before any page is created, so the parser is reset even if
                // creation then fails.
                if (!item.TargetType.Name.Contains("DCXManager"))
                {
                    //Reset DCX File (We are navigating to a different page)
                    OfflineServicesBase.DCXParser.ResetInstance();
                }

                // Matching uses a substring of the type name, checked in this order, and the first
                // hit wins; for example, a type named "ProgramOptionsMonitor" would open Monitor.
                if (item.TargetType.Name.Contains("SystemTools"))
                    page = new SystemTools();
                else if (item.TargetType.Name.Contains("Monitor"))
                    page = new Monitor();
                else if (item.TargetType.Name.Contains("Interrogator"))
                    page = new Interrogator();
                else if (item.TargetType.Name.Contains("ProgramOptions"))
                {
                    // On platforms other than Android and iOS no page is created, and the null
                    // check below keeps the current detail.
                    if (Device.RuntimePlatform == Device.Android)
                        page = new ProgramOptions();
                    else if (Device.RuntimePlatform == Device.iOS)
                        page = new ProgramOptions_IOS();
                }
                else if (item.TargetType.Name.Contains("ProbeCalibration"))
                    page = new ProbeCalibration();
                else if (item.TargetType.Name.Contains("LaunchPad"))
                    page = new LaunchPad();
                else if (item.TargetType.Name.Contains("DCXManager"))
                {
                    // Unlike the other branches, the DCX manager page comes from GetInstance
                    // instead of being constructed here.
                    page = DCXManager.GetInstance(true);
                }
                else if (item.TargetType.Name.Contains("ReportMainPage"))
                {
                    page = new ReportMainPage();
                }
                else if (item.TargetType.Name.Contains("AboutPage"))
                    page = new AboutPage();
                else if (item.TargetType.Name.Contains("StatusPage"))
                    page = new StatusPage();




            }
            catch (Exception ex)
            {
                // The dialog is awaited before the null check, so navigation is skipped only after
                // the user has seen it.
                MessageBoxService MBox = new MessageBoxService();
                await MBox.Show("Exception", ex.ToString(), IconType.Warning);
            }

            // If page creation threw, or no branch matched the target type, page is still null
            // here and the current detail is kept.
            if (page == null)
            {
                MasterPage.ListView.SelectedItem = null;
                return;
            }
            // The "Home" entry shows the app title instead of its menu title.
            if (item.Title == "Home")
                page.Title = "DataLINE Connect™";
            else
                page.Title = item.Title;
            page.Icon = "CAR_Sellenix_TTTE_Standard_RGB.png";
            // The busy page and the closed menu appear at once; the real page, already built
            // above, replaces them when the timer fires.
            Detail = new BusyPage();
            IsPresented = false;

            //Move routing outside of the device timer for other homescreen updates. BusyPage never releases view.risk getting tied up with busypage.
            Device.StartTimer(new TimeSpan(0,0,1), () =>
            {
                // Returning false makes the timer fire only once.
                Detail = new NavigationPage(page);
                return false;
            });
            // This is recorded before the timer fires, so picking the same entry again within that
            // second counts as the current page.
            PreviouslySelectedPageType = item.TargetType;

            MasterPage.ListView.SelectedItem = null;
        }

        /// <summary>
        /// Updates the connection status message
        /// </summary>
        /// <param name="isConnected"></param>
        public static void UpdateConnectionStatus(bool isConnected)
        {            
            try
            {
                // Before any MainPage has been constructed there are no items to update.
                if (ConnectionStatusTbItem == null || ContainerInfoItem == null)
                    return;

                if (Device.RuntimePlatform == Device.iOS)
                {
                    // On iOS both the text and the icon change; the other branch changes only the
                    // icon, plus the container text.
                    if (isConnected)
                    {
                        // The change is marshalled to the main thread, so callers on background
                        // threads can use this method.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (ConnectionStatusTbItem != null)
                            {
                                ConnectionStatusTbItem.Text = "Connected";
                                ConnectionStatusTbItem.Icon = "dataline_on.png";
                            }

                            // ContainerID is read when the queued action runs, not when
                            // UpdateConnectionStatus is called.
                            ContainerInfoItem.Text = ApplicationOptions.ContainerID;
                        });

                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (ConnectionStatusTbItem != null)
                            {
                                ConnectionStatusTbItem.Text = "Disconnected";
                                ConnectionStatusTbItem.Icon = "dataline_off.png";
                            }

                            ContainerInfoItem.Text = "Not Connected";
                        });

                    }
                }
                else
                {
                    if (isConnected)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            ConnectionStatusTbItem.Icon = "dataline_on.png";
                            ContainerInfoItem.Text = ApplicationOptions.ContainerID;
                        });
                    }
                    else if (isConnected == false)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            ConnectionStatusTbItem.Icon = "dataline_off.png";
                            ContainerInfoItem.Text = "Not Connected";
                        });
                    }
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(LogType.FATAL, ex.Message);
            }
        }

        /// <summary>
        /// Shows the connected state with the given container id without reading
        /// ApplicationOptions. Platforms other than iOS and Android are left unchanged.
        /// </summary>
        public static void InitializeDemoMode(string containerId)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (ConnectionStatusTbItem != null)
                    {
                        ConnectionStatusTbItem.Text = "Connected";
                        ConnectionStatusTbItem.Icon = "dataline_on.png";
                    }

                    ContainerInfoItem.Text = containerId;
                });

            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ConnectionStatusTbItem.Icon = "dataline_on.png";
                    ContainerInfoItem.Text = containerId;
                });
            }
        }


        /// <summary>
        /// An instance method that writes the shared static item. The try only covers queuing the
        /// work, so an exception inside the queued action is raised later on the main thread,
        /// outside this catch.
        /// </summary>
        public void UpdateContainerInfo(string containerInfo)
        {
            try
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ContainerInfoItem.Text = containerInfo;
                });
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(LogType.FATAL, ex.Message);
            }
        }


    }
}
