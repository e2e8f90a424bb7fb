/*
 * Shows a report filter page whose bindings all point at one ReportFilterViewModel, binds three
 * date controls to its properties by name, and copies the sensor list's selection into the model's
 * SelectedSensors on each change.
 */
using Syncfusion.ListView.XForms;
using DravoVio.OfflineServicesBase;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportFilterPopup : ContentPage
    {
        ReportFilterViewModel reportFilterViewModel;
        public ReportFilterPopup()
        {
            InitializeComponent();
            reportFilterViewModel = new ReportFilterViewModel();
            this.BindingContext = reportFilterViewModel;
            // These strings name ReportFilterViewModel properties, so renaming one there must be
            // matched here.
            startDate.ValueBindingProperty = "StartDate";
            startDate.IsEnabledBindigProperty = "EnableStartAndEndDates";
            endDate.ValueBindingProperty = "EndDate";
            endDate.IsEnabledBindigProperty = "EnableStartAndEndDates";
            tripStartDate.ValueBindingProperty = "LastTripStartDate";
            tripStartDate.IsEnabledBindigProperty = "OverrideColdTreatmentInitialization";
        }
        void sensorsList_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // Off UWP the list is emptied and rebuilt from SelectedItems; on UWP entries only
            // accumulate, so deselected sensors stay.
            if (Device.RuntimePlatform != "UWP")
            {
                reportFilterViewModel.SelectedSensors.Clear();
            }
            // With AddedItems null nothing is re-added, leaving the list empty off UWP.
            if (e.AddedItems != null)
            {
                foreach (var item in sensorsList.SelectedItems)
                {
                    DCXSensorCfg sensor = item as DCXSensorCfg;
                    // Matching on Acronym keeps one sensor per acronym; a later selected sensor
                    // sharing it is skipped.
                    if (!reportFilterViewModel.SelectedSensors.Exists(x => x.Acronym == sensor.Acronym))
                    {
                        reportFilterViewModel.SelectedSensors.Add(sensor);
                    }
                }
            }
        }
    }
}
