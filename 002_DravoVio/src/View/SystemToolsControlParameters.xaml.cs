/*
 * Builds a ControllerParmsViewModel with a MessageBoxService and binds the page to it. Each picker
 * index change decrements the view model's RowsLoaded counter and reacts only once the counter
 * drops to -1 or below.
 */
using DravoVio.BaseViewModelCode;
using DravoVio.CommonInterfaces;
using DravoVio.Helpers;
using DravoVio.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SystemToolsControlParameters : ContentPage
    {
        private ControllerParametersViewModelBase viewModel;
        public SystemToolsControlParameters()
        {
            InitializeComponent();

            IMessageBoxService messageBoxServiceInstance = new MessageBoxService();


            viewModel = new ControllerParmsViewModel(messageBoxServiceInstance);

            BindingContext = viewModel;


        }
        private void controllerParameters_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {

        }

        void Picker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With RowsLoaded at 0, one change drops it to -1, sets the dropdown flag, raises the
            // variable change, then restores it to 0.
            viewModel.RowsLoaded--;

            if (viewModel.RowsLoaded <= -1)
            {
                viewModel.ContrlParamsDropDownOpen = true;
                viewModel.OnControllerParamVariableChanged(null);
                viewModel.RowsLoaded++;
            }
        }
    }
}
