/*
 * Drives the graph-report settings page, which binds to a view model obtained once through
 * GraphReportSettingsViewModel.GetInstance and keeps the page itself as one lazily created
 * instance. Changing the report type looks up that type's template and stores it on the view
 * model. A change made by the user also resets the Y-scale and time-scale view models and rebuilds
 * the sensor list. The list's selection is then rebuilt from the view model's SelectedSensors, and
 * selection events keep SelectedSensors in step, matched by SensorID. The settings popup's accept
 * state is carried from AcceptButtonCustomCommand into the view model when the popup closes.
 */
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using DravoVio.Reports.ViewModel;
using DravoVio.OfflineServicesBase;
using DravoVio.ReportingEngine;
using DravoVio.Utilities;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ItemTappedEventArgs = Syncfusion.ListView.XForms.ItemTappedEventArgs;
using DravoVio.Common;

namespace DravoVio.Reports.View
{
    /// <summary>
    /// GraphReportSettings Class.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GraphReportSettings : ContentPage
    {
        private GraphReportSettingsViewModel graphReportSettingsViewModel;
        /// <summary>
        /// Cached page, created on the first GetInstance call and returned by every later call.
        /// </summary>
        private static GraphReportSettings _graphReportSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphReportSettings"/> class.
        /// </summary>
        public GraphReportSettings()
        {
            InitializeComponent();
            // The view model is fetched rather than constructed here. It is the page's binding
            // context and is also handed to the popup whenever the popup's binding context
            // changes.
            this.graphReportSettingsViewModel = GraphReportSettingsViewModel.GetInstance();
            popupLayout.Closed += popupLayout_Closed;
            // The popup's accept command is replaced so that popupLayout_Closed can read
            // AcceptButtonCustomCommand.IsAcceptedByUser to tell an accept from a dismiss.
            this.popupLayout.PopupView.AcceptCommand = new AcceptButtonCustomCommand();
            cfSensorFilters.IsVisible = true;
            this.BindingContext = graphReportSettingsViewModel;
            this.sensorsList.DataSource.FilterChanged += DataSource_FilterChanged;

            // The date controls bind by property name: both dates read StartDate or EndDate and
            // are enabled through EnableStartAndEndDates.
            this.startDate.ValueBindingProperty = "StartDate";
            this.startDate.IsEnabledBindigProperty = "EnableStartAndEndDates";

            this.endDate.ValueBindingProperty = "EndDate";
            this.endDate.IsEnabledBindigProperty = "EnableStartAndEndDates";
        }

        private void DataSource_FilterChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Gets the reports instance.
        /// </summary>
        /// <returns></returns>
        public static GraphReportSettings GetInstance()
        {
            // The constructor, with its event wiring, runs only once, so later callers get the
            // same page with its current selections.
            if (_graphReportSettings == null)
            {
                _graphReportSettings = new GraphReportSettings();
            }

            return _graphReportSettings;
        }

        /// <summary>
        /// Reports the type picker selected index changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void reportTypePicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passing true marks the change as coming from the user, which triggers the scale
            // reset and the sensor-list rebuild below.
            this.OnReportTypeSelectedIndex(true);
        }

        /// <summary>
        /// Called on report type selected index.
        /// </summary>
        /// <param name="fromUser">If the call to the method is made from the click event</param>
        public void OnReportTypeSelectedIndex(bool fromUser = false)
        {
            MessageLogger.LogMessage($"OnReportTypeSelectedIndex()-Start, fromUser: {fromUser}");
            // Any exception in the lookup or reselection is passed to
            // MessageLogger.HandleException, so the end message is still logged.
            try
            {
                // With no input sensors the method returns early and even the selected template is
                // left unchanged.
                if (this.graphReportSettingsViewModel.SensorsInput.Count == 0)
                {
                    return;
                }

                if (this.reportTypePicker != null)
                {
                    var picker = this.reportTypePicker;
                    // The picker index selects a report type, which ReportMappings turns into the
                    // template stored on the view model.
                    var selectedReport = this.graphReportSettingsViewModel.GraphReportTypes[picker.SelectedIndex];
                    var reportTypeTemplate = this.graphReportSettingsViewModel.ReportMappings[selectedReport];
                    this.cfSensorFilters.IsVisible = true;
                    this.graphReportSettingsViewModel.SelectedReportTemplate = reportTypeTemplate;

                    if (fromUser)
                    {
                        // Only user changes clear the two scale view models and rebuild the sensor
                        // list; programmatic calls keep the existing list and just reselect.
                        GraphYScaleViewModel.ClearInstance();
                        TimeScaleViewModel.ClearInstance();
                        this.graphReportSettingsViewModel.RefreshSensorList(reportTypeTemplate, this.graphReportSettingsViewModel.IsAcceptedByUser);

                        this.sensorsList.DataSource.Refresh();                        
                    }

                    if (this.sensorsList.SelectedItems != null)
                    {
                        // Selection is rebuilt by SensorID. For example, if SelectedSensors holds
                        // IDs 3 and 7 and SensorsInput contains only 3, then only sensor 3 is
                        // reselected, using the object from SensorsList so the selection refers to
                        // the current list's items.
                        this.sensorsList.SelectedItems.Clear();

                        var sensorsListInput = this.graphReportSettingsViewModel.SensorsInput;
                        var newSensors = this.graphReportSettingsViewModel.SensorsList.ToList();

                        foreach (var item in this.graphReportSettingsViewModel.SelectedSensors)
                        {                            
                            if (sensorsListInput.ToList().FindIndex(x => x.SensorID == item.SensorID) != -1)
                            {
                                this.sensorsList.SelectedItems.Add(newSensors.Find(x => x.SensorID == item.SensorID));
                            }
                        }

                        // The filter is refreshed only when at least one sensor was reselected.
                        if (this.sensorsList.SelectedItems.Count > 0)
                        {
                            this.sensorsList.DataSource.RefreshFilter();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
            }

            MessageLogger.LogMessage($"OnReportTypeSelectedIndex()- End");
        }

        /// <summary>
        /// Refreshs the data source.
        /// </summary>
        public void RefreshDataSource()
        {
            // RefreshView runs first and RefreshFilter second, so the filter is reapplied to the
            // refreshed view.
            this.sensorsList.RefreshView();
            this.sensorsList.DataSource.RefreshFilter();
        }

        /// <summary>
        /// Sensorses the list selection changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ItemSelectionChangedEventArgs" /> instance containing the event data.</param>
        private void sensorsList_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            try
            {
                if (e.AddedItems != null)
                {
                    // An added sensor is stored as the object returned by DeepCopy, and only if no
                    // entry with its SensorID exists, so SelectedSensors holds at most one entry
                    // per ID.
                    foreach (var item in e.AddedItems)
                    {
                        var sensor = item as DCXSensorCfg;
                        if (!this.graphReportSettingsViewModel.SelectedSensors.Exists(x => x.SensorID == sensor.SensorID))
                        {
                            this.graphReportSettingsViewModel.SelectedSensors.Add(sensor.DeepCopy());
                        }
                    }
                }

                if (e.RemovedItems != null)
                {
                    foreach (var item in e.RemovedItems)
                    {
                        var sensor = item as DCXSensorCfg;
                        if (this.graphReportSettingsViewModel.SelectedSensors.Exists(x => x.SensorID == sensor.SensorID))
                        {
                            // The stored entry is not the list item itself, so removal looks the
                            // entry up by SensorID before removing it.
                            this.graphReportSettingsViewModel.SelectedSensors.Remove(this.graphReportSettingsViewModel.SelectedSensors.Find(x => x.SensorID == sensor.SensorID));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged as text, whereas OnReportTypeSelectedIndex uses
                // MessageLogger.HandleException.
                MessageLogger.LogMessage("sensorsList_SelectionChanged-" + ex.ToString());
            }
        }

        /// <summary>
        /// Listviews the item tapped.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void listView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.ItemData != null)
            {
                // The tapped item is cast with as, so an item that is not an RTDEvents sets
                // SelectedDate to null.
                this.graphReportSettingsViewModel.TripWiseReportViewModel.SelectedDate = e.ItemData as RTDEvents;
            }
        }

        private void popupLayout_Closed(object sender, EventArgs e)
        {
            // On accept, IsAcceptedByUser is set to true before any date comparison, so the flag
            // holds true whatever the dates are. On dismiss it becomes false.
            // OnReportTypeSelectedIndex later passes this flag to RefreshSensorList.
            if (AcceptButtonCustomCommand.IsAcceptedByUser)
            {
                var StartDate = this.graphReportSettingsViewModel.StartDate;
                var EndDate = this.graphReportSettingsViewModel.EndDate;
                var InCludeControllerSetPoint = this.graphReportSettingsViewModel.IncludeControllerSetPoint;
                this.graphReportSettingsViewModel.IsAcceptedByUser = true;

                if(StartDate > EndDate)
                {
                    return;
                }

                if(EndDate < StartDate)
                {
                    return;
                }

                if(EndDate < this.graphReportSettingsViewModel.DateOfFirstRecord)
                {
                    return;
                }

                if(StartDate > this.graphReportSettingsViewModel.DateOfLastRecord)
                {
                    return;
                }
                
            }
            else
            {
                this.graphReportSettingsViewModel.IsAcceptedByUser = false;
            }
        }

        private void popupLayout_BindingContextChanged(object sender, EventArgs e)
        {
            // The popup is re-pointed at the page's view model each time its binding context
            // changes, so it keeps showing the same settings.
            this.popupLayout.BindingContext = this.graphReportSettingsViewModel;
        }
    }
}
