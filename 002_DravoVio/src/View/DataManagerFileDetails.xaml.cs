/*
 * Xamarin.Forms page code-behind that loads its compiled XAML, then binds it to a new file-details
 * view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.ViewModel;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataManagerFileDetails : ContentPage
    {
        public DataManagerFileDetails()
        {
            InitializeComponent();
            // Each page construction creates a separate view model object, assigned after the XAML
            // elements exist.
            BindingContext = new DataManagerFileDetailsViewModel();
        }
    }
}
