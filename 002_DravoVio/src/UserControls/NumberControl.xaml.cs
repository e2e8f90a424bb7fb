/*
 * Xamarin.Forms page that passes the caller's TaskCompletionSource to its view model, letting a
 * NumberControlResponse come back through that source.
 */
using System.Threading.Tasks;
using DravoVio.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.UserControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NumberControl : ContentPage
    {

        public NumberControl(TaskCompletionSource<NumberControlResponse> tskCmpletionSource)
        {
            InitializeComponent();
            // Passing the same source object means completing it in the view model resolves the
            // caller's awaited task.
            BindingContext = new NumberControlViewModel(tskCmpletionSource);
        }
    }
}
