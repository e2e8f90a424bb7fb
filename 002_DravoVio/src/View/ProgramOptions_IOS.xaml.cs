/*
 * Code-behind for a settings page that binds to a ProgramOptionsViewModel and handles the demo
 * mode checkbox. Turning demo mode on sets the global flag and sets up demo state in the view
 * model, the main page and the app. Outside demo mode, appearing registers an app resume handler,
 * checks the connected SSID and asks for location permission. Disappearing removes that handler,
 * rereads settings and stops the view model's timer.
 */
using System;
using System.Timers;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.ViewModel;
using Plugin.Connectivity;
using Syncfusion.SfBusyIndicator.XForms;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;

namespace DravoVio.View
{
    public partial class ProgramOptions_IOS : ContentPage
    {
        /// <summary>
        /// View Model of Programm options
        /// </summary>
        private ProgramOptionsViewModel _programOptionsViewModel;

        public ProgramOptions_IOS()
        {
            this.InitializeComponent();

            IMessageBoxService messageBoxService = new Helpers.MessageBoxService();
            _programOptionsViewModel = new ProgramOptionsViewModel(messageBoxService);

            //Import the global datacontext.
            this.BindingContext = _programOptionsViewModel;

            // The handler is attached before the demo check, so it is already in place when
            // IsChecked is set below.
            DemoMode.StateChanged += DemoMode_StateChanged;

            if (ApplicationOptions.IsDemoMode)
            {
                // Android disables the checkbox, while other platforms only make it ignore
                // touches.
                if (Device.RuntimePlatform == "Android")
                {
                    DemoMode.IsEnabled = false;
                }
                else
                {
                    DemoMode.InputTransparent = true;
                }
                DemoMode.IsChecked = true; 
                _programOptionsViewModel.InitializeDemoMode();                
            }
        }

        private void DemoMode_StateChanged(object sender, StateChangedEventArgs e)
        {
            // A disabled checkbox, as on Android in demo mode, makes state changes do nothing
            // here.
            if (!DemoMode.IsEnabled)
            {
                return;
            }

            // The handler does not read the new state, so any change turns demo mode on, and the
            // checkbox then stops taking input.
            DemoMode.InputTransparent = true;
            ApplicationOptions.IsDemoMode = true;
            _programOptionsViewModel.InitializeDemoMode();
            MainPage.InitializeDemoMode("DEMO123456Z");
            App appObject = (App)App.Current;
            appObject.InitializeDemoMode();
        }

        protected async override void OnAppearing()
        {
            if (ApplicationOptions.IsDemoMode)
            {                
                return;
            }

            App appObject = (App)App.Current;
            // Both this registration and its removal are skipped in demo mode, so they stay
            // paired.
            appObject.OnResumeHandler += Handle_OnResumeHandler;
            
            base.OnAppearing();

            string ssid = _programOptionsViewModel.Instance.GetConnectedSSID();

            // With no SSID, the empty value is stored as the container id and the main page is
            // told the connection is down.
            if (String.IsNullOrEmpty(ssid))
            {

                _programOptionsViewModel.ContainerId = ssid;
                MainPage.UpdateConnectionStatus(false);

            }

            await _programOptionsViewModel.HandleLocationPermission();

        }

        /// <summary>
        /// Called when [resume on UI thread] event triggered by xamarin
        /// on App Resume
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Handle_OnResumeHandler(object sender, EventArgs e)
        {
            // The refresh runs only on iOS.
            if (Device.RuntimePlatform == "iOS" && _programOptionsViewModel != null)
            {
                _programOptionsViewModel.OnRefreshClicked();
            }

            await _programOptionsViewModel.HandleLocationPermission();

        }

        protected override void OnDisappearing()
        {

            if (ApplicationOptions.IsDemoMode)
            {
                return;
            }
            App appObject = (App)App.Current;
            appObject.OnResumeHandler -= Handle_OnResumeHandler;

            base.OnDisappearing();

            //Read setting to restart Alive timer
            _programOptionsViewModel.ReadSettings();
            // Settings are reread before the timer is stopped.
            _programOptionsViewModel.StopTimer();

        }

    }
}
