/*
 * Hosts a report view on a phone page and lets the user change the graph settings through a popup,
 * then redraws the line graph. SetContent supplies the view, the main report view model and the
 * last generation response, and it must run before the settings icon is tapped, because the tap
 * handler reads that view model. Tapping settings builds a new settings view, fills the shared
 * settings view model on a background task, then opens the popup on the UI thread. When the popup
 * closes after acceptance, ReloadReport reprocesses the data for the chosen dates and sensors and
 * reloads the graph and title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfBusyIndicator.XForms;
using System.Threading.Tasks;
using Xamarin.Essentials;
using DravoVio.OfflineServicesBase;
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.Reports.ViewModel;
using DravoVio.Common.Resources;
using DravoVio.Reports.UserControls.Phone;
using DravoVio.ReportingEngine;

namespace DravoVio.Reports.View.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GraphViewReportPhone : ContentPage
    {
        /// <summary>
        /// Graph or table view passed to SetContent; OnAppearing reloads it only when it is a
        /// LineGraphReportPhone.
        /// </summary>
        ContentView _contentView;
        /// <summary>
        /// Set by SetContent and cleared on back navigation; the settings handler and ReloadReport
        /// both read it.
        /// </summary>
        ReportMainPageViewModel _currentReportMainPageViewModel;
        bool _isNewFile;
        /// <summary>
        /// Instance from GetInstance, so dates, selections and the events toggle are held there
        /// rather than on this page.
        /// </summary>
        GraphReportSettingsViewModel _graphReportSettingsViewModel;
        /// <summary>
        /// Created again on every settings tap and null before the first, which
        /// SettingsPopup_Closed uses to ignore early closes.
        /// </summary>
        GraphReportSettingsPhone _graphReportSettingsPhone;
        IMessageBoxService _messageBoxService;
        /// <summary>
        /// Response from the latest report generation; ReloadReport passes it into
        /// ProcessReportData and replaces it with the result.
        /// </summary>
        GenereateReportProcessResponse _processResponse;

        public GraphViewReportPhone()
        {
            InitializeComponent();
            _graphReportSettingsViewModel = GraphReportSettingsViewModel.GetInstance();
            _messageBoxService = DependencyService.Get<IMessageBoxService>();
        }

        protected override bool OnBackButtonPressed()
        {
            _currentReportMainPageViewModel = null;
            // An open settings popup is dismissed before the base back handling runs.
            if (settingsPopup != null && settingsPopup.IsOpen)
            {
                settingsPopup.Dismiss();
            }
            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// adding the graph or table content to content page.
        /// </summary>
        public void SetContent(string Header, ContentView contentView, ReportMainPageViewModel reportMainPageViewModel,
            bool isNewFile, GenereateReportProcessResponse processResponse)
        {
            lblReportTitle.Text = Header;
            lblReportTitle.IsVisible = true;
            _contentView = contentView;
            _currentReportMainPageViewModel = reportMainPageViewModel;
            _isNewFile = isNewFile;
            // FillAndExpand lets the report view take the remaining height of reportContent.
            _contentView.VerticalOptions = LayoutOptions.FillAndExpand;
            reportContent.Children.Add(contentView);
            _processResponse = processResponse;
            // The busy overlay stays visible until content has been supplied.
            busyStack.IsVisible = false;
            busyIndicator.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            var graphView = _contentView as LineGraphReportPhone;
            if (graphView != null)
            {
                // The graph is reloaded on each appearance, using the current events toggle from
                // the settings view model.
                graphView.LoadGraphUsingDictionary(_graphReportSettingsViewModel.IsEventsToggled);
            }
            base.OnAppearing();
        }

        /// <summary>
        /// This will initialize the settings popup
        /// </summary>
        private void InitializeSettingsPopup()
        {
            settingsPopup.PopupView.HeaderTitle = "Graph Report Settings";
            settingsPopup.PopupView.AppearanceMode = AppearanceMode.OneButton;
            settingsPopup.PopupView.BackgroundColor = Color.White;
            // One button only, so the popup's accept command is what sets
            // AcceptButtonCustomCommand.IsAcceptedByUser.
            settingsPopup.PopupView.AcceptCommand = new AcceptButtonCustomCommand();
            // The template returns the content of whichever settings view is current, so
            // _graphReportSettingsPhone must be assigned before the popup is shown.
            settingsPopup.PopupView.ContentTemplate = new DataTemplate(() =>
            {
                return _graphReportSettingsPhone.Content;
            });

        }

        private void ShowBusyIndicator()
        {
            busyStack.IsVisible = true;
            busyIndicator.IsVisible = true;
            busyIndicator.IsBusy = true;
        }

        private void HideBusyIndicator()
        {
            busyStack.IsVisible = false;
            busyIndicator.IsVisible = false;
            busyIndicator.IsBusy = false;
        }

		/// <summary>
		/// Event raised when On Settings is clicked.
		/// </summary>
		private async void GraphReportSettings_Tapped(object sender, EventArgs e)
		{
            ShowBusyIndicator();
            // A fresh settings view is built on each tap, before the popup template that reads it
            // is set up.
            _graphReportSettingsPhone = new GraphReportSettingsPhone();
			InitializeSettingsPopup();
			// Sensors and records are copied into the settings view model before the background
			// work that uses them.
			_graphReportSettingsViewModel.Sensors = _currentReportMainPageViewModel.Sensors;
			_graphReportSettingsViewModel.AllRecords = _currentReportMainPageViewModel.Records;
			// Reset so that closing the popup without pressing accept does not trigger a reload.
			AcceptButtonCustomCommand.IsAcceptedByUser = false;
            // Both branches do the same work; Android uses Task.Run, other platforms use
            // Task.Factory.StartNew.
            if (Device.RuntimePlatform == Device.Android)
            {
                await Task.Run(() =>
                {
                    // The sensor list is refreshed, defaults are loaded into the selection, then
                    // the create-report data is filled, in that order, off the UI thread.
                    _graphReportSettingsViewModel.RefreshSensorList(ReportTypeTemplate.Graph, _graphReportSettingsViewModel.IsAcceptedByUser);
                    _graphReportSettingsViewModel.LoadDefaultSensorsToSelectedList();
                    _graphReportSettingsViewModel.PopulateCreateReport(false, _currentReportMainPageViewModel.Sensors,
                                                                                  ReportTypeTemplate.Graph,
                                                                                  _currentReportMainPageViewModel.DateOfFirstRecord,
                                                                                  _currentReportMainPageViewModel.DateOfLastRecord,
																				  _currentReportMainPageViewModel.LastTripStartDate,
                                                                                _isNewFile,
                                                                                _graphReportSettingsViewModel.IsAcceptedByUser, true);

                });
				Device.BeginInvokeOnMainThread(() =>
				{
					_graphReportSettingsPhone.InitializeSettings();
					// Pixel width divided by density gives device-independent units, then 95
					// percent is used; for example 1080 pixels at density 3 gives 360, so 342.
					settingsPopup.PopupView.WidthRequest = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.95;
					settingsPopup.PopupView.HeightRequest = this.Height * 0.95;
					HideBusyIndicator();
					settingsPopup.IsVisible = true;
					settingsPopup.IsOpen = true;
					settingsPopup.Show(5, 5);
				});
			}
			else
			{
				// ConfigureAwait(false) lets the continuation run off the UI thread, which is why
				// the popup is shown through BeginInvokeOnMainThread.
				await Task.Factory.StartNew(() =>
				{
					_graphReportSettingsViewModel.RefreshSensorList(ReportTypeTemplate.Graph, _graphReportSettingsViewModel.IsAcceptedByUser);
					_graphReportSettingsViewModel.LoadDefaultSensorsToSelectedList();
					_graphReportSettingsViewModel.PopulateCreateReport(false, _currentReportMainPageViewModel.Sensors,
																				  ReportTypeTemplate.Graph,
																				  _currentReportMainPageViewModel.DateOfFirstRecord,
																				  _currentReportMainPageViewModel.DateOfLastRecord,
                                                                                  _currentReportMainPageViewModel.LastTripStartDate,
																				_isNewFile,
                                                                                _graphReportSettingsViewModel.IsAcceptedByUser, true);
				}).ConfigureAwait(false);
				Device.BeginInvokeOnMainThread(() =>
				{
					_graphReportSettingsPhone.InitializeSettings();
					settingsPopup.PopupView.WidthRequest = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.95;
					settingsPopup.PopupView.HeightRequest = this.Height * 0.95;
					HideBusyIndicator();
					settingsPopup.IsVisible = true;
					settingsPopup.IsOpen = true;
					settingsPopup.Show(5, 5);
				});
			}
		}

		private void SettingsPopup_Closed(object sender, EventArgs e)
		{
			// Nothing to handle if the settings view was never created.
			if (_graphReportSettingsPhone == null)
			{
				return;
			}
			settingsPopup.IsVisible = false;
			// A start date after the end date is rejected unless all data is shown; the error is
			// shown and no reload happens, even if accepted.
			if (_graphReportSettingsViewModel.StartDate > _graphReportSettingsViewModel.EndDate && !_graphReportSettingsViewModel.ViewAllData)
			{
				_messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Report_VIEW_DATA_DateRangeMessage, IconType.Error);
				return;
			}
			if (AcceptButtonCustomCommand.IsAcceptedByUser)
			{
                ShowBusyIndicator();
                // The settings view's close handling runs before ReloadReport reads the selected
                // sensors.
                _graphReportSettingsPhone.PopupLayout_Closed();
                ReloadReport();
            }
		}

        private async void ReloadReport()
        {           
            DateTime startDate, endDate;            
            // With ViewAllData the whole record span from the main view model is used instead of
            // the chosen dates.
            if (_graphReportSettingsViewModel.ViewAllData)
            {
                startDate = _currentReportMainPageViewModel.DateOfFirstRecord;
                endDate = _currentReportMainPageViewModel.DateOfLastRecord;
            }
            else
            {
                startDate = _graphReportSettingsViewModel.StartDate;
                endDate = _graphReportSettingsViewModel.EndDate;
            }
            bool includeControllerSetPoint = _graphReportSettingsViewModel.IncludeControllerSetPoint;
            List<DCXSensorCfg> sensorListToBeSend = _graphReportSettingsViewModel.GetSelectedSensorsList();
            List<DCXSensorCfg> finalListToBeSend = new List<DCXSensorCfg>();
            // With no sensors selected the busy overlay is hidden and an error shown, and the
            // report is not reprocessed.
            if (sensorListToBeSend.Count == 0)
            {
                HideBusyIndicator();
                await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Reports_VIEW_DATA_NoGraphData, IconType.Error);
                return;
            }
            else
            {
                // At most five sensors are kept, in selection order; for example with seven
                // selected, RemoveRange(5, 2) drops the last two.
                if (sensorListToBeSend.Count > 5)
                {
                    sensorListToBeSend.RemoveRange(5, sensorListToBeSend.Count - 5);
                }
            }
            // Selected sensors are swapped for their entries in SensorsInput, ordered by display
            // order.
            finalListToBeSend = GetOriginalSensorConfigGraph(_graphReportSettingsViewModel, sensorListToBeSend);
            _processResponse = await _currentReportMainPageViewModel.ProcessReportData(_graphReportSettingsViewModel.SelectedReportTemplate, startDate, endDate, finalListToBeSend,
                                                                       includeControllerSetPoint, _processResponse);
            ((LineGraphReportPhone)_contentView).SetValuesForGraph(_processResponse, finalListToBeSend);
            // Title is the container ID and serial, then a second line with start and end record
            // dates formatted like "MMM dd,yyyy".
            var headerTextForGraph = $"{"Container:"} {_processResponse.Request.ReportHeaderFooterInfo.ContainerID} {"Serial:"} {_processResponse.Request.ReportHeaderFooterInfo.ContSerNum}\n           {_processResponse.Request.Startrecord.ToString("MMM dd,yyyy")} - {_processResponse.Request.Endrecord.ToString("MMM dd,yyyy")}";
            // UI updates are marshalled to the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                ShowBusyIndicator();
                lblReportTitle.Text = headerTextForGraph;
                lblReportTitle.IsVisible = true;
                ((LineGraphReportPhone)_contentView).LoadGraphUsingDictionary(_graphReportSettingsViewModel.IsEventsToggled);
                HideBusyIndicator();
            });
        }

        /// <summary>
        /// Maps each selected sensor to the first SensorsInput entry with the same SensorID and
        /// sorts the result by DispOrder.
        /// </summary>
        List<DCXSensorCfg> GetOriginalSensorConfigGraph(GraphReportSettingsViewModel graphReportSettingsViewModel, List<DCXSensorCfg> listTobeSend)
        {
            List<DCXSensorCfg> sensorsInputFinalList = new List<DCXSensorCfg>();
            //Finding the original sensor from _graphReportSettingsViewModel.SensorsInput to treat the events
            foreach (DCXSensorCfg item in listTobeSend)
            {
                int index = graphReportSettingsViewModel.SensorsInput.FindIndex(x => x.SensorID == item.SensorID);
                // Selected sensors with no match in SensorsInput are dropped from the result.
                if (index != -1)
                {
                    sensorsInputFinalList.Add(graphReportSettingsViewModel.SensorsInput[index]);
                }
            }
            // OrderBy keeps ties in input order; for example selected A with DispOrder 3 and B
            // with DispOrder 1 come out as B, A.
            sensorsInputFinalList = sensorsInputFinalList.OrderBy(x => x.DispOrder).ToList(); //re-ordering the list whith display order
            return sensorsInputFinalList;
        }
    }
}
