using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfListView.XForms;
using DravoVio.Helpers;
using DravoVio.ViewModel;

namespace DravoVio.View
{
    /// <summary>
    /// This View is for Custom Data Manager Sort.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataManagerCustomSortView : ContentPage
    {

        /// <summary>
        /// Initializes the sort view and binds it to the shared sort view model.
        /// </summary>
        public DataManagerCustomSortView()
        {
            try
            {
                // Builds the pickers, switches and converter from the XAML; this must run before
                // the binding context is set so those bindings exist to pick it up.
                InitializeComponent();
                // The view model comes from GetInstance rather than a new object, so sort choices
                // made on one opening of this page are the same state seen the next time it is
                // shown.
                this.BindingContext = DataManagerCustomSortViewModel.GetInstance();
            }
            catch(Exception e)
            {
                
            }


        }
    }
}
