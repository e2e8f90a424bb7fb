/*
 * Backs the license agreement page. The accept button is shown only when the page is opened at
 * start-up. Accepting records the acceptance in the application options and in Application
 * properties, stores the uppercased build code, and awaits the settings file write before
 * replacing the main page.
 */
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using Xamarin.Forms;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// ViewModel For EULAPage
    /// </summary>
    internal class EULAViewModel : ViewModelBase
    {
        #region Constructor

        //Constructor
        public EULAViewModel(bool isStartUp = false)
        {
            IsLAAcceptBtnVisible = isStartUp;
            IsScrollBtnVisible = true;

            LAAcceptCommand = new DelegateCommand(LicenseAggremmentAccepted);
        }

        #endregion

        #region Property

        private bool _isScrollBtnVisible;
        public bool IsScrollBtnVisible
        {
            get { return _isScrollBtnVisible; }
            set { _isScrollBtnVisible = value; NotifyPropertyChanged("IsScrollBtnVisible"); }
        }

        private bool _isLAAcceptBtnVisible;
        public bool IsLAAcceptBtnVisible
        {
            get { return _isLAAcceptBtnVisible; }
            set { _isLAAcceptBtnVisible = value; NotifyPropertyChanged("IsLAAcceptBtnVisible"); }
        }

        public System.Windows.Input.ICommand ScrollDownCommand { get; }

        public System.Windows.Input.ICommand LAAcceptCommand { get; }

        #endregion

        // <summary>
        /// Method to save details if User Accepted the License Agreement
        /// </summary>
        private async void LicenseAggremmentAccepted(object sender)
        {
            // Set Version to ApplicationOptions
            ApplicationOptions.LicenseAgreementAccepted = "YES";

            Application.Current.Properties["LICENCE_AGREEMENT_ACCEPT"] = "true";

            // The null-conditional call leaves VersionCode null when GetBuild returns null.
            ApplicationOptions.VersionCode = DependencyService.Get<IAppVersion>().GetBuild()?.ToUpperInvariant();

            // Awaited before the main page is swapped, so the settings write finishes before
            // navigation; if it throws, the EULA page stays in place.
            await DependencyService.Get<ISettingsFile>().WriteSettings();

            Application.Current.MainPage = new MainPage();
        }
    }
}
