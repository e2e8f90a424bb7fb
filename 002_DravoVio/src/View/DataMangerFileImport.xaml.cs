/*
 * Code-behind for an import page that loads its compiled XAML layout, then binds it to a new view
 * model.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using DravoVio.ViewModel;
using Xamarin.Essentials;
using DravoVio.Helpers;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataMangerFileImport : ContentPage
    {
        public DataMangerFileImport()
        {
            InitializeComponent();
            // Each page instance gets its own view model, so import state is not shared between
            // pages.
            BindingContext = new DataManagerImportViewModel();
        }
    }
}
