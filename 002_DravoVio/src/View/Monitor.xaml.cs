/*
 * Code-behind for a tabbed monitoring page. It builds its own message box and navigation services,
 * passes them to a MonitorViewModel that becomes the binding context, and maps the visible tab to
 * a sensor type. OnAppearing hooks the tab-change handler, starts the view model's timers outside
 * demo mode and subscribes to ControllerManager "ContainerState" messages, and OnDisappearing
 * undoes each step. Tab changes and non-blank container-state messages both lead to
 * LoadSelectedTab, which either refreshes live values or fills demo data.
 */
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.Helpers;
using DravoVio.OnlineServices;
using DravoVio.ViewModel;
using System;
using System.Diagnostics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
    /// <summary>
    /// Monitor (Code Behind)
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Monitor : TabbedPage
    {
        private readonly IMessageBoxService messageBoxService;
        private readonly INavigationService navigation;
        private readonly MonitorViewModel monitorViewModel;

        /// <summary>
        /// Instance for the Wifi scan
        /// </summary>
        private IScanWifi scanWifiInstance;
        private readonly IService service;

        /// <summary>
        /// Monitor constructor
        /// </summary>
        public Monitor()
        {
            InitializeComponent();
            this.messageBoxService = new MessageBoxService();
            this.navigation = new NavigationService();
            this.monitorViewModel = new MonitorViewModel(this.messageBoxService, this.navigation);
            this.BindingContext = this.monitorViewModel;

            // Both instances come from DependencyService, so each platform project supplies its
            // own implementation.
            this.scanWifiInstance = DependencyService.Get<IScanWifi>();
            this.service = DependencyService.Get<IService>();

            // Tab icons are assigned in code only when running on iOS.
            if(Device.RuntimePlatform == Device.iOS)
            {
                this.SensorsPage.Icon = "icon_sensors.png";
                this.switchesPage.Icon = "icon_switches_protectors.png";
                this.outputsPage.Icon = "icon_outputs.png";
                this.miscellaneousPage.Icon = "icon_miscellaneous.png";
            }
        }

        /// <summary>
        /// Load the selected Tab when user navigate to another Tab
        /// </summary>
        /// <param name="sender">the object sending the command</param>
        /// <param name="e">command parameter arguments</param>
        private async void TabbedPage_CurrentPageChanged(object sender, EventArgs e)
        {
            await this.LoadSelectedTab();
        }

        /// <summary>
        /// Load the selected tab on the monitor system values.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> LoadSelectedTab()
        {
            // Tabs are matched by their Title text, so a title that matches none of these strings
            // leaves tabIndex at -1, which is still passed to GetSensorTypeByTabIndex. For
            // example, the "Outputs" tab gives index 2.
            int tabIndex = -1;

            if (this.CurrentPage.Title == "Sensors")
            {
                tabIndex = 0;
            }
            else if (this.CurrentPage.Title == "Switches/Protectors")
            {
                tabIndex = 1;
            }
            else if (this.CurrentPage.Title == "Outputs")
            {
                tabIndex = 2;
            }
            else if (this.CurrentPage.Title == "Miscellaneous")
            {
                tabIndex = 3;
            }

            SensorType sensorType = this.monitorViewModel.GetSensorTypeByTabIndex(tabIndex);
            // The chosen type is stored on the view model before either branch runs, so live and
            // demo data both follow the current tab.
            this.monitorViewModel.SelectedSensorType = sensorType;
            if (!ApplicationOptions.IsDemoMode)
            {
                // Outside demo mode, values for the sensor type are awaited from the view model.
                // Demo mode calls InitializeDemoMode instead and awaits nothing.
                await this.monitorViewModel.UpdateMonitorVariables(sensorType, true, false, false);
            }
            else
            {
                this.monitorViewModel.InitializeDemoMode();
            }
            // The result is always true, and both callers only await completion.
            return true;
        }

        /// <summary>
        /// Execute when monitor screen disapper
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The flag is set before the rest of the teardown, so the view model sees the page as
            // gone while the subscriptions and timers are removed.
            this.monitorViewModel.IsPageDisappeared = true;
            MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
            // OnAppearing adds this handler on every appearance. Without this removal, each return
            // to the page would attach another copy, and one tab change would reload several
            // times.
            this.CurrentPageChanged -= new EventHandler(TabbedPage_CurrentPageChanged);

            if(this.monitorViewModel != null)
            {
                this.monitorViewModel.StopTimers();
            }
        }

        /// <summary>
        /// Execute when monitor screen appear
        /// </summary>
        protected override void OnAppearing()
        {
            LogHelper.WriteLog(LogType.Debug, "OnAppearing:Start", 
                "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio\\View\\Monitor.xaml.cs");
            base.OnAppearing();
            this.monitorViewModel.IsPageDisappeared = false;
            this.CurrentPageChanged += new EventHandler(TabbedPage_CurrentPageChanged);

            // Timers start only outside demo mode, while OnDisappearing stops them in either mode.
            if (!ApplicationOptions.IsDemoMode & this.monitorViewModel != null)
            {
                this.monitorViewModel.StartTimers();
            }

            // The page itself is the subscriber key, which lets the matching Unsubscribe in
            // OnDisappearing remove this registration.
            MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", this.ContainerStateChanged);
            LogHelper.WriteLog(LogType.Debug, "OnAppearing:End", 
                "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio\\View\\Monitor.xaml.cs");
        }

        /// <summary>
        /// Reloads the selected tab when the container state message is received.
        /// </summary>
        /// <param name="state">the container state.</param>
        private async void ContainerStateChanged(ControllerManager sender, string state)
        {
            // A null, empty or whitespace state is ignored, and any other value reloads the
            // current tab.
            if (!string.IsNullOrWhiteSpace(state))
            {
                await this.LoadSelectedTab();
            }
        }
    }
}
