namespace DravoVio.View
{
    using DravoVio.ViewModel;
    using static DravoVio.ViewModel.DataCorderConfigViewModel;
    using System;
    using Xamarin;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// StandardConfig view to define the standard configurations of the Datacorder
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DCConfigGeneral : ContentPage
    {     
        /// <summary>
        /// BaseViewmodelentity to provide the collections with the data
        /// </summary>
        private DataCorderConfigurationBaseViewModel baseViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="DCConfigGeneral" /> class.
        /// Standardconfig view
        /// </summary>
        public DCConfigGeneral()
        {
            // InitializeComponent must run before the binding context is set so the compiled XAML
            // bindings exist to receive the view model values.
            this.InitializeComponent();
            // The page takes the shared view model from the locator instead of creating its own,
            // so settings made here are the same ones other pages and the send command see.
            this.baseViewModel = ViewModelLocator.BaseViewModel;
            this.BindingContext = this.baseViewModel;
        }

        /// <summary>
        /// Method called if a setting is changed
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">changed event args</param>
        public void OnChanged(object sender, EventArgs e)
        {
            // Any toggle marks the configuration as edited; the resolution switch is wired here.
            this.baseViewModel.ContentChanged = true;
        }

        /// <summary>
        /// Method called if a line in the view is selected
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">changed event args</param>
        public void OnSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ListView listview = sender as ListView;
            // The scroll is posted to the main thread so it runs after the list has finished
            // handling the selection.
            Device.BeginInvokeOnMainThread(() =>
            {
                // Selection can be cleared through the two-way binding, which raises this event
                // with a null item; there is nothing to scroll to then.
                if (e.SelectedItem != null)
                {
                    try
                    {
                        listview.ScrollTo(e.SelectedItem, ScrollToPosition.Start, false);
                    }
                    catch (Exception exp)
                    {
                        // A failed scroll also clears the edited flag before the error is logged.
                        this.baseViewModel.ContentChanged = false;
                        LogHelper.WriteLog(LogType.Error, exp.Message);
                    }
                }
            });
        }
    }
}
