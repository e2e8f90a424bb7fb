/*
 * Lets the user pick a DCX file, choose a report type and filter options, and then shows the
 * resulting text report or graph inside dataGrid. A single popupLayout hosts three popups in turn:
 * the file list, the create-report filter and the trip-wise selection. Its Closed handler uses
 * isSearchTapped and selectedTemplate to decide what a close means. The usual sequence is that
 * Search_Tapped opens the file list and an accepted close stores the chosen file name, the picker
 * sets selectedTemplate, and loadDCX_Clicked reads the file and opens the matching popup. An
 * accepted close of that popup then validates the input, has the view model process the data and
 * adds one report view. The static AcceptButtonCustomCommand.IsAcceptedByUser flag carries the
 * accept result from the popup's command to the Closed handler, which resets it.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Collections.Generic;
using DravoVio.Reports;
using DravoVio.Common;
using DravoVio.OfflineServicesBase;
using System.Diagnostics;
using DravoVio.Helpers;
using DravoVio.ReportingEngine;
using DravoVio.Reports.View;
using DravoVio.Common.Resources;
using DravoVio.Reports.ViewModel;
using DravoVio.CommonInterfaces;
using DravoVio.Reports.UserControls;

namespace DravoVio.View.Reports
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReportMainPage : ContentPage
    {        
        #region Declaration

        /// <summary>
        /// Page's binding context. It holds the chosen DCX file name, the parsed file data,
        /// sensors, report types and the report-processing methods the handlers below call.
        /// </summary>
        private ReportMainPageViewModel reportMainPageViewModel;
        /// <summary>
        /// Set when the filter popup is built in loadDCX_Clicked and never cleared here.
        /// popupLayout_Closed reads dates, selected sensors and the set-point option from it after
        /// the popup view itself is released.
        /// </summary>
        private ReportFilterViewModel reportFilterViewModel;
        private ReportPopupViewModel reportPopupViewModel;

        /// <summary>
        /// File-selection popup, shown through popupLayout's ContentTemplate. Its static
        /// SelectedDCXFile carries the user's pick to popupLayout_Closed.
        /// </summary>
        private ReportPopup reportPopup;
        private ReportFilterPopup reportFilter;

        /// <summary>
        /// Template found through ReportTypesMapping when the picker changes. It holds the enum's
        /// zero value until a selection is made.
        /// </summary>
        private ReportTypeTemplate selectedTemplate;
        /// <summary>
        /// True while the popup on screen is the DCX file list, and false once loadDCX_Clicked
        /// opens a report popup. popupLayout_Closed builds a report only when it is false.
        /// </summary>
        private bool isSearchTapped;

        private IMessageBoxService messageBoxService = null;
        /// <summary>
        /// Platform file access resolved through DependencyService and handed to each ReportPopup
        /// this page builds.
        /// </summary>
        private IFileOperations fileOperations = null;

        /// <summary>
        /// Outlives the trip-wise popup, which is released right after it is shown, so
        /// popupLayout_Closed can pass the user's trip choices to ProcessTripwiseSummary.
        /// </summary>
        private TripWiseReportViewModel tripWiseReportViewModel;
        private TripWiseReportPopup tripWiseReportPopup;

        #endregion

        #region Constructor

        public ReportMainPage()
        {
            try
            {
                InitializeComponent();
                messageBoxService = new MessageBoxService();                

                reportMainPageViewModel = new ReportMainPageViewModel();
                BindingContext = reportMainPageViewModel;

                // Resolved after InitializeComponent so the first ReportPopup below receives it.
                fileOperations = DependencyService.Get<IFileOperations>();

                // Every popup shown on popupLayout shares this accept command, which records
                // acceptance in a static flag checked when the popup closes.
                popupLayout.PopupView.AcceptCommand = new AcceptButtonCustomCommand();

                reportPopup = new ReportPopup(fileOperations);
                reportPopupViewModel = (ReportPopupViewModel)reportPopup.BindingContext;
                // Loads the file list in advance so the popup has content before any search tap.
                reportPopupViewModel.GetDCXFilesInfo();

                popupLayout.PopupView.ContentTemplate = new DataTemplate(() => { return reportPopup.Content; });

            }
            catch (Exception)
            {
            }

        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Each time the page becomes visible with a file name already set, the file is reread so
        /// the view model's data matches that file.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            if (reportMainPageViewModel != null)
            {
                if (reportMainPageViewModel.DCXFileName.Length > 0)
                {
                    await reportMainPageViewModel.ReadDCXFileInformation(reportMainPageViewModel.DCXFileName);

                }
            }
        }

        #endregion

        #region Button Clicked Events

        /// <summary>
        /// Clears the last report, reads the chosen DCX file, publishes its container ID, and opens
        /// either the trip-wise popup or the filter popup depending on selectedTemplate. The report
        /// itself is produced later, when that popup closes with accept.
        /// </summary>
        async private void loadDCX_Clicked(object sender, EventArgs e)
        {
            isSearchTapped = false;
            // Removing only the first child clears the previously added report view, if there is
            // one.
            int totalChildren1 = dataGrid.Children.Count;
            if (totalChildren1 > 0)
                dataGrid.Children.RemoveAt(0);

            // A null name means no file has been chosen yet, so nothing is loaded.
            if (reportMainPageViewModel.DCXFileName == null) return;

            if (reportMainPageViewModel.DCXFileName != null)
            {
                if (reportMainPageViewModel.DCXFileName.Length > 0)
                {
                    // False when the file cannot be processed; the user is told and no popup
                    // opens.
                    bool isValidDCXFile = await reportMainPageViewModel.ReadDCXFileInformation(reportMainPageViewModel.DCXFileName);
                    if (!isValidDCXFile)
                    {
                        await messageBoxService.Show("Information",
                            "Unable to process the DCX file", 
                            IconType.Information);
                        return;
                    }

                    // Stored on the static ApplicationOptions so the loaded file's container ID is
                    // available beyond this page.
                    ApplicationOptions.ContainerID = reportMainPageViewModel.ContainerID;

                    if (selectedTemplate == ReportTypeTemplate.TripWiseSummaryReport)
                    {
                        if (tripWiseReportPopup == null)
                        {
                            try
                            {
                                // The finally below clears this field right after the popup is
                                // shown, so every click builds a fresh popup.
                                tripWiseReportPopup = new TripWiseReportPopup();

                                popupLayout.PopupView.HeaderTitle = "Select";
                                // The trip-wise selection uses a fixed 500 by 500 popup, unlike
                                // the filter popup, which is sized from the page.
                                popupLayout.PopupView.HeightRequest = 500;
                                popupLayout.PopupView.WidthRequest = 500;
                                popupLayout.Padding = new Thickness(3);

                                tripWiseReportViewModel = (TripWiseReportViewModel)tripWiseReportPopup.BindingContext;
                                // Fills the trip list from the parsed records using the TripWise
                                // template.
                                tripWiseReportViewModel.PopulateCreateReport(ReportTemplateTypes.TripWise, reportMainPageViewModel.Records);

                                popupLayout.PopupView.ContentTemplate = new DataTemplate(() => { return tripWiseReportPopup.Content; });
                                popupLayout.Show();
                            }
                            finally
                            {
                                tripWiseReportPopup = null;
                            }
                        }
                    }
                    else
                    {
                        if (reportFilter == null)
                        {
                            try
                            {
                                reportFilter = new ReportFilterPopup();

                                popupLayout.PopupView.HeaderTitle = "Create Report";
                                // Page height, and the layout content's width less 40; for
                                // example, content 1024 wide gives a popup 984 wide.
                                popupLayout.PopupView.HeightRequest = this.Height;
                                popupLayout.PopupView.WidthRequest = (popupLayout.Content.Width - 40);

                                reportFilterViewModel = (ReportFilterViewModel)reportFilter.BindingContext;
                                // Seeds the filter with the file's sensors, its first and last
                                // record dates and the last trip start. popupLayout_Closed later
                                // checks the chosen range against the file's record dates.
                                reportFilterViewModel.PopulateCreateReport(false, reportMainPageViewModel.Sensors, selectedTemplate, reportMainPageViewModel.DateOfFirstRecord,
                                    reportMainPageViewModel.DateOfLastRecord, reportMainPageViewModel.LastTripStartDate,false,false,true);

                                popupLayout.PopupView.ContentTemplate = new DataTemplate(() => { return reportFilter.Content; });
                                popupLayout.Show();
                            }
                            catch (Exception)
                            {

                                // If building the popup fails, it is not shown; the finally still
                                // clears reportFilter, so the next click tries again.
                                return;
                            }
                            finally
                            {
                                reportFilter = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the DCX file list at the tap point. Clearing reportPopup first makes the null
        /// check below pass every time, so each tap builds a new popup and rereads the file list.
        /// isSearchTapped marks the coming close as a file selection.
        /// </summary>
        private void Search_Tapped(object sender, EventArgs e)
        {
            reportPopup = null;

            try
            {
                popupLayout.PopupView.HeaderTitle = "Select the DCX File";
                popupLayout.PopupView.HeightRequest = this.Height;
                popupLayout.PopupView.WidthRequest = (popupLayout.Content.Width - 40);

                isSearchTapped = true;
                if (reportPopup == null)
                {
                    reportPopup = new ReportPopup(fileOperations);
                    reportPopupViewModel = (ReportPopupViewModel)reportPopup.BindingContext;
                    reportPopupViewModel.GetDCXFilesInfo();

                    popupLayout.PopupView.ContentTemplate = new DataTemplate(() => { return reportPopup.Content; });
                }

                popupLayout.ShowAtTouchPoint();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on every close of the shared popup but acts only when the user accepted. A newly
        /// picked file name is stored first. Then, unless the closing popup was the file list, the
        /// filter is validated, the view model processes the data, and one view matching
        /// selectedTemplate is added to dataGrid.
        /// </summary>
        async private void popupLayout_Closed(object sender, EventArgs e)
        {
            if (AcceptButtonCustomCommand.IsAcceptedByUser)
            {
                // An empty selection keeps the previously chosen file name.
                if (ReportPopup.SelectedDCXFile != string.Empty)
                {
                    reportMainPageViewModel.DCXFileName = ReportPopup.SelectedDCXFile;
                }

                try
                {
                    #region When the user is NOT selected any of the DCX file

                    if (!isSearchTapped)
                    {
                        #region Process Report

                        // Only the filter path reads reportFilterViewModel; the trip-wise template
                        // goes to the else branch even if a filter was built earlier.
                        if (reportFilterViewModel != null && selectedTemplate != ReportTypeTemplate.TripWiseSummaryReport)
                        {
                            DateTime selectedFromDate = reportFilterViewModel.StartDate;
                            DateTime selectedToDate = reportFilterViewModel.EndDate;
                            List<DCXSensorCfg> sensorsList = reportFilterViewModel.GetSelectedSensorsList();
                            bool includeControllerSetpoint = reportFilterViewModel.IncludeControllerSetPoint;

                            #region Validation

                            //Start Date is before than End Date
                            if (selectedFromDate > selectedToDate || selectedToDate < selectedFromDate)
                            {
                                // Validation stops at the first failure and shows its message. For
                                // example, a start day later than the end day gives the date-range
                                // error.
                                await messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Report_VIEW_DATA_DateRangeMessage, IconType.Error);
                                return;
                            }

                            // selected dates are out of range of the dcx file's start and end dates.
                            if (selectedToDate < reportMainPageViewModel.DCXParserInstance.HeaderFooter.DateOfFirstRecord
                                || selectedFromDate > reportMainPageViewModel.DCXParserInstance.HeaderFooter.DateOfLastRecord)
                            {
                                // A range ending before the file's first record, or starting after
                                // its last, holds no data. A range that only partly overlaps the
                                // file passes.
                                await messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Report_VIEW_DATA_ReportNotGeneratedMessage, IconType.Information);
                                return;
                            }

                            // no sensor has been selected to process the reports.
                            if (sensorsList.Count == 0)
                            {
                                // With no sensor ticked there is nothing to process, so the view
                                // model is not called.
                                await messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Report_VIEW_DATA_SelectSensorsMessage, IconType.Error);
                                return;
                            }

                            #endregion

                            // The response carries the request, the graph sensor list, the report
                            // header, the text objects and the report handler used by the branches
                            // below.
                            var processResponse = await reportMainPageViewModel.ProcessReportData(selectedTemplate,
                                selectedFromDate, selectedToDate, sensorsList, includeControllerSetpoint, null);

                            // A null response ends the handler without a message or a new view.
                            if (processResponse == null)
                            {
                                return;
                            }

                            #region Chart view report

                            // Each graph branch adds its own view and returns, so the text report
                            // below is built only for the remaining templates.
                            if (selectedTemplate == ReportTypeTemplate.ChartViewReport)
                            {
                                if (sensorsList.Count == 0)
                                {
                                    await messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Reports_VIEW_DATA_NoGraphData, IconType.Error);
                                    return;
                                }

                                // The chart view allows at most five sensors; selecting six or
                                // more shows an error and adds no view.
                                if(sensorsList.Count >5)
                                {
                                    await messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Report_VIEW_DATA_OnlyFiveSensorsMess, IconType.Error);
                                    return;
                                }

                                // Built from the parser alone, without the processed response.
                                var graphReport = new LineGraphReport(reportMainPageViewModel.DCXParserInstance);
                                graphReport.MappedReportType = "Graph Report";
                                dataGrid.Children.Add(graphReport);
                                return;
                            }
                            #endregion

                            #region Linear Graph Report
                            if (selectedTemplate == ReportTypeTemplate.LinearGraphReport)
                            {
                                if (sensorsList.Count == 0)
                                {
                                    await messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Reports_VIEW_DATA_NoGraphData, IconType.Error);
                                    return;
                                }

                                var graph = new TemperatureGraph(reportMainPageViewModel.DCXParserInstance);
                                graph.MappedReportType = "Linear Graph Report";
                                // Draws from the processed request and graph sensor list together
                                // with the user's selected sensors.
                                graph.LoadGraph(processResponse.Request, sensorsList, processResponse.GraphSensorsList,7.0);
                                dataGrid.Children.Add(graph);
                                return;
                            }
                            #endregion

                            #region Circular Graph Report
                            if (selectedTemplate == ReportTypeTemplate.CircularGraphReport)
                            {
                                if (sensorsList.Count == 0)
                                {
                                    await messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Reports_VIEW_DATA_NoGraphData, IconType.Error);
                                    return;
                                }

                                var circularGraph = new CircularGraph();
                                circularGraph.MappedReportType = "Circular Graph Report";
                                // Loaded like the linear graph, but without the parser instance or
                                // the extra numeric argument.
                                circularGraph.LoadGraph(processResponse.Request, sensorsList, processResponse.GraphSensorsList);
                                dataGrid.Children.Add(circularGraph);
                                return;
                            }
                            #endregion

                            #region Normal report view

                            // The text report receives the message service so it can show its own
                            // messages.
                            var normalReportView = new TextViewReport(messageBoxService);

                            var reportHeaderInstance = processResponse.ReportHeaderInstance;
                            var textViewObjects = processResponse.ReportTextViewObjects;

                            normalReportView.ReportType = selectedTemplate;
                            normalReportView.MappedReportType = reportMainPageViewModel.SelectedReportType;

                            // Hands the report handler's per-sensor export collection to the view
                            // before the data is loaded.
                            normalReportView.SensorExportDataColl = processResponse.ReportHandlerInstance._sensorExportDataColl;
                            normalReportView.LoadReportData(reportHeaderInstance, textViewObjects, reportMainPageViewModel, true);
                            dataGrid.Children.Add(normalReportView);

                            #endregion
                        }
                        else if (selectedTemplate == ReportTypeTemplate.TripWiseSummaryReport)
                        {
                            // Uses the trip choices kept in tripWiseReportViewModel since
                            // loadDCX_Clicked. It returns a header and text objects for the same
                            // TextViewReport used above.
                            var tripwiseReportResult = reportMainPageViewModel.ProcessTripwiseSummary(tripWiseReportViewModel);

                            var tripwiseTextReportView = new TextViewReport(messageBoxService);
                            tripwiseTextReportView.Margin = 5;
                            tripwiseTextReportView.ReportType = selectedTemplate;
                            tripwiseTextReportView.MappedReportType = reportMainPageViewModel.SelectedReportType;
                            tripwiseTextReportView.LoadReportData(tripwiseReportResult.Header, tripwiseReportResult.TextViewObjetcs, reportMainPageViewModel, true);
                            dataGrid.Children.Add(tripwiseTextReportView);
                        }
                        #endregion
                    }
                    #endregion
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Reset in finally so a later close without accept is not treated as accepted,
                    // even after an early return or an exception.
                    AcceptButtonCustomCommand.IsAcceptedByUser = false;
                }
            }
        }

        #endregion

        #region SelectionChanged Events

        /// <summary>
        /// Maps the picker's index by position into the view model's report type list. The
        /// dictionary then gives the template that loadDCX_Clicked and popupLayout_Closed branch
        /// on.
        /// </summary>
        private void reportTypePicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            Picker picker = sender as Picker;
            if (picker != null)
            {
                var itemIndex = picker.SelectedIndex;
                reportMainPageViewModel.SelectedReportType = reportMainPageViewModel.ReportTypes.ElementAt(itemIndex);
                selectedTemplate = reportMainPageViewModel.ReportTypesMapping[reportMainPageViewModel.SelectedReportType];
            }
        }

        #endregion
    }
}
