/*
 * Hosts the monitor tabs in a tabbed page and hands the data work to a MonitorPageViewModel, which
 * the constructor creates and sets as the binding context. While the page is visible, it reacts to
 * tab switches and to "ContainerState" messages from ControllerManager. Both lead to
 * LoadSelectedTab, which turns the current tab's title into an index, gets the matching SensorType
 * from the view model, and then either refreshes the variables or fills in demo data. OnAppearing
 * and OnDisappearing pair each subscription and the timer start with its removal.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;
using Telvovel.DataLinePhone.ViewModels;
using Syncfusion.SfBusyIndicator.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Telvovel.DataLinePhone.Views
{
    /// <summary>
    /// Represents the monitor view - all tabs (Sensors, Switches / Protectors, Outputs, Miscellaneous) are within this view
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Monitor : TabbedPage
    {
        private IMessageBoxService _messageBoxService;

        private INavigationService _navigationService;

        private MonitorPageViewModel _monitorViewModel;

        public Monitor()
        {
            InitializeComponent();

            _messageBoxService = DependencyService.Get<IMessageBoxService>();
            _navigationService = DependencyService.Get<INavigationService>();
            
            _monitorViewModel = new MonitorPageViewModel(_messageBoxService, _navigationService);
            this.BindingContext = _monitorViewModel;

            // Only iOS sets an icon on the Sensors tab.
            if (Xamarin.Forms.Device.RuntimePlatform == Device.iOS)
            {
                SensorsPage.Icon = "icon_sensors.png";
            }
        }

        #region Override Methods

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Marks the page as visible for the view model; OnDisappearing sets it back to true.
            _monitorViewModel.IsPageDisappeared = false; 

            // Added here and removed in OnDisappearing, so each appearance leaves exactly one
            // handler attached.
            CurrentPageChanged += Monitor_CurrentPageChanged;

            // Timers are started only outside demo mode, because demo data comes from
            // InitializeDemoMode when a tab loads.
            if (!ApplicationOptions.IsDemoMode && _monitorViewModel != null)
            {
                _monitorViewModel.StartTimers();
            }

            MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", ContainerStateChanged);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            
            _monitorViewModel.IsPageDisappeared = true;

            // Matches the Subscribe in OnAppearing, so a hidden page no longer gets container
            // state messages.
            MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");

            CurrentPageChanged -= Monitor_CurrentPageChanged;

            if (_monitorViewModel != null)
            {
                _monitorViewModel.StopTimers();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Handles the CurrentPageChanged event
        /// </summary>
        private void Monitor_CurrentPageChanged(object sender, EventArgs e)
        {
            //set the selected sensor type & update the current Monitor variables
            LoadSelectedTab();
        }

        /// <summary>
        /// Sets the selected SensorType & updates the corresponding List Views
        /// </summary>
        private async void LoadSelectedTab()
        {
            // Stays -1 when the title matches none of the four strings, and is passed on
            // unchanged. Titles must match exactly, for example "Switches/Protector" with no
            // spaces.
            int tabIndex = -1;

            if (CurrentPage.Title == "Sensors")
            {
                tabIndex = 0;
            }
            else if (CurrentPage.Title == "Switches/Protector")
            {
                tabIndex = 1;
            }
            else if (CurrentPage.Title == "Outputs")
            { 
                tabIndex = 2;
            }
            else if (CurrentPage.Title == "Miscellaneous")
            {
                tabIndex = 3;
            }

            SensorType sensorType = _monitorViewModel.GetSensorTypeByTabIndex(tabIndex);

            _monitorViewModel.SelectedSensorType = sensorType;

            if (!ApplicationOptions.IsDemoMode)
            {
                // The three boolean flags are passed as fixed values for every tab change.
                await _monitorViewModel.UpdateMonitorVariables(sensorType, true, false, false);
            }
            else // Fill the Demo Mode Data
            {
                _monitorViewModel.InitializeDemoMode();
            }
        }

        /// <summary>
        /// Handles the ContainerStateChanged event
        /// </summary>
        private void ContainerStateChanged(object sender, string state)
        {
            //set the selected sensor type & update the current Monitor variables
            if (!string.IsNullOrWhiteSpace(state))
            {
                // Whitespace or empty states are ignored. Any other state text simply reloads the
                // current tab and is not otherwise read.
                LoadSelectedTab();
            }
        }

        #endregion
    }
}
