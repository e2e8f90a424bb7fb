/*
 * Runs the phone popup for graph report settings, where the user picks sensors and a segment
 * duration, keeping all state in the singleton from GraphReportSettingsViewModel.GetInstance().
 * The constructor binds the page and both date controls to that singleton. The public
 * InitializeSettings rebuilds a two-column grid of checkboxes from SensorsList, ticking those
 * found in SelectedSensors. On close, PopupLayout_Closed reads the static accepted flag of
 * AcceptButtonCustomCommand, writes the ticked sensors back into SelectedSensors only when it is
 * set, and copies the flag onto the view model.
 */
using System;
using System.Linq;
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.Reports.ViewModel;
namespace DravoVio.Reports.View.Phone
{
    /// <summary>
    /// The code behind the graph report settings page for phone devices.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GraphReportSettingsPhone : ContentPage
    {
        #region Members

        /// <summary>
        /// The service for showing messageboxes.
        /// </summary>
        IMessageBoxService _messageBoxService;
        #endregion Members

        #region Ctor / Dtor

        /// <summary>
        /// Initializes a new instance of the <see cref="View.Phone.GraphReportSettingsPhone"/> class.
        /// </summary>
        public GraphReportSettingsPhone()
        {
            InitializeComponent();

            BindingContext = GraphReportSettingsViewModel.GetInstance();
            _messageBoxService = DependencyService.Get<IMessageBoxService>();

            // The accept button's outcome is kept in the static
            // AcceptButtonCustomCommand.IsAcceptedByUser, which PopupLayout_Closed reads later.
            popupLayout.PopupView.AcceptCommand = new AcceptButtonCustomCommand();

            startDate.FontSize = 12;
            endDate.FontSize = 12;
        
            // Binding is by property name strings, so these must match view-model property names.
            // Both date controls share EnableStartAndEndDates, so they are enabled and disabled
            // together.
            startDate.ValueBindingProperty = "StartDate";
            startDate.IsEnabledBindigProperty = "EnableStartAndEndDates";
            endDate.ValueBindingProperty = "EndDate";
            endDate.IsEnabledBindigProperty = "EnableStartAndEndDates"; 

        }
        #endregion Ctor / Dtor

        public void InitializeSettings()
        {
            // With no sensor input, the segment index and the grid keep whatever they showed
            // before.
            if (GraphReportSettingsViewModel.GetInstance().SensorsInput.Count == 0)
            {
                return;
            }
            segmentDuration.SelectedIndex = GraphReportSettingsViewModel.GetInstance().SegmentationDateRangeIndex;
            AddSensors();
        }

        private void AddSensors()
        {
            // Clearing rows and children first keeps repeated calls from stacking duplicate
            // checkboxes.
            sensorsGrid.RowDefinitions.Clear();
            sensorsGrid.Children.Clear();
            // Integer division sets the row count: 4 sensors give 2 Auto rows, but 5 sensors also
            // give 2, and the fifth checkbox goes into row 2, which has no explicit definition.
            int rowCounter = GraphReportSettingsViewModel.GetInstance().SensorsList.Count() / 2;
            for (int row = 0; row < rowCounter; row++)
            {
                sensorsGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            }

            bool isSelected = false;
            int yIndex = 0;
            int xIndex = 0;
            Color color = Color.FromHex("#152C72");
            foreach (var sensor in GraphReportSettingsViewModel.GetInstance().SensorsList)
            {
                isSelected = false;
                SfCheckBox sensorCheckBox = new SfCheckBox();
                // A sensor shows as ticked when any selected sensor has the same SensorID.
                foreach (var selectedSensor in GraphReportSettingsViewModel.GetInstance().SelectedSensors)
                {
                    if (sensor.SensorID == selectedSensor.SensorID)
                    {
                        isSelected = true;
                        break;
                    }
                }
                sensorCheckBox.IsChecked = isSelected;
                // Tablets get a 20-unit height, a small vertical margin and a platform-specific
                // font size. Phones get a 40-unit height and the default font.
                sensorCheckBox.HeightRequest = Device.Idiom == TargetIdiom.Tablet ? 20 : 40;
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    sensorCheckBox.Margin = new Thickness(0, 2, 0, 2);
                    if (Device.RuntimePlatform == "Android")
                    {
                        sensorCheckBox.FontSize = 14;
                    }
                    else
                    {
                        sensorCheckBox.FontSize = 16;
                    }
                }
                sensorCheckBox.Text = sensor.Desc;
                sensorCheckBox.CheckedColor = color;
                sensorsGrid.Children.Add(sensorCheckBox, xIndex, yIndex);
                // xIndex alternates between 0 and 1, filling the left column and then the right.
                // For example, the third sensor lands at column 0, row 1.
                if (xIndex == 0)
                {
                    xIndex = xIndex + 1;
                }
                else if (xIndex == 1)
                {
                    yIndex = yIndex + 1;
                    xIndex = 0;
                }
            }
        }

        /// <summary>
        /// Saves user's settings.
        /// </summary>
        private void SetSelectedSensors()
        {
            GraphReportSettingsViewModel.GetInstance().SelectedSensors.Clear();
            if (GraphReportSettingsViewModel.GetInstance().IsAllSensorsToggled)
            {
                // With all sensors toggled, the checkboxes are ignored and SelectedSensors becomes
                // a new list holding the same items as SensorsList. In the per-checkbox path
                // below, each item is added as a DeepCopy instead.
                GraphReportSettingsViewModel.GetInstance().SelectedSensors = new System.Collections.Generic.List<OfflineServicesBase.DCXSensorCfg>(GraphReportSettingsViewModel.GetInstance().SensorsList);
                return;
            }
            foreach (var view in sensorsGrid.Children)
            {
                var check = view as SfCheckBox;
                if (check != null)
                {
                    if (check.IsChecked == true)
                    {
                        foreach (var item in GraphReportSettingsViewModel.GetInstance().SensorsList)
                        {
                            // Checkboxes map back to sensors by their Desc text, not by ID. If two
                            // sensors share a description, the first match in SensorsList is
                            // added.
                            if (check.Text == item.Desc)
                            {
                                GraphReportSettingsViewModel.GetInstance().SelectedSensors.Add(item.DeepCopy());
                                break;
                            }
                        }
                    }
                }
            }
        }

        public void PopupLayout_Closed()
        {
            if (AcceptButtonCustomCommand.IsAcceptedByUser)
            {
                SetSelectedSensors();
            }
            // The flag is stored even when the popup was dismissed without accepting. In that case
            // SelectedSensors keeps its previous contents.
            GraphReportSettingsViewModel.GetInstance().IsAcceptedByUser = AcceptButtonCustomCommand.IsAcceptedByUser;
        }

        private void popupLayout_BindingContextChanged(object sender, EventArgs e)
        {
            // Whenever the popup's binding context changes, it is forced back to the shared
            // view-model singleton.
            popupLayout.BindingContext = GraphReportSettingsViewModel.GetInstance();
        }
    }
}
