namespace DravoVio.View
{
    using System;
    using System.Collections.Generic;
    using DravoVio.Common;
    using Xamarin.Forms;
    using DravoVio.ViewModel;
    using Syncfusion.SfBusyIndicator.XForms;
    using DravoVio.CommonInterfaces;
    using DravoVio.CommEngine;
    using DravoVio.Helpers;
    using DravoVio.DataPlugin;

    /// <summary>
    /// ProbeCalibration - Contains external calibration and auto calibration tabs to calibrate
    /// probes.
    /// </summary>

    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ProbeCalibration : ContentPage
    {
        ProbeCalibrationViewModel probeCalibrationViewModel;
        IScanWifi scanWifiInstance;
        IMessageBoxService messageBoxService;
        IService service;

        public ProbeCalibration()
        {
            InitializeComponent();
            messageBoxService = new Helpers.MessageBoxService();
            probeCalibrationViewModel = new ProbeCalibrationViewModel(messageBoxService);
            scanWifiInstance = DependencyService.Get<IScanWifi>();
            service = DependencyService.Get<IService>();
            this.BindingContext = probeCalibrationViewModel;
        }

        /// <summary>
        /// Forms the appearing event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Arguments.</param>
        void OnAppearing(object sender, EventArgs args)
        {
            // Drop this page's registrations so the full appear path below adds them once again.
            App app = Xamarin.Forms.Application.Current as App;
            app.OnSleepHandler = (EventHandler)System.Delegate.Remove(app.OnSleepHandler, new EventHandler(OnDisappearing));
            app.OnResumeHandler = (EventHandler)System.Delegate.Remove(app.OnResumeHandler, new EventHandler(OnAppearing));
            OnAppearing();
        }

        /// <summary>
        /// Forms the disappearing event .
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="args">Arguments.</param>
        void OnDisappearing(object sender, EventArgs args)
        {
            // The app handlers stay registered so resume can reload the page.
            probeCalibrationViewModel.OnPageDisappear();
        }
        /// <summary>
        /// OnAppearing this instance.
        /// </summary>
        /// <returns>The appearing.</returns>
        protected async override void OnAppearing()
        {
            // The page registers itself with the app's sleep and resume handlers so backgrounding
            // runs the same teardown as leaving the page, and returning runs the same load again.
            App tempvar = Xamarin.Forms.Application.Current as App;
            // Delegate.Combine appends; each appearance adds one more entry, and only the matching
            // Remove in OnDisappearing, or in the resume overload above, keeps the list from growing.
            tempvar.OnSleepHandler = (EventHandler)System.Delegate.Combine(tempvar.OnSleepHandler, new EventHandler(OnDisappearing));

            App tempvar2 = Xamarin.Forms.Application.Current as App;
            tempvar2.OnResumeHandler = (EventHandler)System.Delegate.Combine(tempvar2.OnResumeHandler, new EventHandler(OnAppearing));

            // Called before the null check below, so a null view model would already throw here.
            probeCalibrationViewModel.OnPageAppear();

            if (probeCalibrationViewModel != null)
            {
                // The page stays disabled with the busy indicator shown until LoadData completes,
                // so the user cannot act on half-loaded calibration data.
                probeCalibrationViewModel.InitialLoad = true;
                probeCalibrationViewModel.EnablePage = false;
                probeCalibrationViewModel.ShowBusyIndicator = true;

                await probeCalibrationViewModel.LoadData();

                probeCalibrationViewModel.InitialLoad = false;
                probeCalibrationViewModel.ShowBusyIndicator = false;
                probeCalibrationViewModel.EnablePage = true;
            }
        }

        /// <summary>
        /// Any exception from GetCalibData is swallowed; the busy indicator is hidden
        /// and the page is enabled again.
        /// </summary>
        private async void RefreshItem_Clicked(object sender, EventArgs e)
        {
            try
            {
                probeCalibrationViewModel.ShowBusyIndicator = true;

                probeCalibrationViewModel.EnablePage = false;

                await probeCalibrationViewModel.GetCalibData();
               
                probeCalibrationViewModel.ShowBusyIndicator = false;
                probeCalibrationViewModel.EnablePage = true;

            }
            catch (Exception)
            {
                probeCalibrationViewModel.ShowBusyIndicator = false;
                probeCalibrationViewModel.EnablePage = true;
            }
        }

        /// <summary>
        /// A calibration type picked by the user shows that type's probes; the load picks its own
        /// and sets it up itself.
        /// </summary>
        private async void CalibrationType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!probeCalibrationViewModel.InitialLoad)
            {
                await probeCalibrationViewModel.SetCalibration(probeCalibrationViewModel.SelectedCalibrationItem);
            }
        }

        /// <summary>
        /// OnDisappearing this instance.
        /// </summary>
        /// <returns>The disappearing.</returns>
        protected override void OnDisappearing()
        {
            // The view model is notified before the app handlers are detached.
            probeCalibrationViewModel.OnPageDisappear();

            App tempvar = Xamarin.Forms.Application.Current as App;
            // Remove matches by target and method, so a new delegate for the same method on this
            // instance removes one earlier registration.
            tempvar.OnSleepHandler = (EventHandler)System.Delegate.Remove(tempvar.OnSleepHandler, new EventHandler(OnDisappearing));

            App tempvar2 = Xamarin.Forms.Application.Current as App;
            tempvar2.OnResumeHandler = (EventHandler)System.Delegate.Remove(tempvar2.OnResumeHandler, new EventHandler(OnAppearing));

            base.OnDisappearing();

        }
    }
}
