/*
 * Sets up the login screen with a LoginPageViewModel built from an SSID, falling back to the
 * stored user name when no SSID is given. Page lifecycle events are passed on to the view model:
 * leaving the page calls OnSleep, and showing it calls OnResume and then Appearing.
 */
using Telvovel.DataLinePhone.Resources;
using Telvovel.DataLinePhone.ViewModels;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Telvovel.DataLinePhone.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        LoginPageViewModel loginViewModel;
        IAppVersion appVersion;

        public LoginPage(string ssid = "")
        {
            InitializeComponent();
            this.Title = DataLineResources.LoginPageTitle;
            // A non-empty ssid argument always wins. The stored user name is used only when it has
            // non-whitespace text; otherwise the empty value reaches the view model.
            if (string.IsNullOrEmpty(ssid))
            {
                if (!string.IsNullOrWhiteSpace(ApplicationOptions.UserName))
                    ssid = ApplicationOptions.UserName;
            }
            appVersion = DependencyService.Get<IAppVersion>();
            loginViewModel = new LoginPageViewModel(ssid);
            BindingContext = loginViewModel;
            // The page's IsEnabled follows the view model's IsPageEnabled, so setting that
            // property to false disables the whole page.
            this.SetBinding(IsEnabledProperty, "IsPageEnabled");
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            loginViewModel.OnSleep();
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            loginViewModel.OnResume();
            loginViewModel.Appearing();
        }
    }
}
