/*
 * Sets up the data download screen: loads its XAML, binds a new DataDownloadViewModel, and sizes
 * both date pickers' fonts by platform.
 */
namespace Telvovel.DataLinePhone.Views
{
    using Telvovel.DataLinePhone.ViewModels;
    using Syncfusion.SfBusyIndicator.XForms;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataDownloadPage : ContentPage
    {
        public DataDownloadPage()
        {
            // Must run first, because it creates the picker fields used below.
            this.InitializeComponent();
            this.BindingContext = new DataDownloadViewModel();
            // Platforms other than iOS and Android keep the pickers' existing font size.
            if (Device.RuntimePlatform == "iOS")
            {
                this.startDatePicker.FontSize = 16;
                this.endDatePicker.FontSize = 16;
            }
            else if (Device.RuntimePlatform == "Android")
            {
                this.startDatePicker.FontSize = 14;
                this.endDatePicker.FontSize = 14;
            }
        }

        /// <summary>
        /// Both overrides only call the base implementation and add nothing of their own.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
