using DravoVio.Common;
using DravoVio.CommonInterfaces;
using Xamarin.Forms;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// View model for About Page.
    /// </summary>
    public class AboutPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Fields.
        /// </summary>
        private IAppVersion appVersionInstance;
        private string buildNumber;
        private string versionNumber;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AboutPageViewModel()
        {
            // The platform implementation is resolved once here; GetApplicationVersion reads from
            // it on every call.
            appVersionInstance = DependencyService.Get<IAppVersion>();
            // Runs in the constructor so both labels are filled before the page binds to them.
            GetApplicationVersion();
        }

        /// <summary>
        /// Gets or sets the BuildNumber.
        /// </summary>
        public string BuildNumber
        {
            get
            {
                return buildNumber;
            }
            set
            {
                buildNumber = value;
                this.NotifyPropertyChanged(nameof(BuildNumber));
            }
        }

        /// <summary>
        /// Gets or sets the VersionNumber.
        /// </summary>
        public string VersionNumber
        {
            get
            {
                return versionNumber;
            }
            set
            {
                versionNumber = value;
                this.NotifyPropertyChanged(nameof(VersionNumber));
            }
        }

        /// <summary>
        /// This method gateway method that update version elements.
        /// </summary>
        public void GetApplicationVersion()
        {
            // Each setter raises its own change notification, so the view updates even if only one
            // value differs.
            BuildNumber = appVersionInstance.GetBuild();
            VersionNumber = appVersionInstance.GetVersion();
        }
    }
}
