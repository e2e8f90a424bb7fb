/*
 * Code-behind for a compiled XAML page that binds its controls to the view model from GetInstance.
 */
using DravoVio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DCXFileComment : ContentPage
    {
        public DCXFileComment()
        {
            this.InitializeComponent();

            // Assigned after InitializeComponent, once the XAML-built controls exist to inherit
            // this binding context.
            this.BindingContext = DCXFileCommentViewModel.GetInstance();
        }
    }
}
