using Telvovel.DataLinePhone.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Telvovel.DataLinePhone.Views
{
    /// <summary>
    /// The app's version and build, and the licence agreement again.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
            BindingContext = new AboutPageViewModel();
        }
    }
}
