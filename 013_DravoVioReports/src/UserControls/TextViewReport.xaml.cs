/*
 * Displays a generated text report as rows in a Syncfusion data grid and lets the user search it,
 * scroll it with a range slider, change report settings in a popup and export it to Excel, PDF or
 * XML. Outside code hands in a report header and data rows through LoadReportData, which also
 * stores the main page view model that the settings popup and ReloadReport later read. Changing
 * the picker or accepting the settings popup runs ReloadReport, which asks that view model for
 * fresh data and feeds it back through LoadReportData. The busy indicator only appears once
 * SetBusyIndicator has supplied it, and both search buttons share SearchIndex with the grid's
 * selection handler.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.Common.Resources;
using DravoVio.ReportingEngine;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfDataGrid.XForms.Exporting;
using Syncfusion.Pdf.Grid;
using Syncfusion.Pdf.Graphics;
using DravoVio.OfflineServicesBase;
using Syncfusion.SfBusyIndicator.XForms;
using Syncfusion.XForms.PopupLayout;
using DravoVio.Reports.View.Phone;
using Syncfusion.Data;
using System;
using DravoVio.Reports.ViewModel;

namespace DravoVio.Reports.UserControls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class TextViewReport : ContentView
	{
		/// <summary>
		/// Total number of grid items (header rows plus data rows), set by LoadReportData; the
		/// range slider uses it to turn its value into a row index.
		/// </summary>
		private int datagridRowCount = 0;
		/// <summary>
		/// Header rows built from the report header; cleared and rebuilt on every load.
		/// </summary>
		private List<ReportTextViewObjects> HeaderFields = new List<ReportTextViewObjects>();
		/// <summary>
		/// Picker text of the report type last loaded by ReloadReport.
		/// </summary>
		public string MappedReportType { get; set; } = string.Empty;
		private TextReportSettingsViewModel _textReportSettingsViewModel;
		private ReportMainPageViewModel _currentReportMainPageVM;
		/// <summary>
		/// Lets InitializeSettingsPopup configure the popup only once for the life of this control.
		/// </summary>
		private bool _isSettingsPopupInitialized;
		private TextReportSettingsPhone _textReportSettingsPhone;
		private bool _isNewFile;
		/// <summary>
		/// Grid row index of the last search match or selected row; it is one more than the
		/// matching position in DataObjects, so searches use it as both.
		/// </summary>
		private int _searchIndex = 0;
		string _searchText = null;
		private ObservableCollection<ReportTextViewObjects> _dataObjects;
		
		IFileOperations fileOperations;
		IMessageBoxService messageBoxService;

		private SfBusyIndicator _busyIndicator;
		BusyIndicatorStackLayout _busyStackLayout;

		/// <summary>
		/// The message box service is supplied by the caller, while file operations come from the
		/// platform through the DependencyService.
		/// </summary>
		public TextViewReport(IMessageBoxService messageService)
		{
			InitializeComponent();
			// XAML bindings resolve against this control's own properties.
			BindingContext = this;
			textGrid.GridStyle = new CustomGridStyle();
			// Needed to get the platform specific implementation of the File Open/Save/Delete
			fileOperations = DependencyService.Get<IFileOperations>();
			//Row sizing options requires in text view while reloaded the data.
			textGrid.QueryCellStyle += TextGrid_QueryCellStyle;
			textGrid.QueryRowHeight += DataGrid_QueryRowHeight;
			messageBoxService = messageService;

			_textReportSettingsViewModel = TextReportSettingsViewModel.GetInstance();
			// The handler is detached while the saved report index is restored, because
			// ReloadReport would otherwise run now and read _currentReportMainPageVM, which is
			// still null.
			reportTypePicker.SelectedIndexChanged -= ReportTypePicker_SelectionChanged;
			reportTypePicker.ItemsSource = _textReportSettingsViewModel.TextReportTypes;
			reportTypePicker.SelectedIndex = _textReportSettingsViewModel.SelectedReportIndex;
			reportTypePicker.SelectedIndexChanged += ReportTypePicker_SelectionChanged;
			try
			{
				// UWP loads icons from the Assets folder and hides the range slider; only the
				// other platforms set the XML export icon.
				if (Device.RuntimePlatform == "UWP")
				{
					excelButton.Source = ImageSource.FromFile("Assets/icon_export_excel.png");
					pdfButton.Source = ImageSource.FromFile("Assets/icon_export_pdf.png");
					sfRangeSlider.IsVisible = false;
				}
				else
				{
					excelButton.Source = ImageSource.FromFile("icon_export_excel.png");
					pdfButton.Source = ImageSource.FromFile("icon_export_pdf.png");
					XmlButton.Source = ImageSource.FromFile("icon_export_xml.png");
					sfRangeSlider.IsVisible = true;
				}
			}
			catch (Exception ex)
			{

			}

			// Both find buttons stay disabled until search text is entered.
			EnableFindNext = EnableFindPrevious = false;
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
		public string SearchText
		{
			get { return _searchText; }
			set
			{
				// The buttons are enabled only for non-empty text; an empty string is still
				// stored, but the disabled buttons keep it from being searched.
				EnableFindNext = EnableFindPrevious = !string.IsNullOrEmpty(value);
				_searchText = value;
			}
		}

		//Set dynamic row height while collapse / expand the rows.
		private void DataGrid_QueryRowHeight(object sender, Syncfusion.SfDataGrid.XForms.QueryRowHeightEventArgs e)
		{
			// Only rows still at the default height are measured; rows already given another
			// height keep it.
			if (e.Height != textGrid.RowHeight)
			 return;

			// Row 0 keeps the default height; every other row gets the height the grid computes
			// for its content, cached so it is not measured again.
			if (e.RowIndex != 0)
			{
				e.Height = textGrid.GetRowHeight(e.RowIndex);
				e.EnableCaching = true;
				e.Handled = true;
			}
		}

		/// <summary>
		/// Read by LoadReportData to decide whether trip-wise header rows are added; ReloadReport
		/// sets it before loading.
		/// </summary>
		public ReportTypeTemplate ReportType { get; set; }
		public List<string> SensorExportDataColl { get; set; }
		public GrenerateReportRequest GenerateReportRequest { get; set; }

		/// <summary>
		/// Null until the first LoadReportData call; both search handlers index into it.
		/// </summary>
		public ObservableCollection<ReportTextViewObjects> DataObjects
		{
			get
			{
				return _dataObjects;
			}
		}

		/// <summary>
		/// Write-only flag forwarded straight to the button's IsEnabled.
		/// </summary>
		public bool EnableFindNext
		{
			set { nxtButton.IsEnabled = value; }
		}

		public bool EnableFindPrevious
		{
			set { prevButton.IsEnabled = value; }
		}

		/// <summary>
		/// Drops the main page view model, closes the settings popup if it is open and disposes the
		/// settings page. After this, settings and reload need a new LoadReportData call first.
		/// </summary>
		public void OnBackPressed()
		{
			_currentReportMainPageVM = null;
			if (settingsPopup != null)
			{
				if (settingsPopup.IsOpen)
				{
					settingsPopup.Dismiss();
				}
			}
			_textReportSettingsPhone?.DisposeInstance();
		}

		/// <summary>
		/// Builds a new item list of header rows followed by the supplied data rows, binds it to
		/// the grid, resets search and sets the slider to the new row count. ReloadReport calls it
		/// again with each new result.
		/// </summary>
		public void LoadReportData(ReportHeader rephdr, List<ReportTextViewObjects> DataList, ReportMainPageViewModel reportMainPageViewModel,  bool isNewFile)
		{
			_currentReportMainPageVM = reportMainPageViewModel;
			_isNewFile = isNewFile;
 			datagridRowCount = 0;
			HeaderFields.Clear();
			// The 19-space first argument is left-aligned and padded to 25 characters, so the
			// title starts after 25 spaces; the date line below pads to 22.
			HeaderFields.Add(new ReportTextViewObjects { StringData = string.Format("{0,-25}{1}", "                   ", rephdr.ReportTitle), Style = StyleType.heading1.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = string.Format("{0,-22}{1}", "                   ", rephdr.ReportDate), Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = string.Empty, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = MessageResource.Report_HDR_SYS, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = string.Empty, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.InterrogatedOn, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.ExtractedBy, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = string.Empty, Style = StyleType.SN.ToString() });

			// Trip-wise reports get three more header rows, and only when both the version and the
			// revision message are non-null.
			if(ReportType == ReportTypeTemplate.TripwiseReport)
            {
				if (rephdr.ReportGeneratedVersion != null && rephdr.ReportRevisionMsg != null)
				{
					HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.ReportGeneratedVersion, Style = StyleType.SN.ToString() });
					HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.ReportRevisionMsg, Style = StyleType.SN.ToString() });
					HeaderFields.Add(new ReportTextViewObjects { StringData = string.Empty, Style = StyleType.SN.ToString() });
				}
			}
			// Without the trip-wise rows the header has 17 rows, or 20 with them.
			HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.CntrlSW, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.CntrlSerial, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = string.Empty, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.Comment, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = string.Empty, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.ProbeCalib, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = string.Empty, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.ColdTreatmentDate, Style = StyleType.SN.ToString() });
			HeaderFields.Add(new ReportTextViewObjects { StringData = rephdr.TempUnits, Style = StyleType.SN.ToString() });

			// A new collection is created on every load, so the grid receives a fresh ItemsSource
			// instead of a modified list.
			_dataObjects = new ObservableCollection<ReportTextViewObjects>();
			foreach (var item in HeaderFields)
			{
				_dataObjects.Add(item);
			}
			foreach (var item in DataList)
			{
				_dataObjects.Add(item);
			}

			textColumn.LoadUIView = true;
			// Courier oldface were not rendered correctly in iOS. so, applying Courier new bold for iOS and the sensor table columns were misaligned, if we dont add 
			// space between the column. UWP uses Courier font.
			if (Device.RuntimePlatform == "Android")
				textColumn.RecordFont = "courbd.ttf#courbd";
			else if(Device.RuntimePlatform == "iOS")
				textColumn.RecordFont = "CourierNewPS-BoldMT";
			else if(Device.RuntimePlatform == "UWP") // Need to apply courier bold for UWP as well, if not added, the sensor table columns were misaligned, if we dont add 
			{                                                  // space between the column. UWP uses Courier font.
				textColumn.RecordFont = "Assets/Fonts/courbd.ttf#Courier New";
				textColumn.LoadUIView = true;
			}

			textGrid.ItemsSource = DataObjects;
			// For example, 17 header rows and 100 data rows give 117.
			datagridRowCount = DataObjects.Count;
			// Resetting to 0 makes the next forward search start at the first item.
			SearchIndex = 0;

			if (Device.RuntimePlatform == "Android" || Device.RuntimePlatform == "iOS")
			{
				// In Android and iOS Platform, while reloading the data, RangeSlider task is cancelled and get NullReferenceException when we access the RangeSlider 
				// properites, so assigning datagridRowCount to RangeEnd. This process is done after reloading the data.
				sfRangeSlider.Minimum = 0;
				// The slider spans 0 to the row count and starts at its maximum; the slider
				// handler scrolls to count minus value, so the full value shows row 0 at the top.
				sfRangeSlider.Maximum = datagridRowCount;
				sfRangeSlider.RangeStart = 0;
				sfRangeSlider.RangeEnd =datagridRowCount;
				sfRangeSlider.Value = datagridRowCount;

			}
		}

		/// <summary>
		/// Runs the Excel export after a one-second timer tick so the busy indicator is shown
		/// first; returning false stops the timer after that single run. The file name here takes
		/// the container ID from ApplicationOptions.
		/// </summary>
		private void ExportExcelUWP()
		{
			Device.StartTimer(new TimeSpan(0, 0, 1), () =>
			{
				try
				{
					// Export to Excel
					DataGridExcelExportingController excelExport = new DataGridExcelExportingController();
					DataGridExcelExportingOption dataGridExcelExportingOption = new DataGridExcelExportingOption();
					// Grid styling is not exported; the cell handler below sets the font for every
					// cell instead.
					dataGridExcelExportingOption.ApplyGridStyle = false;
					// Export the cells with the Courier font
					excelExport.CellExporting += ExcelExport_CellExporting;
					var excelEngine = excelExport.ExportToExcel(textGrid, dataGridExcelExportingOption);

					//Save workbook and assign the response to a memory stream.
					var workBook = excelEngine.Excel.Workbooks[0];
					MemoryStream stream = new MemoryStream();
					// The workbook is written into the memory stream before the workbook is closed
					// and the engine disposed, and that stream is what the platform file service
					// saves.
					workBook.SaveAs(stream);
					workBook.Close();
					excelEngine.Dispose();
					var dateTimeNow = string.Format(DateTime.Now.ToString("yyMMddhhmm"));
                    string fileName = ApplicationOptions.ContainerID + "-TextReport-" + dateTimeNow + ".xlsx";
					fileOperations.Save(fileName, "application/msexcel", stream);

				}
				catch (Exception)
				{
				}
				finally
				{
					HideBusyIndicator();
				}

				return false;
			});
		}

		/// <summary>
		/// Invoked when export to excel button tapped 
		/// </summary>
		private async void ExportToExcel_Clicked(object sender, EventArgs e)
		{
			if (Device.RuntimePlatform == "UWP")
			{
				ShowBusyIndicator();
				ExportExcelUWP();
			}
			else
			{
				// Export to Excel
				DataGridExcelExportingController excelExport = new DataGridExcelExportingController();
				DataGridExcelExportingOption dataGridExcelExportingOption = new DataGridExcelExportingOption();
				dataGridExcelExportingOption.ApplyGridStyle = false;
				// Export the cells with the Courier font
				excelExport.CellExporting += ExcelExport_CellExporting;
				var excelEngine = excelExport.ExportToExcel(textGrid, dataGridExcelExportingOption);

				//Save workbook and assign the response to a memory stream.
				var workBook = excelEngine.Excel.Workbooks[0];
				MemoryStream stream = new MemoryStream();
				workBook.SaveAs(stream);
				workBook.Close();
				excelEngine.Dispose();

				//Save the exported Excel to file system.
				var dateTimeNow = string.Format(DateTime.Now.ToString("yyMMddhhmm"));
				string fileName = GenerateReportRequest.ReportHeaderFooterInfo.ContainerID + "-TextReport-" + dateTimeNow + ".xlsx";
				fileOperations.Save(fileName, "application/msexcel", stream);
				await messageBoxService.Show("Export As Excel", "Exporting the data into Excel file is completed", IconType.Info);
			}
		}

		/// <summary>
		/// A fixed-width font keeps the space-padded text columns lined up in the spreadsheet.
		/// </summary>
		private void ExcelExport_CellExporting(object sender, DataGridCellExcelExportingEventArgs e)
		{
			e.Range.CellStyle.Font.FontName = "Courier";
		}

		/// <summary>
		/// Shows the busy indicator, then on a single one-second timer tick sets up the PDF options
		/// and per-cell font handling and passes them to ExportToPdfAsync.
		/// </summary>
		private async void ExportToPDF_Clicked(object sender, EventArgs e)
		{
			ShowBusyIndicator();
			// To create a new thread to show message box 
			Device.StartTimer(new TimeSpan(0, 0, 1), () =>
			{
				var dataGridPdfExportingController = new DataGridPdfExportingController();
				var stream = new MemoryStream();
				var dataGridPdfExportOption = new DataGridPdfExportOption();

				// Lines are Horizontal and Vertical
				dataGridPdfExportOption.GridLineType = GridLineType.Both;
				//Fit all column
				dataGridPdfExportOption.FitAllColumnsInOnePage = true;
				//Export Header
				dataGridPdfExportOption.RepeatHeaders = false;
				// Neither the column header nor repeated headers are written, so the PDF holds
				// only the report lines.
				dataGridPdfExportOption.ExportHeader = false;
				//AutoFitRowHeight
				dataGridPdfExportOption.AutoFitRowHeight = true;

				// The assembly's simple name is the resource prefix, giving a resource name of the
				// form Name.Fonts.courbd.ttf.
				var assembly = new AssemblyName(GetType().GetTypeInfo().Assembly.GetName().Name).Name;
				// Unable to use the font from assets folder, So load font from App resources.
				Stream fontStream = Assembly.Load(new AssemblyName(assembly)).GetManifestResourceStream(assembly + ".Fonts.courbd.ttf");
				// Every cell with a value and an existing font gets a TrueType font built from the
				// same embedded stream, keeping that cell's size and style.
				dataGridPdfExportingController.CellExporting += (object s, DataGridCellPdfExportingEventArgs eventArgs) =>
				{
					if (eventArgs.CellValue != null)
					{
						if (eventArgs.PdfGridCell.Style.Font != null)
						{
							var tmp = eventArgs.PdfGridCell.Style.Font;
							PdfTrueTypeFont font1 = new PdfTrueTypeFont(fontStream, tmp.Size, tmp.Style);
							eventArgs.PdfGridCell.Style.Font = font1;
						}
					}
				};
				ExportToPdfAsync(dataGridPdfExportingController, dataGridPdfExportOption, stream);
				return false;
			});

		}

		/// <summary>
		/// Runs the grid-to-PDF export on a background task, writes the document into the stream,
		/// saves it through the platform service and hides the busy indicator on both success and
		/// exception. If the export returns null, the still-empty stream is saved.
		/// </summary>
		private async Task ExportToPdfAsync(DataGridPdfExportingController pdfExport, DataGridPdfExportOption dataGridPdfExportOption, MemoryStream stream)
		{
			// Export SfDatagrid to PDF and save the document to FileStream. In background
			try
			{
				Syncfusion.Pdf.PdfDocument pdfDocument = null;
				await Task.Run(() => pdfDocument = pdfExport.ExportToPdf(textGrid, dataGridPdfExportOption));
				//Save the document to FileStream
				if (pdfDocument != null)
				{
					pdfDocument.Save(stream);
					pdfDocument.Close(true);
				}
				var dateTimeNow = string.Format(DateTime.Now.ToString("yyMMddhhmm"));
				string fileName = GenerateReportRequest.ReportHeaderFooterInfo.ContainerID + "-TextReport-" + dateTimeNow + ".pdf";
				fileOperations.Save(fileName, "application/pdf", stream);
				HideBusyIndicator();
			}
			catch (Exception ex)
			{
				HideBusyIndicator();
			}
		}
		/// <summary>
		/// The XML file name includes seconds, unlike the Excel and PDF names. GetXmlFile is
		/// awaited before SaveXmlFile writes GenerateReportRequest, and each of the three results
		/// gets its own message.
		/// </summary>
		private async void ExportToXml_Clicked(object sender, EventArgs eventArgs)
        {
			var dateTimeNow = string.Format(DateTime.Now.ToString("yyMMddhhmmss"));
			string fileName = GenerateReportRequest.ReportHeaderFooterInfo.ContainerID + "-XmlReport-" + dateTimeNow + ".xml";
			await fileOperations.GetXmlFile(fileName);
			var exportStatusResult = await fileOperations.SaveXmlFile(fileName, GenerateReportRequest);
			if (exportStatusResult == ExportStatus.Success)
			{ 
				await messageBoxService.Show("Export Xml", "Exporting the data into Xml file is completed", IconType.Info);
			}
			else if (exportStatusResult == ExportStatus.FailedValidation)
			{
				await messageBoxService.Show("Export Xml", "Schema Validation is Failed", IconType.Info);
			}
			else
			{
				await messageBoxService.Show("Export Xml", "Unable to export the data into Xml file", IconType.Error);
			}
 		}

		/// <summary>
		/// Invoked when previous button tapped
		/// </summary>
		private void prevButton_Clicked(object sender, EventArgs e)
		{
			// Searches backward from the item before the current match: with SearchIndex 6 (a
			// match at item 5) the loop starts at item 4. At SearchIndex 0 or 1 the loop does not
			// run, and without a match the current row is simply selected again.
			if (SearchText != null)
			{
				for (int i = SearchIndex - 2; i >= 0; i--)
				{
					// Both sides are lower-cased, so the match ignores case.
					if (DataObjects[i].StringData != null && DataObjects[i].StringData.ToLower().Contains(SearchText.ToLower()))
					{
						SearchIndex = i + 1;
						break;
					}
				}
				textGrid.SelectedIndex = SearchIndex;
				textGrid.ScrollToRowIndex(SearchIndex, true, ScrollToPosition.Start);
			}
		}

		/// <summary>
		/// Invoked when next button tapped
		/// </summary>
		private void nxtButton_Clicked(object sender, EventArgs e)
		{
			if (SearchText != null)
			{
				// The search starts at the item after the last match: SearchIndex 6 starts at item
				// 6. A SearchIndex of -1 restarts at the first item, and Math.Min keeps the start
				// no greater than the item count, where FindIndex returns -1.
				int idx = DataObjects.ToList().FindIndex((SearchIndex == -1) ? 0 : Math.Min(SearchIndex, DataObjects.Count), x => x.StringData != null && x.StringData.ToLower().Contains(SearchText.ToLower())); ;
				if (idx != -1)
				{
					// A match at item 5 becomes grid row 6, the value the next search starts from.
					SearchIndex = idx + 1;
					textGrid.SelectedIndex = SearchIndex;
					textGrid.ScrollToRowIndex(SearchIndex, true, ScrollToPosition.Start);
				}
			}
		}
		/// <summary>
		/// Only the StringData column is styled: heading1 rows are bold and all others plain;
		/// NewRecord rows are red, SenHeading and EventHeading rows purple, and other styles keep
		/// the default color.
		/// </summary>
		private void TextGrid_QueryCellStyle(object sender, Syncfusion.SfDataGrid.XForms.QueryCellStyleEventArgs e)
		{
			if (e.Column.MappingName == "StringData")
			{
				var selectedRowData = e.RowData as ReportTextViewObjects;
				if (selectedRowData != null && (selectedRowData.Style == StyleType.heading1.ToString()))
				{
					e.Style.FontAttribute = FontAttributes.Bold;
				}
				else
				{
					e.Style.FontAttribute = FontAttributes.None;
				}
				if (selectedRowData != null)
				{
					if (selectedRowData.Style == "NewRecord")
					{
						e.Style.ForegroundColor = Color.Red;
					}
					else if (selectedRowData.Style == "SenHeading" || selectedRowData.Style == "EventHeading")
					{
						e.Style.ForegroundColor = Color.Purple;
					}
					
				}
			}
			e.Handled = true;
		}
		/// <summary>
		/// Each keystroke updates SearchText, which also switches the find buttons on or off.
		/// </summary>
		private void searchText_TextChanged(object sender, TextChangedEventArgs e)
		{
			SearchText = e.NewTextValue;
		}

		private void textGrid_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
		{
			// This stores the selected grid row, as a match does, so the next forward search
			// starts at the row after it and the backward search at the row before it.
			SearchIndex = textGrid.SelectedIndex;
		}
		/// <summary>
		/// Converts the slider value to a row: with 117 rows, a value of 17 scrolls row 100 to the
		/// top.
		/// </summary>
		private void SfRangeSlider_ValueChanging(object sender, Syncfusion.SfRangeSlider.XForms.ValueEventArgs e)
		{
			try
			{
				textGrid.ScrollToRowIndex(datagridRowCount - (int)e.Value, true, ScrollToPosition.Start);
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Does nothing until SetBusyIndicator has supplied an indicator; the stack layout is
		/// hidden together with it.
		/// </summary>
		void HideBusyIndicator()
		{
			if (_busyIndicator != null)
			{
				_busyIndicator.IsBusy = false;
				_busyIndicator.IsVisible = false;
				_busyStackLayout.IsVisible = false;
			}
		}
		void ShowBusyIndicator()
		{
			if (_busyIndicator != null)
			{
				_busyIndicator.IsVisible = true;
				_busyIndicator.IsBusy = true;
				_busyStackLayout.IsVisible = true;
			}
		}

		/// <summary>
		/// Shows the supplied indicator at once and keeps it for later calls; HideBusyIndicator
		/// must run to hide it.
		/// </summary>
		public void SetBusyIndicator(SfBusyIndicator busyIndicator, BusyIndicatorStackLayout busyStackLayout)
		{
			busyIndicator.IsVisible = true;
			busyIndicator.IsBusy = true;
			_busyIndicator = busyIndicator;
			_busyStackLayout = busyStackLayout;
		}

		/// <summary>
		/// Requires a prior LoadReportData, since it reads the main page view model. It creates a
		/// new settings page, copies the picker selection, sensors and records into the settings
		/// view model, fills trip-wise or sensor settings, then shows the popup on the main thread.
		/// </summary>
		private async void TextReportReportSettings_Tapped(object sender, EventArgs e)
		{
			ShowBusyIndicator();
			_textReportSettingsPhone = new TextReportSettingsPhone();
			InitializeSettingsPopup();
			_textReportSettingsViewModel.SelectedReportIndex = reportTypePicker.SelectedIndex;
			_textReportSettingsViewModel.Sensors = _currentReportMainPageVM.Sensors;
			var selectedReportType = _currentReportMainPageVM.ReportTypes.Find(x => x == reportTypePicker.SelectedItem.ToString());
			ReportTypeTemplate selectedTemplate = _currentReportMainPageVM.ReportTypesMapping[selectedReportType];
			_textReportSettingsViewModel.AllRecords = _currentReportMainPageVM.Records;

			// Cleared so that closing the popup without pressing Accept does not reload the
			// report.
			AcceptButtonCustomCommand.IsAcceptedByUser = false;
			if (selectedTemplate == ReportTypeTemplate.TripwiseReport)
			{
				if (_textReportSettingsViewModel.TripWiseReportViewModel == null)
					_textReportSettingsViewModel.TripWiseReportViewModel = new TripWiseReportViewModel();
				_textReportSettingsViewModel.TripWiseReportViewModel.PopulateCreateReport(ReportTemplateTypes.TripwiseRecords, _textReportSettingsViewModel.AllRecords);
			}
			else
			{
				// Non-trip-wise settings are filled on a background task, followed by the sensor
				// list refresh and default sensor selection in that order.
				await Task.Run(() =>
				{
					_textReportSettingsViewModel.PopulateCreateReport(false, _currentReportMainPageVM.Sensors, selectedTemplate, _currentReportMainPageVM.DateOfFirstRecord, _currentReportMainPageVM.DateOfLastRecord, _currentReportMainPageVM.LastTripStartDate, _isNewFile, _textReportSettingsViewModel.IsAcceptedByUser, true);
					_textReportSettingsViewModel.RefreshSensorList(selectedTemplate, _textReportSettingsViewModel.IsAcceptedByUser);
					_textReportSettingsViewModel.LoadDefaultSensorsToSelectedList();
				});
			}
			Device.BeginInvokeOnMainThread(() =>
			{
				_textReportSettingsPhone.InitializeSettings();
				// The popup is sized to 95 percent of this control's height.
				settingsPopup.PopupView.HeightRequest = this.Height * 0.95;
				if(Device.RuntimePlatform == "iOS")
				{ 
					settingsPopup.PopupView.WidthRequest = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo.Width * 0.45;
				}
				HideBusyIndicator();
				if (Device.RuntimePlatform == "iOS")
				{
					settingsPopup.PopupView.WidthRequest = this.Width * 0.45;
				}
				settingsPopup.IsVisible = true;
				settingsPopup.IsOpen = true;
				settingsPopup.Show(5, 5);
				_textReportSettingsPhone.Popup_Open();
			});
			
		}
		/// <summary>
		/// The content template reads _textReportSettingsPhone each time it builds content, so it
		/// shows the settings page created by the latest tap.
		/// </summary>
		private void InitializeSettingsPopup()
		{
			if (_isSettingsPopupInitialized) return;
			_isSettingsPopupInitialized = true;
			settingsPopup.PopupView.HeaderTitle = "Text Report Settings";
			settingsPopup.PopupView.AppearanceMode = AppearanceMode.OneButton;
			settingsPopup.PopupView.BackgroundColor = Color.White;
			settingsPopup.PopupView.AcceptCommand = new AcceptButtonCustomCommand();
			settingsPopup.PopupView.ContentTemplate = new DataTemplate(() => _textReportSettingsPhone.Content);
		}
		private void ReportTypePicker_SelectionChanged(object sender, EventArgs e)
		{
			ReloadReport();
		}
		/// <summary>
		/// Reloads only when the settings page reports a valid sensor selection and the user
		/// pressed Accept.
		/// </summary>
		private void SettingsPopup_Closed(object sender, EventArgs e)
		{
			var _isValidSensorSelection = false;
			if (_textReportSettingsPhone != null)
			{
				_isValidSensorSelection = _textReportSettingsPhone.Popup_Closed();
			}
			this.settingsPopup.IsVisible = false;
			if (_isValidSensorSelection && AcceptButtonCustomCommand.IsAcceptedByUser)
				ReloadReport();
		}
		/// <summary>
		/// Maps the picker text to a report template, chooses the date range and asks the main page
		/// view model for either a trip-wise summary or sensor report data; a non-null result
		/// replaces the grid contents through LoadReportData.
		/// </summary>
		private async void ReloadReport()
		{
			ShowBusyIndicator();
			var textReportSettingsViewModel = TextReportSettingsViewModel.GetInstance();
			textReportSettingsViewModel.SelectedReportIndex = reportTypePicker.SelectedIndex;
			// The picker text is looked up in the main view model's type list and mapped to the
			// template that drives the rest of the method.
			MappedReportType = _currentReportMainPageVM.ReportTypes.Find(x => x == reportTypePicker.SelectedItem.ToString());
			this.ReportType = _currentReportMainPageVM.ReportTypesMapping[MappedReportType];
			textReportSettingsViewModel.SelectedReportTypeTemplate = this.ReportType;
			DateTime startDate, endDate;
			// View-all uses the dates of the first and last record; otherwise the dates chosen in
			// the settings are used.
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
			if (textReportSettingsViewModel.SelectedReportTypeTemplate == ReportTypeTemplate.TripwiseReport)
			{
				if (textReportSettingsViewModel.TripWiseReportViewModel == null)
				{
					var _tripWise = new TripWiseReportViewModel();
					textReportSettingsViewModel.TripWiseReportViewModel = _tripWise;
					_tripWise.PopulateCreateReport(ReportTemplateTypes.TripwiseRecords, textReportSettingsViewModel.AllRecords);
					// The first trip event is selected by default; a null event list leaves the
					// date null.
					_tripWise.SelectedDate = _tripWise.RTDEventsList?[0];
				}
				var response = _currentReportMainPageVM.ProcessTripwiseSummary( textReportSettingsViewModel.TripWiseReportViewModel);
				// A null response leaves the previous report in the grid.
				if (response != null)
					LoadReportData(response.Header, response.TextViewObjetcs, _currentReportMainPageVM,  _isNewFile);
			}
			else
			{
				var sensorsToSend = textReportSettingsViewModel.GetSelectedSensorsList();
				// With no sensors selected the user is alerted and the method returns early,
				// hiding the busy indicator itself.
				if (sensorsToSend.Count == 0)
				{
					await messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Report_VIEW_DATA_SelectSensorsMessage, IconType.Alert);
					HideBusyIndicator();
					return;
				}
				
				List<DCXSensorCfg> sendSensorListBegins = new List<DCXSensorCfg>();
				sendSensorListBegins = GetOriginalSensorConfigText(textReportSettingsViewModel, sensorsToSend);

                // The controller set point option is passed along with the sorted sensor
                // configurations.
                var reportResponse = await _currentReportMainPageVM.ProcessReportData(textReportSettingsViewModel.SelectedReportTypeTemplate, startDate, endDate, sendSensorListBegins, textReportSettingsViewModel.IncludeControllerSetPoint, null);
                if (reportResponse != null)
                    LoadReportData(reportResponse.ReportHeaderInstance, reportResponse.ReportTextViewObjects,_currentReportMainPageVM,_isNewFile);
            }
			HideBusyIndicator();
			
		}
		/// <summary>
		/// For each selected sensor, takes the first entry in SensorsInput with the same SensorID,
		/// drops sensors without a match and sorts the result by DispOrder. For example, selected
		/// IDs 3 and 1 with display orders 2 and 1 come back as 1 then 3.
		/// </summary>
		private List<DCXSensorCfg> GetOriginalSensorConfigText(TextReportSettingsViewModel textReportSettingsViewModel, List<DCXSensorCfg> listTobeSend)
		{
			List<DCXSensorCfg> sendSensorListBegins = new List<DCXSensorCfg>();

			foreach (DCXSensorCfg item in listTobeSend)
			{
				int index = textReportSettingsViewModel.SensorsInput.FindIndex(x => x.SensorID == item.SensorID);

				if (index != -1)
				{
					sendSensorListBegins.Add(textReportSettingsViewModel.SensorsInput[index]);
				}
			}
			sendSensorListBegins = sendSensorListBegins.OrderBy(x => x.DispOrder).ToList();
			return sendSensorListBegins;
		}
	}
}
