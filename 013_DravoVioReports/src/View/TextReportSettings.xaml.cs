/*
 * Code-behind for a settings page where the user picks a text report type, sensors and date
 * ranges. GetInstance hands out one shared page, which binds to the shared view model from
 * TextReportSettingsViewModel.GetInstance. Changing the report type runs
 * OnReportTypeSelectionChanged. That method shows or hides the sensor filters, trip list and
 * last-trip controls for the chosen template, sets view model flags, and then reselects the
 * sensors chosen earlier. SensorsList_SelectionChanged keeps the view model's SelectedSensors in
 * step with the list by SensorID, and closing the popup records in the view model whether the user
 * accepted.
 */
using DravoVio.Common;
using DravoVio.OfflineServicesBase;
using DravoVio.Reports.UserControls;
using DravoVio.Reports.ViewModel;
using DravoVio.ReportingEngine;
using DravoVio.Utilities;
using Syncfusion.SfBusyIndicator.XForms;
using Syncfusion.XForms.PopupLayout;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TextReportSettings : ContentPage
	{
		#region private variables
		/// <summary>
		/// Shared view model, set in the constructor and used as the page's BindingContext.
		/// </summary>
		TextReportSettingsViewModel textReportSettingsViewModel = null;
		/// <summary>
		/// Set true in the constructor and cleared when a template other than user-logged or
		/// trip-wise is chosen.
		/// </summary>
		bool _isInitialTimeLoading = false;
		/// <summary>
		/// Page cached by GetInstance.
		/// </summary>
		static TextReportSettings _textReportSettings = null;
		/// <summary>
		/// Busy indicator and its layout, stored by SetBusyIndicator.
		/// </summary>
		SfBusyIndicator _busyIndicator=null;
		BusyIndicatorStackLayout _busystatckLayOut=null;
		#endregion

		#region Public Methods

		/// <summary>
		/// Text report settings page.
		/// </summary>
		public TextReportSettings()
		{
			InitializeComponent();
			_isInitialTimeLoading = true;
			textReportSettingsViewModel = TextReportSettingsViewModel.GetInstance();
			// The Closed handler reads the accept command's flag to record whether the user
			// accepted the popup.
			popupLayout.Closed += PopupLayout_Closed;
			// PopupLayout_Closed reads the static IsAcceptedByUser of this command type.
			popupLayout.PopupView.AcceptCommand = new AcceptButtonCustomCommand();
			cfSensorFilters.IsVisible = true;
			this.BindingContext = textReportSettingsViewModel;
			// These strings name view model properties, so they must match those property names
			// exactly.
			startDate.ValueBindingProperty = "StartDate";
			startDate.IsEnabledBindigProperty = "EnableStartAndEndDates";
			endDate.ValueBindingProperty = "EndDate";
			endDate.IsEnabledBindigProperty = "EnableStartAndEndDates";
			tripStartDate.ValueBindingProperty = "LastTripStartDate";
			tripStartDate.IsEnabledBindigProperty = "OverrideColdTreatmentInitialization";
			
		}
		/// <summary>
		/// Creates the page on the first call and returns that same page afterwards, so its state
		/// persists between uses.
		/// </summary>
		public static TextReportSettings GetInstance()
		{
			if (_textReportSettings == null)
			{
				_textReportSettings = new TextReportSettings();
			}
			return _textReportSettings;
		}
		/// <summary>
		/// Report types selection changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ReportTypePicker_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A user-driven change passes true so that the sensor list is rebuilt for the new
			// template.
			OnReportTypeSelectionChanged(true);
		}
		/// <summary>
		/// On Text Report selection changed
		/// With this event, we can call it from anywhere to perform the below actions
		/// </summary>
		/// <param name="isfromUser"></param>
		public void OnReportTypeSelectionChanged(bool isfromUser = false)
		{
			MessageLogger.LogMessage("OnTextReportTypeSelectedIndex()-Start, fromUser: " + isfromUser.ToString());
			// With no sensor input the method returns at once, and every control keeps its
			// previous state.
			if (textReportSettingsViewModel.SensorsInput.Count == 0)
			{
				return;
			}
			if (reportTypePicker is Picker picker)
			{
				sensorsList.SelectionBackgroundColor = Color.DeepSkyBlue;
				// The picker index selects a report name, and ReportMappings turns that name into
				// a template.
				string selectedValue = textReportSettingsViewModel.TextReportTypes[picker.SelectedIndex];
				ReportTypeTemplate template = textReportSettingsViewModel.ReportMappings[selectedValue];
				// Programmatic calls skip this and keep the current sensor list; only user changes
				// rebuild it using the stored acceptance flag.
				if (isfromUser == true)
				{
					textReportSettingsViewModel.RefreshSensorList(template, textReportSettingsViewModel.IsAcceptedByUser);
					sensorsList.DataSource.Refresh();
				}
				// The user-logged template hides the sensor filters and fills the date list with
				// events built from AllRecords by a new TripWiseReportViewModel.
				if (template == ReportTypeTemplate.UserLoggedTemplate)
				{
					cfSensorFilters.IsVisible = false;
					tripWiseList.IsVisible = true;
					cfLastTrip.IsVisible = false;
					textReportSettingsViewModel.SelectedReportTypeTemplate = template;
					var rptvm = new TripWiseReportViewModel();
					textReportSettingsViewModel.TripWiseReportViewModel = rptvm;
					rptvm.PopulateCreateReport(ReportTemplateTypes.UserLoggedEvent, textReportSettingsViewModel.AllRecords);
					listViewDates.ItemsSource = rptvm.RTDEventsList;
				}
				else if (template == ReportTypeTemplate.TripWiseTemplate)
				{
					cfSensorFilters.IsVisible = true;
					tripWiseList.IsVisible = false;
					cfLastTrip.IsVisible = true;
					cfLastTrip.IsEnabled = true;
					textReportSettingsViewModel.EnableLastTripStart = true;
					textReportSettingsViewModel.SelectedReportTypeTemplate = template;
					textReportSettingsViewModel.EnableStandardReport = false;
					textReportSettingsViewModel.StandardReport = false;
					textReportSettingsViewModel.EnableSensorsList = true;
					sensorsList.IsEnabled = true;
					switchStandandrdReport.IsVisible = false;
					lbStandard.IsVisible = false;
				}
				else
				{
					cfSensorFilters.IsVisible = true;
					tripWiseList.IsVisible = false;
					cfLastTrip.IsVisible = false;
					_isInitialTimeLoading = false;
					textReportSettingsViewModel.SelectedReportTypeTemplate = template;

					// For OOR, DPR, Exceptions and ExceptionsTCS, the standard report is forced on
					// and the sensor list is disabled with a transparent highlight, so sensors
					// cannot be picked.
					if ((template == ReportTypeTemplate.OOR) ||
						(template == ReportTypeTemplate.DPR) || (template == ReportTypeTemplate.Exceptions) || (template == ReportTypeTemplate.ExceptionsTCS))
					{
						RefreshDataSource();
						sensorsList.SelectionBackgroundColor = Color.Transparent;
						textReportSettingsViewModel.StandardReport = true;
						textReportSettingsViewModel.EnableStandardReport = false;
						textReportSettingsViewModel.EnableSensorsList = false;
						textReportSettingsViewModel.ShowSensorToView = false;
						switchStandandrdReport.IsVisible = true;
						lbStandard.IsVisible = true;
						sensorsList.IsEnabled = false;
					}

					else
					{
						// Every other template hides the standard switch and keeps sensors
						// selectable.
						switchStandandrdReport.IsVisible = false;
						lbStandard.IsVisible = false;
						textReportSettingsViewModel.EnableStandardReport = false;
						textReportSettingsViewModel.StandardReport = false;
						textReportSettingsViewModel.EnableSensorsList = true;
						sensorsList.IsEnabled = true;
					}

				}
				// Clearing and re-adding raises SelectionChanged, which adds and removes entries
				// in SelectedSensors, so this loop iterates over a copy taken before clearing.
				if (sensorsList.SelectedItems != null)
				{
					List<DCXSensorCfg> savedSensors = textReportSettingsViewModel.SelectedSensors.ToList();
					sensorsList.SelectedItems.Clear();
					List<DCXSensorCfg> originalList = textReportSettingsViewModel.SensorsInput;
					List<DCXSensorCfg> sensorList = textReportSettingsViewModel.SensorsList.ToList();
					foreach (DCXSensorCfg item in savedSensors)
					{
						// A saved sensor is reselected only if its SensorID is still in
						// SensorsInput, using the matching object from SensorsList. For example,
						// with saved IDs 1 and 3 and input IDs 1 and 2, only sensor 1 is
						// reselected.
						if (originalList.ToList().FindIndex(x => x.SensorID == item.SensorID) != -1)
						{
							sensorsList.SelectedItems.Add(sensorList.Find(x => x.SensorID == item.SensorID));
						}
					}
					// The filter is refreshed only when at least one sensor was reselected.
					if (sensorsList.SelectedItems.Count > 0)
						sensorsList.DataSource.RefreshFilter();
				}
			}
		}
		/// <summary>
		/// Refresh Data source
		/// </summary>

		public void RefreshDataSource()
		{
			// Redraws the list, then reapplies its filter.
			sensorsList.RefreshView();
			sensorsList.DataSource.RefreshFilter();
		}
		/// <summary>
		/// Selection changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SensorsList_SelectionChanged(object sender, Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs e)
		{
			if (e.AddedItems != null)
			{
				// An added sensor is stored as a deep copy, and only if no entry has the same
				// SensorID, so duplicates never enter SelectedSensors.
				foreach (var item in e.AddedItems)
				{
					DCXSensorCfg sensor = item as DCXSensorCfg;
					if (!textReportSettingsViewModel.SelectedSensors.Exists(x => x.SensorID == sensor.SensorID))
					{
						textReportSettingsViewModel.SelectedSensors.Add(sensor.DeepCopy());
					}
				}
			}
			if (e.RemovedItems != null)
			{
				// Removal matches by SensorID because the stored entries are copies, not the
				// list's own objects.
				foreach (var item in e.RemovedItems)
				{
					DCXSensorCfg sensor = item as DCXSensorCfg;
					if (textReportSettingsViewModel.SelectedSensors.Exists(x => x.SensorID == sensor.SensorID))
					{
						textReportSettingsViewModel.SelectedSensors.Remove(textReportSettingsViewModel.SelectedSensors.Find(x => x.SensorID == sensor.SensorID));
					}
				}
			}
		}
		/// <summary>
		/// Item taped
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
		{
			if (e.ItemData != null)
			{
				// The tapped item is cast with as, so an item that is not an RTDEvents sets
				// SelectedDate to null.
				textReportSettingsViewModel.TripWiseReportViewModel.SelectedDate = e.ItemData as RTDEvents;
			}
		}
		/// <summary>
		/// Shows the busy indicator and keeps it with its layout.
		/// </summary>
		/// <param name="busyIndicator"></param>
		/// <param name="statckLayOut"></param>
		public void SetBusyIndicator(SfBusyIndicator busyIndicator, BusyIndicatorStackLayout statckLayOut)
		{
			// Shows the indicator immediately and keeps both references in fields.
			busyIndicator.IsVisible = true;
			busyIndicator.IsBusy = true;
			this._busyIndicator = busyIndicator;
			this._busystatckLayOut = statckLayOut;
		}
		/// <summary>
		/// Popup closed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PopupLayout_Closed(object sender, EventArgs e)
		{
			// This static flag is set by the accept command before the popup closes.
			if (AcceptButtonCustomCommand.IsAcceptedByUser == true)
			{
				DateTime startdate = textReportSettingsViewModel.StartDate;
				DateTime enddate = textReportSettingsViewModel.EndDate;
				bool includeController = textReportSettingsViewModel.IncludeControllerSetPoint;
				// The flag is set before the date check, so acceptance is recorded even when the
				// dates are out of order.
				textReportSettingsViewModel.IsAcceptedByUser = true;
				// Returns early when the start date is after the end date.
				if ((startdate > enddate) || (enddate < startdate))
					return; 
				if ((enddate < textReportSettingsViewModel.DateOfFirstRecord) || (startdate > textReportSettingsViewModel.DateOfLastRecord))
				{ }
			}
			else
			{
				// Any close without accepting clears the flag, which the next user-driven type
				// change passes to RefreshSensorList.
				textReportSettingsViewModel.IsAcceptedByUser = false;
			}
		}
		/// <summary>
		/// Popup opened event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PopupLayout_Opened(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Adds the selected sensors to the view model selection
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sensorsList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// Unlike SensorsList_SelectionChanged, this handler matches by Acronym, adds the
			// list's own objects rather than copies, and never removes entries.
			foreach (DCXSensorCfg sensor in sensorsList.SelectedItems)
			{
				if (!textReportSettingsViewModel.SelectedSensors.Exists(x => x.Acronym == sensor.Acronym))
				{
					textReportSettingsViewModel.SelectedSensors.Add(sensor);
				}
			}
		}
		private void popupLayout_BindingContextChanged(object sender, EventArgs e)
		{
			// Whenever the popup's binding context changes, it is set back to the shared view
			// model.
			popupLayout.BindingContext = textReportSettingsViewModel;
		}
		#endregion

	}
}
