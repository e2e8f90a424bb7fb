/*
 * Shows the licence agreement. On acceptance it records this in ApplicationOptions, the
 * application properties and the settings file, stores the upper-cased build code, then replaces
 * the main page and navigates by connection state and platform.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

using Telvovel.DataLinePhone.Views;
using DravoVio.Common;
using DravoVio.CommonInterfaces;

namespace Telvovel.DataLinePhone.ViewModels
{
    class EULAViewModel: BaseViewModel
    {
        bool _isLAAcceptBtnVisible;

        /// <summary>
        /// Only the start-up case (the default) shows the Accept button; otherwise it stays hidden.
        /// </summary>
        public EULAViewModel(bool isStartUp=true)
        {
            LAAcceptCommand = new DelegateCommand(LicenseAggremmentAccepted);

            if (isStartUp)
                IsLAAcceptBtnVisible = true;

        }

        public bool IsLAAcceptBtnVisible
        {
            get
            {
                return _isLAAcceptBtnVisible;
            }
            set
            {
                _isLAAcceptBtnVisible = value;
                RaisePropertyChanged("IsLAAcceptBtnVisible");
            }
        }

        public ICommand LAAcceptCommand { get; }

        async void LicenseAggremmentAccepted(object sender)
        {
            // Accept the user licence agreement
            ApplicationOptions.LicenseAgreementAccepted = "YES";
            Application.Current.Properties["LICENCE_AGREEMENT_ACCEPT"] = "true";
            // Null when GetBuild returns null.
            ApplicationOptions.VersionCode = DependencyService.Get<IAppVersion>().GetBuild()?.ToUpperInvariant();
            await DependencyService.Get<ISettingsFile>().WriteSettings();

            // The new MainPage must be in place before the cast below reads its Master.
            Application.Current.MainPage = new MainPage();
            // Navigate to the status page when connected, otherwise to the platform's connection page.
            var masterPage = ((Application.Current.MainPage as MasterDetailPage).Master as MasterPage);
            if (ApplicationOptions.IsConnectedToController)
                masterPage.NavigateTo(typeof(StatusPage));
            else if (Device.RuntimePlatform == "iOS")
                masterPage.NavigateTo(typeof(LoginPage));
            else if (Device.RuntimePlatform == "Android")
                masterPage.NavigateTo(typeof(WifiSettingsPage));
        }
    }
}
