/*
 * Hosts a content page that creates and binds its own view model, starting with Send disabled and
 * the busy indicator on. Each time the page appears it loads initial data, then sets the main
 * page's shared connection indicator from the current connection state. The refresh toolbar
 * handler follows the same order: refresh, then indicator. Disappearing only logs.
 */
using System;
using DravoVio.Common;
using DravoVio.Helpers;
using DravoVio.Utilities;
using DravoVio.ViewModel;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ISOTripHeader : ContentPage
    {
        ISOTripHeaderViewModel _isoTripHeaderViewModel;

        public ISOTripHeader()
        {
            InitializeComponent();
            // One view model is created per page instance, so its state carries over when the page
            // appears again.
            _isoTripHeaderViewModel = new ISOTripHeaderViewModel(new MessageBoxService());
            BindingContext = _isoTripHeaderViewModel;
            btnSend.IsEnabled = false;
            _isoTripHeaderViewModel.ShowBusyIndicator = true;
            // The Appearing handler runs on every appearance, not only the first, so data is
            // reloaded each time.
            this.Appearing += ISOTripHeader_Appearing;
            this.Disappearing += ISOTripHeader_Disappearing;
        }

        private void ISOTripHeader_Disappearing(object sender, EventArgs e)
        {
            MessageLogger.LogMessage("ISOTripHeader_Disappearing");
        }

        private async void ISOTripHeader_Appearing(object sender, EventArgs e)
        {
            MessageLogger.LogMessage("ISOTripHeader_Appearing");

            // Awaited so the connection state is read only after loading finishes.
            await _isoTripHeaderViewModel.LoadInitialData(true, false);
            UpdateConnectionStatus();
        }

        private async void RefreshItem_Clicked(object sender, EventArgs e)
        {
            MessageLogger.LogMessage("ISO_Trip_RefreshItem_Clicked");
            await _isoTripHeaderViewModel.ISOTripHeaderViewWindowRefresh();
            UpdateConnectionStatus();

        }

        void UpdateConnectionStatus()
        {
            // A connected unit, or one still connecting or checking the internet, keeps the shared
            // indicator on; every other state clears it.
            if (CommonData.ConnState == ConnectionState.Connected || CommonData.ConnState == ConnectionState.Connecting || CommonData.ConnState == ConnectionState.CheckingInternet)
            {
                MainPage.UpdateConnectionStatus(true);
            }
            else
            {
                MainPage.UpdateConnectionStatus(false);
            }
        }
    }
}
