/*
 * Custom configuration page that binds to a view model taken from the locator and forwards UI
 * edits to it. Text edits and generic change events set the save flag, while switch toggles are
 * passed to the view model's checked-item handler. Each time the page appears it turns the save
 * button off again, so a new edit is needed to enable it.
 */
using DravoVio.ViewModel;
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.Common;
namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DCConfigCustom : ContentPage
    {
        DataCorderConfigurationBaseViewModel baseViewModelInstance;
        public DCConfigCustom()
        {
            InitializeComponent();
            // OnAppearing reads the locator again instead of this field, so both must be the same
            // instance for the reset to reach the bound model.
            baseViewModelInstance = DataCorderConfigViewModel.ViewModelLocator.BaseViewModel;
            this.BindingContext = baseViewModelInstance;
        }

        public void OnChanged(object sender, EventArgs e)
        {
            baseViewModelInstance.EnableSaveButton = true;
            // Unlike Entry_TextChanged, this also sets ContentChanged.
            baseViewModelInstance.ContentChanged = true;
        }

        public void OnSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var listview = sender as ListView;
            if (e.SelectedItem != null)
            {
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                // Any exception from this locator access is logged rather than thrown out of the
                // page lifecycle.
                DataCorderConfigViewModel.ViewModelLocator.BaseViewModel.EnableSaveButton = false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(LogType.ERROR, e.Message, "C:\\workspace\\SB_Rel\\DataLINEConnect\\DravoVio\\DravoVio\\View\\DCConfigCustom.xaml.cs");
            }
        }

        private void SwitchCell_OnChanged(object sender, ToggledEventArgs e)
        {
            // The toggled cell itself is passed, not the new value in ToggledEventArgs, so the
            // view model works from the sender.
            baseViewModelInstance.OnCustomDataCorderItemsChecked(sender);
        }

        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            baseViewModelInstance.EnableSaveButton = true;
        }
    }
}
