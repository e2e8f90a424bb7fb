/*
 * Code-behind for a XAML-compiled page that builds its layout, then binds it to a freshly created
 * import-result view model.
 */
using DravoVio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataManagerFileImportResult : ContentPage
    {
        public DataManagerFileImportResult()
        {
            InitializeComponent();
            // Each page instance creates its own view model.
            BindingContext = new DataManagerFileImportResultViewModel();
        }
    }
}
