/*
 * Shows a generated text report as a one-column grid of styled lines on a phone page, with a
 * case-insensitive search, a scroll slider, a settings popup and Excel or PDF export.
 * LoadReportData puts the header lines (built by AddHeaderFields) ahead of the report lines and
 * hands them to LoadReport, which binds the grid and resets search and slider state. Picking a
 * report type, or accepting the settings popup after a records-limit reset, runs ReloadReport.
 * ReloadReport asks the main page view model for new data and comes back through LoadReportData.
 * The report type and date range travel between the popup and the reload through the settings view
 * model returned by TextReportSettingsViewModel.GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.Reports.UserControls;
using DravoVio.Reports.ViewModel;
using DravoVio.ReportingEngine;
using Syncfusion.Pdf.Graphics;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfDataGrid.XForms.Exporting;
using Syncfusion.SfRangeSlider.XForms;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.Reports.View.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextViewReportPhone : ContentPage
	{
        /// <summary>
        /// Resolved once in the constructor from the DependencyService; both export handlers pass
        /// their finished stream to its Save method.
        /// </summary>
        private IFileOperations _fileOperations;
        /// <summary>
        /// Working list rebuilt on every LoadReportData call, with header lines first and then the
        /// report lines; ReportDataCollection is built from it.
        /// </summary>
        private List<ReportTextViewObjects> _reportDataList;
        /// <summary>
        /// Row count of the bound collection, header lines included; the range slider uses it to
        /// turn a slider value into a row index.
        /// </summary>
        private int datagridRowCount;
        /// <summary>
        /// Set by LoadReportData and cleared when the user presses back; ReloadReport and the
        /// settings handler read it without a null check, so data must be loaded before either
        /// runs.
        /// </summary>
        private ReportMainPageViewModel _currentReportMainPageVM;
        /// <summary>
        /// A new instance is created each time the settings popup is opened; the popup's content
        /// template reads this field, so it always shows the latest instance.
        /// </summary>
        private TextReportSettingsPhone _textReportSettingsPhone;
        private bool _isNewFile;
        private IMessageBoxService _messageBoxService;
        /// <summary>
        /// Supplies the picker's report names and selected index, and holds the date range that
        /// ReloadReport uses when not all data is shown.
        /// </summary>
        private TextReportSettingsViewModel _textReportSettingsViewModel;

        /// <summary>
        /// Keeps InitializeSettingsPopup to a single run, so the header, command and template are
        /// set up only once per page.
        /// </summary>
        public bool _isSettingsPopupInitialized;        
        /// <summary>
        /// Holds a grid row index, which is one more than the matching item index because the
        /// grid's row 0 is not a data item; the prev and next searches rely on this offset.
        /// </summary>
        private int _searchIndex;
        private string _searchText;

        /// <summary>
        /// Set by ReloadReport before it calls LoadReportData, because AddHeaderFields checks it to
        /// decide whether to add the trip-wise version lines.
        /// </summary>
        public ReportTypeTemplate ReportType { get; set; }
        public string MappedReportType { get; set; } = string.Empty;
        private ObservableCollection<ReportTextViewObjects> ReportDataCollection { get; set; }

        public List<string> SensorExportDataColl { get; set; }        
        /// <summary>
        /// Must be set before either export runs, because both exports build the file name from its
        /// ReportHeaderFooterInfo.ContainerID.
        /// </summary>
        public GrenerateReportRequest GenerateReportRequest { get; set; }
        
		public TextViewReportPhone ()
		{
            InitializeComponent();            
            // Binding to the page itself lets the XAML bind to SearchText and the other page
            // properties.
            BindingContext = this;            
            HideBusyIndicator();
            textGrid.GridStyle = new CustomGridStyle();
            textGrid.QueryCellStyle += TextGrid_QueryCellStyle;
            textGrid.QueryRowHeight += TextGrid_QueryRowHeight;
            _reportDataList = new List<ReportTextViewObjects>();
            _fileOperations = DependencyService.Get<IFileOperations>();
            _messageBoxService = DependencyService.Get<IMessageBoxService>();
            _textReportSettingsViewModel = TextReportSettingsViewModel.GetInstance();            
            // The handler is detached while ItemsSource and SelectedIndex are assigned, because
            // that assignment would otherwise run ReloadReport before any main page view model has
            // been supplied.
            reportTypePicker.SelectedIndexChanged -= ReportTypePicker_SelectedIndexChanged;
            reportTypePicker.ItemsSource = _textReportSettingsViewModel.TextReportTypes;
            reportTypePicker.SelectedIndex = _textReportSettingsViewModel.SelectedReportIndex;
            reportTypePicker.SelectedIndexChanged += ReportTypePicker_SelectedIndexChanged;
        }


        /// <summary>
        /// Gives each data row a height computed by SfDataGridHelpers, so long report lines are not
        /// clipped to the fixed row height.
        /// </summary>
        private void TextGrid_QueryRowHeight(object sender, QueryRowHeightEventArgs e)
        {
            // Only rows still at the default RowHeight are measured; once a height has been
            // computed and cached, it no longer equals RowHeight and is left alone.
            if (e.Height != textGrid.RowHeight)
                return;
            // Row 0 is skipped and keeps the default height.
            if (e.RowIndex != 0)
            {
                e.Height = SfDataGridHelpers.GetRowHeight(textGrid, e.RowIndex);
                // Caching stores the computed height, so the helper is not called again for that
                // row while scrolling.
                e.EnableCaching = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Styles each cell from the Style string on its ReportTextViewObjects item.
        /// </summary>
        private void TextGrid_QueryCellStyle(object sender, QueryCellStyleEventArgs e)
        {
            // The font attribute is reset first for every cell, because the grid reuses cells, and
            // a bold style set for one row would otherwise show up on another row.
            e.Style.FontAttribute = FontAttributes.None;
            if (e.Column.MappingName == "StringData")
            {
                var queryData = e.RowData as ReportTextViewObjects;
                if (queryData != null)
                {
                    // Lines marked Italic, such as the report title added by AddHeaderFields, are
                    // drawn bold; NewRecord lines are red; sensor and event headings are purple;
                    // any other style keeps the default look.
                    if (queryData.Style == StyleType.Italic.ToString())
                        e.Style.FontAttribute = FontAttributes.Bold;
                    else if (queryData.Style == "NewRecord")                    
                        e.Style.ForegroundColor = Color.Red;
                    else if (queryData.Style == "SenHeading" || queryData.Style == "EventHeading")
                        e.Style.ForegroundColor = Color.Purple;
                }
            }
            // Handled tells the grid to use this style in place of its own default for the cell.
            e.Handled = true;
        }

        /// <summary>
        /// Before leaving the page, an open settings popup is closed and the settings page instance
        /// is disposed.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            _currentReportMainPageVM = null;
            if (settingsPopup != null && settingsPopup.IsOpen)
            {
                settingsPopup.Dismiss();
            }
            _textReportSettingsPhone?.DisposeInstance();
            return base.OnBackButtonPressed();
        }

        /// <summary>
        /// Initializes the report with data
        /// </summary>
        /// <param name="reportHeader"></param>
        /// <param name="reportData"></param>
        /// <param name="reportMainPageViewModel"></param>
        /// <param name="isNewFile"></param>
        public void LoadReportData(ReportHeader reportHeader, 
            List<ReportTextViewObjects> reportData, ReportMainPageViewModel reportMainPageViewModel, bool isNewFile)
        {            
            // The view model and new-file flag are kept because ReloadReport and the settings
            // popup pass them on in later calls.
            _currentReportMainPageVM = reportMainPageViewModel;
            _isNewFile = isNewFile;
            // Clearing first means a reload replaces the previous lines instead of adding to them.
            _reportDataList.Clear();
            AddHeaderFields(reportHeader);
            _reportDataList.AddRange(reportData);
            // A new collection is created on each load, so LoadReport gives the grid a fresh
            // ItemsSource rather than changing the one already bound.
            ReportDataCollection = new ObservableCollection<ReportTextViewObjects>(_reportDataList);
            LoadReport();
        }

        /// <summary>
        /// Method populates the header rows in the text report, with the title row in style Italic
        /// </summary>
        /// <param name="reportHeader"></param>
        private void AddHeaderFields(ReportHeader reportHeader)
        {
            // The header is always at least 8 lines: title, date, system, interrogation,
            // extraction, controller software, serial and temperature units. A comment adds 3
            // lines, a trip-wise alarm with both version strings adds 3, and each of probe
            // calibration and cold treatment date adds 1, for at most 16 lines.
            _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.ReportTitle, Style = StyleType.Italic.ToString() });
            _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.ReportDate, Style = StyleType.Normal.ToString() });
            _reportDataList.Add(new ReportTextViewObjects() { StringData = MessageResource.Report_HDR_SYS, Style = StyleType.Normal.ToString() });
            _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.InterrogatedOn, Style = StyleType.Normal.ToString() });
            _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.ExtractedBy, Style = StyleType.Normal.ToString() });
            // Both version strings must be non-null; if either is missing, all three extra lines
            // are left out.
            if (ReportType == ReportTypeTemplate.RPT_TRIP_WISE_ALARM)
            {
                if (reportHeader.ReportGeneratedVersion != null && reportHeader.ReportRevisionMsg != null)
                {
                    _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.ReportGeneratedVersion, Style = StyleType.Normal.ToString() });
                    _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.ReportRevisionMsg, Style = StyleType.Normal.ToString() });
                    _reportDataList.Add(new ReportTextViewObjects() { StringData = string.Empty, Style = StyleType.Normal.ToString() });
                }
            }
            _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.CntrlSW, Style = StyleType.Normal.ToString() });
            _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.CntrlSerial, Style = StyleType.Normal.ToString() });
            if (!string.IsNullOrWhiteSpace(reportHeader.Comment))
            {
                _reportDataList.Add(new ReportTextViewObjects() { StringData = string.Empty, Style = StyleType.Normal.ToString() });
                // Line feeds are removed so that the comment shows as one grid line between the
                // two blank lines.
                _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.Comment.Replace("\n",""), Style = StyleType.Normal.ToString() });
                _reportDataList.Add(new ReportTextViewObjects() { StringData = string.Empty, Style = StyleType.Normal.ToString() });
            }
            if (!string.IsNullOrWhiteSpace(reportHeader.ProbeCalib))
            {
                _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.ProbeCalib, Style = StyleType.Normal.ToString() });
            }
            if (!string.IsNullOrWhiteSpace(reportHeader.ColdTreatmentDate))
            {
                _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.ColdTreatmentDate, Style = StyleType.Normal.ToString() });
            }            
            _reportDataList.Add(new ReportTextViewObjects() { StringData = reportHeader.TempUnits, Style = StyleType.Normal.ToString() });
        }

        /// <summary>
        /// Method populates the rows in the grid and loads the grid
        /// </summary>
        private void LoadReport()
        {
            // Every platform gets a bold Courier font because the report lines are laid out in
            // fixed-width columns, and a proportional font would break their alignment.
            textColumn.LoadUIView = true;
            if (Device.RuntimePlatform == "Android")
                textColumn.RecordFont = "courbd.ttf#courbd";
            else if(Device.RuntimePlatform == "iOS")
                textColumn.RecordFont = "CourierNewPS-BoldMT";
            else if (Device.RuntimePlatform == "UWP")
            {
                textColumn.RecordFont = "Assets/Fonts/courbd.ttf#Courier New";
                textColumn.LoadUIView = true;
            }
            textGrid.ItemsSource = ReportDataCollection;
            // The count includes the header lines, so the slider range covers the whole grid.
            datagridRowCount = ReportDataCollection.Count();
            // Each load restarts the search at the top, so the next search looks from the first
            // line again.
            SearchIndex = 0;
            // The slider starts at its maximum value, which SfRangeSlider_ValueChanging maps to
            // row 0, so the top of the slider stands for the top of the report.
            if (Device.RuntimePlatform == "Android" || Device.RuntimePlatform == "iOS")
            {
                sfRangeSlider.Minimum = 0;
                sfRangeSlider.Maximum = datagridRowCount;
                sfRangeSlider.RangeStart = 0;
                sfRangeSlider.RangeEnd = datagridRowCount;
                sfRangeSlider.Value = datagridRowCount;
            }
        }

        public int SearchIndex
        {
            get
            {
                return _searchIndex;
            }
            set
            {
                _searchIndex = value;
            }
        }

        /// <summary>
        /// Setting the text enables the prev and next buttons only when it is non-empty; otherwise
        /// an empty search would match every line.
        /// </summary>
        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                prevButton.IsEnabled = nxtButton.IsEnabled = !string.IsNullOrEmpty(value);
                _searchText = value;
            }
        }

        /// <summary>
        /// Method is used for the text change in the search entry bar, which enables the shortcut buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchText_TextChanged(object sender, TextChangedEventArgs e)
        {
            SearchText = e.NewTextValue;
        }

        /// <summary>
        /// Method is used for locating the privious search location and highlight that row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrevButton_Tapped(object sender, EventArgs e)
        {
            // Searching backwards starts at SearchIndex - 2. SearchIndex is the grid row of the
            // current match, which is that match's item index plus one. For a match at item 10,
            // SearchIndex is 11 and the search starts at item 9, skipping the current match.
            if (SearchText != null)
            {
                for (int i = SearchIndex - 2; i >= 0; i--)
                {
                    if (ReportDataCollection[i].StringData != null && ReportDataCollection[i].StringData.ToLower().Contains(SearchText.ToLower()))
                    {

                        // The item index is turned back into a grid row index by adding one for
                        // the row that is not a data item.
                        SearchIndex = i + 1;
                        break;
                    }
                }
               
                // If no earlier line matches, SearchIndex is unchanged and the same row is
                // selected and scrolled to again.
                textGrid.SelectedIndex = SearchIndex;
                textGrid.ScrollToRowIndex(SearchIndex, true, Xamarin.Forms.ScrollToPosition.Start);                
            }
        }

        /// <summary>
        /// Method is used for locating the next search location and highlight that row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextButton_Tapped(object sender, EventArgs e)
        {
            if (SearchText != null)
            {                
                // Because SearchIndex is one past the current match's item index, FindIndex starts
                // just after that match; for a match at item 10 it resumes at item 11. A
                // SearchIndex of -1, which can come from an empty selection, starts from item 0.
                // Matching ignores case by lower-casing both sides.
                int index = ReportDataCollection.ToList().FindIndex(SearchIndex == -1 ? 0 : SearchIndex, x => x.StringData != null && x.StringData.ToLower().Contains(SearchText.ToLower()));
                // Nothing changes when no later line matches; the search does not wrap round to
                // the top.
                if (index != -1)
                {
                    SearchIndex = index + 1;                    
                    textGrid.SelectedIndex = SearchIndex;
                    textGrid.ScrollToRowIndex(SearchIndex, true, Xamarin.Forms.ScrollToPosition.Start);
                }
            }
        }

        /// <summary>
        /// A row the user taps becomes the starting point for prev and next. Setting SelectedIndex
        /// from the search handlers also raises this event, with the same value.
        /// </summary>
        private void TextGrid_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            SearchIndex = textGrid.SelectedIndex;
        }

        private void ReportTypePicker_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReloadReport();
        }

        /// <summary>
        /// Opens the settings popup for the report type chosen in the picker, after filling the
        /// settings view model with the main page's sensors, records and date range.
        /// </summary>
        private async void TextReportSettings_Tapped(object sender, EventArgs e)
        {
            ShowBusyIndicator();
            // A new settings page is created on every tap, so the popup never shows controls left
            // over from an earlier session.
            _textReportSettingsPhone = new TextReportSettingsPhone();
            InitializeSettingsPopup();
            _textReportSettingsViewModel.SelectedReportIndex = reportTypePicker.SelectedIndex;            
            _textReportSettingsViewModel.Sensors = _currentReportMainPageVM.Sensors;
            // The picker's display string is mapped to its ReportTypeTemplate through
            // ReportTypesMapping.
            string selectedReportString = _currentReportMainPageVM.ReportTypes.Find(x => x == reportTypePicker.SelectedItem.ToString());
            ReportTypeTemplate selectedTemplate = _currentReportMainPageVM.ReportTypesMapping[selectedReportString];
            _textReportSettingsViewModel.AllRecords = _currentReportMainPageVM.Records;
            // The accepted flag is cleared before the popup opens, so SettingsPopup_Closed reloads
            // only when the user accepts during this session.
            AcceptButtonCustomCommand.IsAcceptedByUser = false;
            if (selectedTemplate == ReportTypeTemplate.RPT_TRIP_WISE_ALARM)
            {                
                if (_textReportSettingsViewModel.TripWiseReportViewModel == null)
                {
                    _textReportSettingsViewModel.TripWiseReportViewModel = new TripWiseReportViewModel();
                }
                _textReportSettingsViewModel.TripWiseReportViewModel.PopulateCreateReport(ReportTemplateTypes.TripWiseAlarm, _textReportSettingsViewModel.AllRecords);
            }
            else if (Device.RuntimePlatform == "Android")
            {
                // On Android the sensor lists are filled on a worker thread while the busy
                // indicator is visible. Because of this, the popup setup after it is sent back to
                // the main thread.
                await Task.Run(() =>
                {
                    _textReportSettingsViewModel.PopulateCreateReport(false, _currentReportMainPageVM.Sensors, selectedTemplate, _currentReportMainPageVM.DateOfFirstRecord, _currentReportMainPageVM.DateOfLastRecord, _currentReportMainPageVM.LastTripStartDate, _isNewFile, _textReportSettingsViewModel.IsAcceptedByUser, true);
                    _textReportSettingsViewModel.RefreshSensorList(selectedTemplate, _textReportSettingsViewModel.IsAcceptedByUser);
                    _textReportSettingsViewModel.LoadDefaultSensorsToSelectedList();                    
                });
            }
            else
            {
                _textReportSettingsViewModel.PopulateCreateReport(false, _currentReportMainPageVM.Sensors, selectedTemplate, _currentReportMainPageVM.DateOfFirstRecord, _currentReportMainPageVM.DateOfLastRecord, _currentReportMainPageVM.LastTripStartDate, _isNewFile, _textReportSettingsViewModel.IsAcceptedByUser, true);
                _textReportSettingsViewModel.RefreshSensorList(selectedTemplate, _textReportSettingsViewModel.IsAcceptedByUser);
                _textReportSettingsViewModel.LoadDefaultSensorsToSelectedList();
            }
            if (Device.RuntimePlatform == "Android")
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    _textReportSettingsPhone.InitializeSettings();
                    // The width is 95% of the screen width in device-independent units: pixel
                    // width divided by density, so 1080 pixels at density 3 gives 360 × 0.95 =
                    // 342. The height is 95% of this page's height.
                    settingsPopup.PopupView.WidthRequest = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Width / Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Density * 0.95;
                    settingsPopup.PopupView.HeightRequest = this.Height * 0.95;                    
                    HideBusyIndicator();
                    settingsPopup.IsVisible = true;
                    settingsPopup.IsOpen = true;
                    settingsPopup.Show(5, 5);
                    _textReportSettingsPhone.Popup_Open();
                });
            }
            else
            {
                _textReportSettingsPhone.InitializeSettings();
                settingsPopup.PopupView.WidthRequest = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Width / Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Density * 0.95;
                settingsPopup.PopupView.HeightRequest = this.Height * 0.95;
                HideBusyIndicator();
                settingsPopup.IsVisible = true;
                settingsPopup.IsOpen = true;
                settingsPopup.Show(5, 5);
                _textReportSettingsPhone.Popup_Open();
            }                        
        }

        /// <summary>
        /// The popup's header, button layout, accept command and content template are set once;
        /// later opens only change which settings page the template returns.
        /// </summary>
        private void InitializeSettingsPopup()
        {
            if (_isSettingsPopupInitialized)
                return;
            _isSettingsPopupInitialized = true;
            settingsPopup.PopupView.HeaderTitle = "Text Report Settings";
            settingsPopup.PopupView.AppearanceMode = AppearanceMode.OneButton;
            settingsPopup.PopupView.BackgroundColor = Color.White;
            settingsPopup.PopupView.AcceptCommand = new AcceptButtonCustomCommand();            
            // The template reads _textReportSettingsPhone each time it runs, so it returns the
            // instance created by the latest settings tap.
            settingsPopup.PopupView.ContentTemplate = new DataTemplate(() =>
            {
                return _textReportSettingsPhone.Content;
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
        /// On popup close the report is reloaded when the records limit was reset and the user accepted the settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingsPopup_Closed(object sender, EventArgs e)
        {
            // Popup_Closed reports whether the records limit was reset; without a settings page
            // this stays false and no reload happens.
            bool isRecordsLimitReset = false;
            if (_textReportSettingsPhone != null)
            {
                isRecordsLimitReset = _textReportSettingsPhone.Popup_Closed();                
            }
            settingsPopup.IsVisible = false;
            if (isRecordsLimitReset && AcceptButtonCustomCommand.IsAcceptedByUser)
                ReloadReport();
        }

        /// <summary>
        /// Swaps each selected sensor for the entry with the same SensorID in SensorsInput, and
        /// sorts the result by DispOrder. Sensors missing from SensorsInput are dropped, and a
        /// sensor listed twice appears twice.
        /// </summary>
        private List<DCXSensorCfg> GetOriginalSensorConfigText(TextReportSettingsViewModel textReportSettingsViewModel, List<DCXSensorCfg> listTobeSend)
        {
            List<DCXSensorCfg> existingList = new List<DCXSensorCfg>();
            foreach (var item in listTobeSend)
            {
                int index = textReportSettingsViewModel.SensorsInput.FindIndex(x => x.SensorID == item.SensorID);
                if (index != -1)
                {
                    existingList.Add(textReportSettingsViewModel.SensorsInput[index]);
                }
            }
            existingList = existingList.OrderBy(x => x.DispOrder).ToList();
            return existingList;
        }

        /// <summary>
        /// Rebuilds the report for the picker's current type: trip-wise alarms go through
        /// ProcessTripwiseSummary, and all other types go through ProcessReportData with the
        /// selected sensors and date range.
        /// </summary>
        private async void ReloadReport()
        {
            ShowBusyIndicator();
            TextReportSettingsViewModel textReportSettingsViewModel = TextReportSettingsViewModel.GetInstance();
            textReportSettingsViewModel.SelectedReportIndex = reportTypePicker.SelectedIndex;            
            string selectedReportString = _currentReportMainPageVM.ReportTypes.Find(x => x == reportTypePicker.SelectedItem.ToString());
            MappedReportType = selectedReportString;
            // ReportType is set before LoadReportData runs, because AddHeaderFields reads it while
            // building the header lines.
            ReportType = _currentReportMainPageVM.ReportTypesMapping[selectedReportString];
            
            textReportSettingsViewModel.SelectedReportTypeTemplate = ReportType;
            
            DateTime startDate, endDate;
            // With ViewAllData, the whole recorded range from the main page view model is used;
            // otherwise the start and end dates come from the settings view model.
            if (textReportSettingsViewModel.ViewAllData)
            {
                startDate = _currentReportMainPageVM.DateOfFirstRecord;
                endDate = _currentReportMainPageVM.DateOfLastRecord;
            }
            else
            {
                startDate = _textReportSettingsViewModel.StartDate;
                endDate = _textReportSettingsViewModel.EndDate;
            }
            // The trip-wise view model is created only when none exists yet; it is filled from all
            // records and given the first RTD event as its selected date.
            if (textReportSettingsViewModel.SelectedReportTypeTemplate == ReportTypeTemplate.RPT_TRIP_WISE_ALARM)
            {
                if (textReportSettingsViewModel.TripWiseReportViewModel == null)
                {
                    TripWiseReportViewModel tripWiseReportViewModel = new TripWiseReportViewModel();
                    textReportSettingsViewModel.TripWiseReportViewModel = tripWiseReportViewModel;
                    tripWiseReportViewModel.PopulateCreateReport(ReportTemplateTypes.TripWiseAlarm, textReportSettingsViewModel.AllRecords);
                    textReportSettingsViewModel.TripWiseReportViewModel.SelectedDate = textReportSettingsViewModel.TripWiseReportViewModel.RTDEventsList?[0];
                }
                TripwiseReportProcessResponse tripwiseReportProcessResp = _currentReportMainPageVM.ProcessTripwiseSummary(textReportSettingsViewModel.TripWiseReportViewModel);
                if (tripwiseReportProcessResp != null)
                {
                    LoadReportData(tripwiseReportProcessResp.Header, tripwiseReportProcessResp.TextViewObjetcs, _currentReportMainPageVM, _isNewFile);
                }                
            }
            else 
            {
                List<DCXSensorCfg> selectedSensors = textReportSettingsViewModel.GetSelectedSensorsList();
                // With no sensors selected, the user gets an error message and the grid keeps its
                // current lines.
                if (selectedSensors.Count == 0)
                {
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Report_VIEW_DATA_SelectSensorsMessage, Common.IconType.Error);
                    HideBusyIndicator();
                    return;
                }
                List<DCXSensorCfg> originalSelectedSensors = new List<DCXSensorCfg>();
                // The sensor configurations from SensorsInput, in display order, are what
                // ProcessReportData receives.
                originalSelectedSensors = GetOriginalSensorConfigText(textReportSettingsViewModel, selectedSensors);
                
                // If the response is null, the grid keeps its previous lines and only the busy
                // indicator is hidden.
                GenereateReportProcessResponse generateReportProcessResp = await _currentReportMainPageVM.ProcessReportData(textReportSettingsViewModel.SelectedReportTypeTemplate, startDate, endDate, originalSelectedSensors, textReportSettingsViewModel.IncludeControllerSetPoint, null);
                if (generateReportProcessResp != null)
                {
                    LoadReportData(generateReportProcessResp.ReportHeaderInstance, generateReportProcessResp.ReportTextViewObjects, _currentReportMainPageVM, _isNewFile);
                }
            }
            HideBusyIndicator();
        }

        private void SfRangeSlider_ValueChanging(object sender, Syncfusion.SfRangeSlider.XForms.ValueEventArgs e)
        {
            // The slider runs opposite to the rows: the row index is the row count minus the
            // slider value. With 200 rows, a value of 150 scrolls to row 50, and the maximum value
            // of 200 scrolls to row 0.
            textGrid.ScrollToRowIndex((datagridRowCount) - (int)e.Value, true, Xamarin.Forms.ScrollToPosition.Start);
        }

        /// <summary>
        /// Exports the grid to an Excel workbook on the calling thread, saves it into memory and
        /// hands it to the file service.
        /// </summary>
        private void ExportExcel_Tapped(object sender, EventArgs e)
        {
            ShowBusyIndicator();
            DataGridExcelExportingController excelExp = new DataGridExcelExportingController();
            excelExp.CellExporting += ExcelExport_CellExporting;
            // ApplyGridStyle is false, so the grid's own styling is not applied to the workbook;
            // the CellExporting handler sets the font for each cell instead.
            var excelEngine = excelExp.ExportToExcel(textGrid, new DataGridExcelExportingOption { ApplyGridStyle = false });
            var workBook = excelEngine.Excel.Workbooks[0];
            MemoryStream stream = new MemoryStream();
            // The workbook is written to the memory stream before it is closed and the engine
            // disposed; after that, only the stream holds the data.
            workBook.SaveAs(stream);
            workBook.Close();
            excelEngine.Dispose();
            HideBusyIndicator();

            // File names follow the pattern ContainerID-TextReport-yyMMddhhmm, where hh is the
            // 12-hour hour with no AM or PM marker.
            string fileTimeStamp = DateTime.Now.ToString("yyMMddhhmm");
            string fileName = GenerateReportRequest.ReportHeaderFooterInfo.ContainerID + "-TextReport-" + fileTimeStamp + ".xlsx";

            _fileOperations.Save(fileName, "application/msexcel", stream);
        }

        /// <summary>
        /// Courier is used so that the fixed-width columns of each report line stay aligned in the
        /// spreadsheet.
        /// </summary>
        private void ExcelExport_CellExporting(object sender, DataGridCellExcelExportingEventArgs e)
        {
            e.Range.CellStyle.Font.FontName = "Courier";
        }

        /// <summary>
        /// Exports the grid to a PDF on a worker thread, with every non-empty cell set in the bold
        /// Courier font embedded in the DravoVio.Reports assembly.
        /// </summary>
        private async void ExportPDF_Tapped(object sender, EventArgs e)
        {
            ShowBusyIndicator();
            DataGridPdfExportingController pdfExport = new DataGridPdfExportingController();
            MemoryStream stream = new MemoryStream();
            DataGridPdfExportOption dataGridPdfExportOption = new DataGridPdfExportOption();
            // The PDF is laid out as one column of lines with no header row, flat grid lines and
            // row heights fitted to the text.
            dataGridPdfExportOption.GridLineType = GridLineType.BothFlat;
            dataGridPdfExportOption.FitAllColumnsInOnePage = true;
            dataGridPdfExportOption.RepeatHeaders = false;
            dataGridPdfExportOption.ExportHeader = false;
            dataGridPdfExportOption.AutoFitRowHeight = true;
            AssemblyName assemblyName = new AssemblyName("DravoVio.Reports");
            // The font resource stream is loaded once and reused for each cell font created while
            // exporting.
            var fontStream = Assembly.Load(assemblyName).GetManifestResourceStream("DravoVio.Reports.Fonts.courbd.ttf");

            // Each non-empty cell with a font is given the embedded Courier font at that font's
            // size and style, so the page text lines up in fixed-width columns.
            pdfExport.CellExporting += (s, eventArgs) =>
            {
                if(eventArgs.CellValue != null)
                {
                    var pdfCellFont = eventArgs.PdfGridCell.Style.Font;
                    if (pdfCellFont != null)
                    {
                        PdfTrueTypeFont newFont = new PdfTrueTypeFont(fontStream, pdfCellFont.Size, pdfCellFont.Style);
                        eventArgs.PdfGridCell.Style.Font = newFont;
                    }
                }
            };

            try
            {
                Syncfusion.Pdf.PdfDocument pdfDocument = null;
                // ExportToPdf runs on a worker thread, so the CellExporting handler also runs off
                // the UI thread.
                await Task.Run(() =>
                {
                    pdfDocument = pdfExport.ExportToPdf(textGrid, dataGridPdfExportOption);
                });
                // If no document was produced, the save below still runs, with an empty stream.
                if (pdfDocument != null)
                {
                    pdfDocument.Save(stream);
                    pdfDocument.Close(true);
                }
                string fileTimeStamp = DateTime.Now.ToString("yyMMddhhmm");
                string fileName = GenerateReportRequest.ReportHeaderFooterInfo.ContainerID + "-TextReport-" + fileTimeStamp + ".pdf";
                _fileOperations.Save(fileName, "application/pdf", stream);
            }
            catch (Exception)
            {
            }
            finally
            {
                // The busy indicator is hidden here whether the export finished or failed.
                HideBusyIndicator();
            }
        }
    }
}
