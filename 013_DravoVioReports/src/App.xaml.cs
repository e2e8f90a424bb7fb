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
