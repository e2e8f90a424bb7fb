/*
 * Builds the search page in code. It takes the fields out of a DCXManagerSearch page and stacks
 * them above an OK and Cancel row, and binds those buttons to this page's view model.
 */
using DravoVio.ViewModel;
using Xamarin.Forms;

namespace DravoVio.View
{
    /// <summary>
    /// The Data Manager's search form: the report search fields with OK and Cancel, bound to a
    /// DataManagerSearchViewModel.
    /// </summary>
    public class DataManagerSearch : ContentPage
    {
        public DataManagerSearch()
        {
            // This context is set first so that the button bindings below, which name view model
            // properties, resolve against it.
            BindingContext = new DataManagerSearchViewModel();
            var searchFields = new DravoVio.Reports.View.DCXManagerSearch();
            var fields = searchFields.Content;
            // Clearing the borrowed page's Content detaches the fields so they can be placed in
            // this page's layout. The borrowed page itself is then dropped.
            searchFields.Content = null;

            var okButton = new Button { Text = "OK" };
            okButton.SetBinding(Button.CommandProperty, nameof(DataManagerSearchViewModel.OkCommand));
            // OK's enabled state is bound on its own to OkEnable, apart from its command.
            okButton.SetBinding(IsEnabledProperty, nameof(DataManagerSearchViewModel.OkEnable));
            var cancelButton = new Button { Text = "Cancel" };
            cancelButton.SetBinding(Button.CommandProperty, nameof(DataManagerSearchViewModel.CancelCommand));

            Content = new StackLayout
            {
                Children =
                {
                    fields,
                    new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center, Children = { okButton, cancelButton } },
                },
            };
        }
    }
}
