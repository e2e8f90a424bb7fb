/*
 * Shows Wi-Fi access points from a WifiSettingsViewModel that serves as the page's binding
 * context. Tapping an access point opens a LoginPage for that SSID inside the app's master-detail
 * navigation. On Android, each time the page appears it checks location permission; if it is
 * denied, Wi-Fi is marked disabled and the location service is asked to enable.
 */
using System;
using Telvovel.DataLinePhone.Resources;
using Telvovel.DataLinePhone.ViewModels;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfBusyIndicator.XForms;
using DravoVio.Common.WiFi;
using DravoVio.CommonInterfaces;

namespace Telvovel.DataLinePhone.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class WifiSettingsPage : ContentPage
    {
        WifiSettingsViewModel _wifiSettingsViewModel;
        ILocationService _locationService;
        public WifiSettingsPage()
        {
            InitializeComponent();
            // The field and the BindingContext point to the same instance, so the permission
            // handling in OnAppearing changes the state the XAML bindings read.
            _wifiSettingsViewModel = new WifiSettingsViewModel();
            BindingContext = _wifiSettingsViewModel;
            _locationService = DependencyService.Get<ILocationService>();
            listAccessPoints.ItemSelected += WiFiAccessPoints_ItemSelected;
        }

        private void WiFiAccessPoints_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var WiFiModel = e.SelectedItem as WiFiModel;
            // A cleared selection or an item that is not a WiFiModel arrives here as null and is
            // ignored.
            if (WiFiModel == null)
                return;

            LoginPage loginPage = new LoginPage(WiFiModel.Ssid);
            // Requires the app's main page to be a MasterDetailPage whose Detail is a
            // NavigationPage; the login page is pushed onto that detail stack.
            MasterDetailPage MasterDetailPage = Application.Current.MainPage as MasterDetailPage;

            NavigationPage detail = MasterDetailPage.Detail as NavigationPage;
            loginPage.Title = DataLineResources.LoginPageTitle;
            detail.Navigation.PushAsync(loginPage);
            // Closes the master pane so the pushed login page is in view.
            MasterDetailPage.IsPresented = false;
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            (this.BindingContext as BaseViewModel).OnPageAppear();
            //WiFi
            if (Device.RuntimePlatform == "Android")
            {
                var locationPermission = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
                // Only the Denied status triggers the handling below; any other status leaves the
                // view model unchanged.
                if (locationPermission == PermissionStatus.Denied)
                {
                    _wifiSettingsViewModel.IsWiFiEnabled = false;
                    // Passes null as the Wi-Fi state after IsWiFiEnabled has been set to false.
                    _wifiSettingsViewModel.WiFiStateChanged(null);
                    _locationService.LocationServiceEnable(true);
                }
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            (this.BindingContext as BaseViewModel).OnPageDisappear();
        }
    }
}
