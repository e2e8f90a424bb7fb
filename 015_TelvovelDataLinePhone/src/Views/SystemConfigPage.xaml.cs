using Xamarin.Forms;
using Telvovel.DataLinePhone.ViewModels;

namespace Telvovel.DataLinePhone.Views
{
    /// <summary>
    /// System config page view.
    /// </summary>
    public partial class SystemConfigPage : ContentPage
    {
        SysConfigViewModel sysConfigViewModel;

        /// <summary>
        /// System config page view.
        /// </summary>
        public SystemConfigPage()
        {
            InitializeComponent();
            // One view model serves this page instance for its whole lifetime, across every
            // appearance.
            sysConfigViewModel = new SysConfigViewModel();
            // The XAML labels and the busy indicator's IsLoading and IsIndicatorVisible bind to
            // this view model.
            this.BindingContext = sysConfigViewModel;
        }

        /// <summary>
        /// Called when the view  is about to be displayed.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs every time the page is shown, not only the first time.
            sysConfigViewModel?.OnPageAppear();
        }

        /// <summary>
        /// Called when the view disappears from the display.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            sysConfigViewModel?.OnPageDisappear();
        }

    }
}
