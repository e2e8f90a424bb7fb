/*
 * Xamarin.Forms page that loads its compiled XAML, then binds it to a ConnectionPageViewModel that
 * is handed a new MessageBoxService.
 */
using DravoVio.Helpers;
using DravoVio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConnectionPage : ContentPage {
        public ConnectionPage()
        {
            InitializeComponent();
            var _MessageBoxService = new MessageBoxService();
            // The bindings declared in XAML already exist after InitializeComponent and resolve
            // against this view model once it is set.
            BindingContext = new ConnectionPageViewModel(_MessageBoxService);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
