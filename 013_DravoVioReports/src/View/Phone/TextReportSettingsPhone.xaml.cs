/*
 * Phone page for picking text report settings: a date range, a segmentation range, and either
 * sensors or a trip date. It binds itself and its popup to the shared TextReportSettingsViewModel
 * instance. InitializeSettings prepares the content for the current report template. For trip-wise
 * reports it shows the events list and stores the selected row in rowIndex, which Popup_Open uses
 * to scroll. For other templates it rebuilds a two-column grid of sensor checkboxes. Popup_Closed
 * checks the dates when the user accepts, then SetSelectedSensors reads those same checkboxes back
 * into the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.ReportingEngine;
using DravoVio.Reports.ViewModel;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextReportSettingsPhone : ContentPage
    {
        /// <summary>
        /// Shared view model from GetInstance; it is the binding context of both the page and the
        /// popup, so settings persist across page instances.
        /// </summary>
        readonly TextReportSettingsViewModel textReportSettingsViewModel;
        private static TextReportSettingsPhone _textReportSettings;
        private readonly IMessageBoxService _messageBoxService;
        /// <summary>
        /// Row to scroll to in the trip list; -1 means none, and InitializeSettings resets it on
        /// every trip-wise setup.
        /// </summary>
        int rowIndex = -1;

        public TextReportSettingsPhone()
        {
            InitializeComponent();

            _messageBoxService = DependencyService.Get<IMessageBoxService>();

            startDate.FontSize = endDate.FontSize = 12;
            textReportSettingsViewModel = TextReportSettingsViewModel.GetInstance();
            // Popup_Closed reads the static AcceptButtonCustomCommand.IsAcceptedByUser flag to
            // tell whether this command ran.
            popupLayout.PopupView.AcceptCommand = new AcceptButtonCustomCommand();
            BindingContext = textReportSettingsViewModel;

            // These strings name view model properties; both date controls share
            // EnableStartAndEndDates, so they are enabled or disabled together.
            this.startDate.ValueBindingProperty = "StartDate";
            this.startDate.IsEnabledBindigProperty = "EnableStartAndEndDates";

            this.endDate.ValueBindingProperty = "EndDate";
            this.endDate.IsEnabledBindigProperty = "EnableStartAndEndDates";
        }

        public void Popup_Open()
        {
            // The test is strictly greater than zero, so both -1 and the first row skip scrolling.
            if (rowIndex > 0)
                listViewDates.LayoutManager.ScrollToRowIndex(rowIndex,true);
        }

        public void DisposeInstance()
        {
            _textReportSettings = null;
        }

        private void popupLayout_BindingContextChanged(object sender, EventArgs e)
        {
            // Reassigns the context whenever it changes, so the popup stays bound to the shared
            // view model.
            popupLayout.BindingContext = textReportSettingsViewModel;
        }

        /// <summary>
        /// Triggered when popup is closed
        /// </summary>
        public bool Popup_Closed()
        {
            // Returns false only when an accepted range is invalid; in that case IsAcceptedByUser
            // and the sensor selection are left untouched.
            if (AcceptButtonCustomCommand.IsAcceptedByUser)
            {
                // The order check is skipped when ViewAllData is set; a start date one day after
                // the end date shows the message.
                if ((textReportSettingsViewModel.StartDate > textReportSettingsViewModel.EndDate) && (textReportSettingsViewModel.ViewAllData == false))
                {
                    _messageBoxService.Show(MessageResource.MessageBoxTitle,
                        MessageResource.Report_VIEW_DATA_DateRangeMessage,
                            IconType.Message);
                    return false;
                }
                else
                {
                    textReportSettingsViewModel.IsAcceptedByUser = true;
                    // Must run before the popup content is rebuilt, because it reads the
                    // checkboxes currently in sensorsGrid.
                    SetSelectedSensors();                    
                }
            }
            else
            {
                textReportSettingsViewModel.IsAcceptedByUser = false;
            }
            return true;

        }

        /// <summary>
        /// Triggered when popup is opened
        /// </summary>
        public void InitializeSettings()
        {
            // With no sensor input, nothing is set up, and rowIndex keeps its previous value.
            if (textReportSettingsViewModel.SensorsInput.Count == 0)
                return;
            
            segmentDuration.SelectedIndex = TextReportSettingsViewModel.GetInstance().SegmentationDateRangeIndex;
           
            if (textReportSettingsViewModel.SelectedReportTypeTemplate == ReportTypeTemplate.TripWise)
            {
                // Cleared first, so a stale index is not scrolled to when no event matches the
                // saved selection.
                rowIndex = -1;
                textReportSettingsViewModel.IsSensorsListVisible = false;
                textReportSettingsViewModel.IsSensorsSwitchVisible = false;
                textReportSettingsViewModel.IsTripWiseVisible = true;
                listViewDates.ItemsSource = textReportSettingsViewModel.TripWiseReportViewModel.RTDEventsList;

                if (listViewDates.SelectedItem == null && listViewDates.ItemsSource != null)
                {
                    // Restores the previous choice by matching Id against SelectedDate, and only
                    // when the list has no selection yet.
                    RTDEvents item = textReportSettingsViewModel.TripWiseReportViewModel.RTDEventsList.FirstOrDefault(x => x.Id == textReportSettingsViewModel.TripWiseReportViewModel.SelectedDate.Id);
                    if (item != null)
                    {
                        listViewDates.SelectedItem = item;
                        rowIndex = textReportSettingsViewModel.TripWiseReportViewModel.RTDEventsList.IndexOf(item);
                    }
                }
            }
            else
            {
                // The per-sensor list is shown only when "all sensors" is off.
                textReportSettingsViewModel.IsSensorsListVisible = !textReportSettingsViewModel.IsAllSensorsToggled;
                textReportSettingsViewModel.IsSensorsSwitchVisible = true;
                textReportSettingsViewModel.IsTripWiseVisible = false;
                AddSensors();
            }            
        }

        /// <summary>
        /// Function to add sensors stored in the sensorsDataList to the page
        /// </summary>
        private void AddSensors()
        {
            // Both rows and children are cleared so that reopening does not stack duplicate
            // checkboxes.
            sensorsGrid.RowDefinitions.Clear();
            sensorsGrid.Children.Clear();
            // Integer division: 6 sensors give 3 auto-height rows, two checkboxes per row.
            int countOfRows = textReportSettingsViewModel.SensorsList.Count() / 2;
            for (int i = 0; i < countOfRows; i++)
            {
                sensorsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            bool isSensorSelected = false;
            int gridRow = 0;
            int gridColumn = 0;
            var color = Color.FromHex("#152C72");
            bool isAllSensorsEnabled = false;
            // For these four templates the all-sensors flag is forced on, and every checkbox is
            // drawn checked.
            if(textReportSettingsViewModel.SelectedReportTypeTemplate == ReportTypeTemplate.Speeding || textReportSettingsViewModel.SelectedReportTypeTemplate == ReportTypeTemplate.Business ||
                textReportSettingsViewModel.SelectedReportTypeTemplate == ReportTypeTemplate.Fuel || textReportSettingsViewModel.SelectedReportTypeTemplate == ReportTypeTemplate.Duration)
            {
                textReportSettingsViewModel.IsAllSensorsToggled = true;
                isAllSensorsEnabled = true;
            }
            
            foreach (var sensor in textReportSettingsViewModel.SensorsList)
            {
                isSensorSelected = false;
                var sfCheckBox = new SfCheckBox();
                if (!isAllSensorsEnabled)
                {
                    // Membership is decided by SensorID against the previously saved selection.
                    foreach (var selectedSensor in textReportSettingsViewModel.SelectedSensors)
                    {
                        if (sensor.SensorID == selectedSensor.SensorID)
                        {
                            isSensorSelected = true;
                            break;
                        }
                    }
                }
                else
                {
                    isSensorSelected = true;
                }

                sfCheckBox.IsChecked = isSensorSelected;
                sfCheckBox.HeightRequest = 40;
                // On tablets the default height of 40 is replaced by 20 with a small vertical
                // margin; the font size depends on the platform.
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    sfCheckBox.Margin = new Thickness(0, 2, 0, 2);
                    if (Device.RuntimePlatform == Device.Android)
                        sfCheckBox.FontSize = 14;
                    else
                        sfCheckBox.FontSize = 16;//For iOS
                    sfCheckBox.HeightRequest = 20;
                }
                sfCheckBox.Text = sensor.Desc;
                sfCheckBox.CheckedColor = color;
                // Placement alternates columns: sensors A, B, C land at (column 0, row 0), (1, 0),
                // (0, 1).
                sensorsGrid.Children.Add(sfCheckBox, gridColumn, gridRow);
                if (gridColumn == 0)
                    gridColumn++;
                else if(gridColumn == 1)
                {
                    gridRow++;
                    gridColumn = 0;
                }
            }
        }

        /// <summary>
        /// Set the selected sensors when user select Ok button
        /// </summary>
        private void SetSelectedSensors()
        {
            // Cleared first; in all-sensors mode the list is then replaced by a new list holding
            // the same sensor objects as SensorsList, without reading the checkboxes.
            textReportSettingsViewModel.SelectedSensors.Clear();
            if (textReportSettingsViewModel.IsAllSensorsToggled)
            {
                textReportSettingsViewModel.SelectedSensors = new List<DCXSensorCfg>(textReportSettingsViewModel.SensorsList);
                return;                
            }
            foreach (var child in sensorsGrid.Children)
            {
                var checkbox = child as SfCheckBox;
                if (checkbox != null)
                {
                    // IsChecked is nullable; null and false are both treated as unselected.
                    if (checkbox.IsChecked != null)
                    {
                        if (checkbox.IsChecked == true)
                        {
                            foreach (var sensor in textReportSettingsViewModel.SensorsList)
                            {
                                // Matches by display text, so when two sensors share a Desc, the
                                // first one in SensorsList is added. A deep copy is stored,
                                // keeping the selection separate from SensorsList.
                                if (checkbox.Text == sensor.Desc)
                                {
                                    textReportSettingsViewModel.SelectedSensors.Add(sensor.DeepCopy());
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Store the selected segmentation date range
        /// </summary>
        private void SegmentDuration_SelectionChanged(object sender, Syncfusion.XForms.Buttons.SelectionChangedEventArgs e)
        {
            // Each index sets a range ending at the view model's EndDate: 0 is that single day, 1
            // the prior 7 days, 2 one month back, and 3 six months back. Any other index leaves
            // both dates unchanged.
            if(e.Index == 0)
            {
                startDate.DateValue = textReportSettingsViewModel.EndDate;
                endDate.DateValue = textReportSettingsViewModel.EndDate;
            }
            else if(e.Index == 1)
            {
                endDate.DateValue = textReportSettingsViewModel.EndDate;
                startDate.DateValue = textReportSettingsViewModel.EndDate.AddDays(-7);
            }
            else if(e.Index == 2)
            {
                endDate.DateValue = textReportSettingsViewModel.EndDate;
                startDate.DateValue = textReportSettingsViewModel.EndDate.AddMonths(-1);
            }
             else if(e.Index == 3)
            {
                endDate.DateValue = textReportSettingsViewModel.EndDate;
                startDate.DateValue = textReportSettingsViewModel.EndDate.AddMonths(-6);
            }
        }

        private void listView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // The item is cast with "as", so tapped data that is not an RTDEvents sets
            // SelectedDate to null.
            textReportSettingsViewModel.TripWiseReportViewModel.SelectedDate = e.ItemData as RTDEvents;
        }
    }
}
