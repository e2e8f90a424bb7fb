/*
 * Supplies an about screen with bindable build and version strings and a command that replaces the
 * master-detail page's detail with a EULA page. The constructor resolves the platform IAppVersion
 * service first, then reads both strings through the property setters so that bindings get change
 * notifications.
 */
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using Telvovel.DataLinePhone.Resources;
using Telvovel.DataLinePhone.Views;
using System.Windows.Input;
using Xamarin.Forms;

namespace Telvovel.DataLinePhone.ViewModels
{
    internal class AboutPageViewModel : BaseViewModel
    {
        #region Members

        IAppVersion appVersionInstance;
        string buildNumber;
        string versionNumber;

        #endregion Members

        #region Constructor

        public AboutPageViewModel()
        {
            // This must run before GetApplicationVersion, which calls into this instance.
            appVersionInstance = DependencyService.Get<IAppVersion>();
            GetApplicationVersion();
            LicenseAgreementCommand = new DelegateCommand(OnLicenseAgreementClicked);
        }

        #endregion Constructor

        #region Properties

        public string BuildNumber
        {
            get { return buildNumber; }
            set { buildNumber = value; RaisePropertyChanged("BuildNumber"); }
        }
        public string VersionNumber
        {
            get { return versionNumber; }
            set { versionNumber = value; RaisePropertyChanged("VersionNumber"); }
        }
        public ICommand LicenseAgreementCommand { get; }

        #endregion Properties

        #region Methods

        void OnLicenseAgreementClicked(object obj)
        {
            EULA eulaPage = new EULA(true);
            // The as cast gives null when the main page is not a MasterDetailPage.
            MasterDetailPage masterDetailPage = Application.Current.MainPage as MasterDetailPage;
            eulaPage.Title = DataLineResources.EULATitle;
            masterDetailPage.Detail = new NavigationPage(eulaPage);
            // Closing the master pane reveals the newly set EULA detail page.
            masterDetailPage.IsPresented = false;
        }

        public void GetApplicationVersion()
        {
            // Setting the values through the properties, not the fields, raises PropertyChanged
            // for each value.
            BuildNumber = appVersionInstance.GetBuild();
            VersionNumber = appVersionInstance.GetVersion();
        }

        #endregion Methods
    }
}
