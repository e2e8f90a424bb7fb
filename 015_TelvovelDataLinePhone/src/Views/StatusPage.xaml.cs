/*
 * Builds its own view model, makes it the binding context for the XAML, and forwards page
 * appearing, disappearing and alarm list selection to it.
 */
using DravoVio.Common;
using Telvovel.DataLinePhone.ViewModels;
using Syncfusion.SfBusyIndicator.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Telvovel.DataLinePhone.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StatusPage : ContentPage
    {
        /// <summary>
        /// Created once in the constructor and used by every handler below.
        /// </summary>
        private StatusPageViewModel statusPageViewModel;

        public StatusPage()
        {
            InitializeComponent();
            statusPageViewModel = new StatusPageViewModel();
            BindingContext = statusPageViewModel;

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            statusPageViewModel?.OnPageAppear();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            statusPageViewModel?.OnPageDisappear();
        }

        #region  Alarms

        private void AlarmList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The `as` cast passes null when the selection is cleared or the item is not an
            // AlarmModel.
            statusPageViewModel?.OnAlarmItemSeleced(e.SelectedItem as AlarmModel);
        }
        #endregion
    }
}
