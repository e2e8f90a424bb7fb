/*
 * Page code-behind that builds its own view model, sets it as the binding context, and forwards
 * the page's appearing and disappearing events to it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;
using DravoVio.Common;
using DravoVio.ViewModel;


namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StatusPage : ContentPage
    {
        StatusPageViewModel statusVM;

        public StatusPage()
        {
            InitializeComponent();

            statusVM = new StatusPageViewModel();

            // Bindings declared in the page's markup resolve against this view model.
            BindingContext = statusVM;
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The base handler runs before the view model is notified.
            statusVM?.OnAppearing();
        }


        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            statusVM?.OnDisappearing();
        }
    }
}
