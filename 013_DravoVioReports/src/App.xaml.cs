using DravoVio.Reports.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports
{
    public partial class App : Application
    {
        /// <summary>
        /// Loads the markup from App.xaml; nothing else is set up here.
        /// </summary>
        public App()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The running app's master-detail main page (the phone app's), whose Detail the Data
        /// Manager replaces to show a file's details.
        /// </summary>
        public static MasterDetailPage MasterDetailView => Current?.MainPage as MasterDetailPage;

        /// <summary>
        /// Lifecycle hooks are left empty, so start, sleep and resume do no work in this app shell.
        /// </summary>
        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
