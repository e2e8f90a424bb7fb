using DravoVio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
    /// <summary>
    /// Shows the app's version and build.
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
