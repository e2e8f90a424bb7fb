using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using System.Threading.Tasks;
using DravoVio.Common.Resources;
using DravoVio.ReportingEngine;
using Syncfusion.XForms.PopupLayout;
using DravoVio.OfflineServicesBase;
using DravoVio.CommonInterfaces;
using Syncfusion.SfChart.XForms;
using DravoVio.Reports.Helpers;
using DravoVio.Common;
using DravoVio.Reports.ViewModel;
using DravoVio.Reports.View.Phone;
using Syncfusion.SfBusyIndicator.XForms;

namespace DravoVio.Reports.UserControls
{
    /// <summary>
    /// A class that handles placement of the plotted values and axis on the chart
    /// </summary>
    public partial class LineGraphReport : ContentView
    {
        /// <summary>
        /// The no of visible dates
        /// </summary>
        private int NumVisibleDates = 7;

        /// <summary>
        /// The maximum left y axis value
        /// </summary>
        private float MaxLeftYAxisValue;

        /// <summary>
        /// The minimum left y axis value
        /// </summary>
        private float MinLeftYAxisValue;

        /// <summary>
        /// The maximum right y axis value
        /// </summary>
        private float MaxRightYAxisValue;

        /// <summary>
        /// The minimum right y axis value
        /// </summary>
        private float MinRightYAxisValue;

        /// <summary>
        /// The minimum value
        /// </summary>
        private const Single MIN_VALUE = -2147483648;

        /// <summary>
        /// The maximum value
        /// </summary>
        private const Single MAX_VALUE = +2147483647;

        /// <summary>
        /// The units
        /// </summary>
        private string units = string.Empty;

        /// <summary>
        /// The selec sensors
        /// </summary>
        private List<DCXSensorCfg> _selecSensors;

        /// <summary>
        /// The new graph sensors
        /// </summary>
        private List<GraphSensors> _newGraphSensors;

        /// <summary>
        /// The _datelabels
        /// </summary>
        private List<string> _datelabels = new List<string>();

        /// <summary>
        /// The _plotted points
        /// </summary>
        private int _plottedPoints;

        /// <summary>
        /// The parser instance
        /// </summary>
        private DCXParser parserInstance;

        /// <summary>
        /// The previous point date
        /// </summary>
        private DateTime PrevPointDate;

        /// <summary>
        /// The visible date counter
        /// </summary>
        private int VisibleDateCounter;

        /// <summary>
        /// The no of visible points
        /// </summary>
        private int NoOfVisiblePoints;

        /// <summary>
        /// The FOUND left axis
        /// </summary>
        private bool FoundLeftAxis;

        /// <summary>
        /// The FOUND right axis
        /// </summary>
        private bool FoundRightAxis;

        /// <summary>
        /// The zoom
        /// </summary>
        private ChartZoomPanBehavior zoom;

        /// <summary>
        /// The chart trackball behavior
        /// </summary>
        private ChartTrackballBehavior chartTrackballBehavior;

        /// <summary>
        /// The _message service
        /// </summary>
        private IMessageBoxService _messageService;

        /// <summary>
        /// The _current report main page view model
        /// </summary>
        private ReportMainPageViewModel _currentReportMainPageViewModel;

        /// <summary>
        /// The _graph report settings view model
        /// </summary>
        private GraphReportSettingsViewModel _graphReportSettingsViewModel;

        /// <summary>
        /// The _graph report settings phone
        /// </summary>
        private GraphReportSettingsPhone _graphReportSettingsPhone;

        /// <summary>
        /// The _is new file
        /// </summary>
        private bool _isNewFile;

        /// <summary>
        /// The _ selected sensors
        /// </summary>
        private List<DCXSensorCfg> _SelectedSensors;

        /// <summary>
        /// The _busy indicator
        /// </summary>
        private SfBusyIndicator _busyIndicator;

        /// <summary>
        /// The _busy indicator stack layout
        /// </summary>
        private BusyIndicatorStackLayout _busyIndicatorStackLayout;

        /// <summary>
        /// The _process response
        /// </summary>
        private GenereateReportProcessResponse _processResponse;

        /// <summary>
        /// The header text
        /// </summary>
        private string headerText = string.Empty;

        /// <summary>
        /// Gets or sets the type of the mapped report.
        /// </summary>
        /// <value>
        /// The type of the mapped report.
        /// </value>
        public string MappedReportType { get; set; } = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="LineGraphReport" /> class.
        /// </summary>
        /// <param name="dCXParser">The d cx parser.</param>
        public LineGraphReport(DCXParser dCXParser)
        {
            InitializeComponent();

            this.parserInstance = dCXParser;

            this.SeriesCollection = new ChartSeriesCollection();


            _messageService = Xamarin.Forms.DependencyService.Get<IMessageBoxService>();
            this.BindingContext = this;
            // The catch below swallows any failure here, so the popup size, the Closed handler and
            // the legend handler can be left unset without any error.
            try
            {

                // On UWP the date axis gets a fixed interval of 1 and no auto interval on zoom.
                // The other platforms keep the XAML settings and get a label format for the date
                // axis and the Y axis instead.
                if (Device.RuntimePlatform == "UWP")
                {
                    this.primaryAxis.AutoScrollingMode = ChartAutoScrollingMode.Start;
                    this.primaryAxis.PlotOffset = 20;
                    this.primaryAxis.LabelsIntersectAction = AxisLabelsIntersectAction.Rotate90;
                    this.primaryAxis.Interval = 1;
                    this.primaryAxis.EnableAutoIntervalOnZooming = false;
                    this.yAxis.RangePadding = NumericalPadding.Round;
                }
                else
                {
                    this.primaryAxis.LabelsIntersectAction = AxisLabelsIntersectAction.Rotate90;
                    this.lineChart.Title = new ChartTitle
                    {
                        TextColor = Color.Black,
                        TextAlignment = TextAlignment.Center
                    };

                    this.primaryAxis.LabelStyle = new ChartAxisLabelStyle()
                    {
                        LabelFormat = "dd MMM yyyy HH:mm"
                    };

                    this.primaryAxis.ShowMajorGridLines = true;
                    this.yAxis.LabelStyle = new ChartAxisLabelStyle() { LabelFormat = "#00.00" };
                }

                this.popupLayout.PopupView.WidthRequest = 400;
                this.popupLayout.PopupView.HeightRequest = 400;
                this.popupLayout.Closed += PopupLayout_Closed;
                this.lineChart.LegendItemCreated += LineChart_LegendItemCreated;
                // Replaced in GraphReportSettings_Tapped each time the popup is opened.
                popupLayout.PopupView.AcceptCommand = new AcceptButtonCustomCommand();
            }
            catch (Exception)
            {
            }

            this._graphReportSettingsViewModel = GraphReportSettingsViewModel.GetInstance();
        }

        /// <summary>
        /// Called when [back pressed].
        /// </summary>
        public void OnBackPressed()
        {
            // The view model and the settings page are released on back navigation. After this,
            // opening the settings popup again would fail on _currentReportMainPageViewModel until
            // SetValuesForGraph runs again.
            this._currentReportMainPageViewModel = null;
            if (this.popupLayout != null && this.popupLayout.IsOpen)
            {
                this.popupLayout.IsOpen = false;
            }

            this._graphReportSettingsPhone = null;
        }

        /// <summary>
        /// Handles the LegendItemCreated event of the LineChart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ChartLegendItemCreatedEventArgs"/> instance containing the event data.</param>
        private void LineChart_LegendItemCreated(object sender, ChartLegendItemCreatedEventArgs e)
        {
            // The busy indicator is hidden once the chart creates a legend item, which happens
            // after the series have been added.
            this.HideBusyIndicator();
        }

        /// <summary>
        /// Hides the busy indicator.
        /// </summary>
        private void HideBusyIndicator()
        {
            // Does nothing until SetBusyIndicator has run. The indicator and its stack layout are
            // always set together there.
            if (this._busyIndicator != null)
            {
                this._busyIndicator.IsBusy = false;
                this._busyIndicator.IsVisible = false;
                this._busyIndicatorStackLayout.IsVisible = false;
            }
        }

        /// <summary>
        /// Shows the busy indicator.
        /// </summary>
        private void ShowBusyIndicator()
        {
            if (this._busyIndicator != null)
            {
                this._busyIndicator.IsVisible = true;
                this._busyIndicator.IsBusy = true;
                this._busyIndicatorStackLayout.IsVisible = true;
            }
        }

        /// <summary>
        /// Whether the legend under the chart is shown.
        /// </summary>
        public bool IsLegendAvailable { get; set; } = true;

        /// <summary>
        /// The vertical axis title, with the temperature unit of the graph last loaded.
        /// </summary>
        public string YAxisTitle => "Temperature" + units;

        /// <summary>
        /// Gets or sets the header text.
        /// </summary>
        /// <value>
        /// The header text.
        /// </value>
        public string HeaderText
        {
            get
            {
                return this.headerText;
            }

            set
            {
                // Setting the header also makes the title label visible. The label starts hidden
                // in XAML.
                this.lblReportTitle.Text = value;
                this.lblReportTitle.IsVisible = true;
                this.headerText = value;
            }
        }

        /// <summary>
        /// Gets or sets the series collection.
        /// </summary>
        /// <value>
        /// The series collection.
        /// </value>
        public ChartSeriesCollection SeriesCollection { get; set; }

        /// <summary>
        /// The point color
        /// </summary>
        private Color[] PointColor =
            {
                Color.Cyan, Color.Magenta, Color.Blue, Color.Green, Color.Maroon, Color.BlueViolet
            };

        /// <summary>
        /// The point styles
        /// </summary>
        private ChartLegendIcon[] PointStyles =
            {
                ChartLegendIcon.DiamondSolidIcon, ChartLegendIcon.InvertedTriangleSolidIcon,
                ChartLegendIcon.PentagonSolidIcon, ChartLegendIcon.SquareSolidIcon,
                ChartLegendIcon.TriangleSolidIcon, ChartLegendIcon.HorizontalLine
            };

        /// <summary>
        /// Sets the busy indicator.
        /// </summary>
        /// <param name="busyIndicator">The busy indicator.</param>
        /// <param name="statckLayOut">The statck lay out.</param>
        public void SetBusyIndicator(SfBusyIndicator busyIndicator, BusyIndicatorStackLayout statckLayOut)
        {
            busyIndicator.IsVisible = true;
            busyIndicator.IsBusy = true;
            busyIndicator.Title = "Loading Graph...";
            this._busyIndicator = busyIndicator; this._busyIndicatorStackLayout = statckLayOut;
        }




        /// <summary>
        /// Sets the values for graph.
        /// </summary>
        /// <param name="processResponse">The process response.</param>
        /// <param name="selectedSensors">The selected sensors.</param>
        /// <param name="reportMainPageViewModel">The report main page view model.</param>
        /// <param name="isNewFile">if set to <c>true</c> [is new file].</param>
        public void SetValuesForGraph(GenereateReportProcessResponse processResponse, List<DCXSensorCfg> selectedSensors, ReportMainPageViewModel reportMainPageViewModel, bool isNewFile)
        {
            this._SelectedSensors = selectedSensors;
            this._currentReportMainPageViewModel = reportMainPageViewModel;
            this._isNewFile = isNewFile;
            this._processResponse = processResponse;

            // Convert.ToInt64 rounds the min and max to whole numbers before they are stored as
            // floats, so the right-axis range ends on integers. For example, 3.5 becomes 4.
            this.MinLeftYAxisValue = Convert.ToInt64(processResponse.ReportHandlerInstance.MinSensorValue);
            // Both axes start with the same overall min and max, because the response gives one
            // range for all sensors.
            this.MinRightYAxisValue = this.MinLeftYAxisValue;
            this.MaxRightYAxisValue = Convert.ToInt64(processResponse.ReportHandlerInstance.MaxSensorValue);
            this.MaxLeftYAxisValue = this.MaxRightYAxisValue;
        }

        /// <summary>
        /// Called on report load.
        /// </summary>
        public void LoadGraphUsingDictionary()
        {
            // Series, behaviors and annotations are cleared first because this method runs again
            // on every reload. Without the clear, zoom or trackball behaviors and event lines
            // would pile up.
            this.lineChart.Series.Clear();
            this.lineChart.ChartBehaviors.Clear();
            this.lineChart.ChartAnnotations.Clear();
            units = ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius ? "(°C)" : "(°F)";
            this.HeaderText = string.Format("{0} {1} {2} {3}\n           {4} - {5}", "Container:", this._processResponse.Request.ReportHeaderFooterInfo.ContainerID, "Serial:", this._processResponse.Request.ReportHeaderFooterInfo.ContSerNum, this._processResponse.Request.Startrecord.ToString("MMM dd,yyyy"), this._processResponse.Request.Endrecord.ToString("MMM dd,yyyy"));
            this.yAxis.Title.Text = "Temperature" + units;
            OnPropertyChanged(nameof(YAxisTitle));
            this.zoom = new ChartZoomPanBehavior();
            this.zoom.EnableDoubleTap = false;
            this.zoom.EnableDirectionalZooming = true;
            this.lineChart.ChartBehaviors.Add(zoom);
            this.chartTrackballBehavior = new ChartTrackballBehavior();
            this.chartTrackballBehavior.ShowLabel = true;
            this.chartTrackballBehavior.ShowLine = true;
            this.chartTrackballBehavior.LabelDisplayMode = TrackballLabelDisplayMode.FloatAllPoints;
            this.lineChart.ChartBehaviors.Add(this.chartTrackballBehavior);
            NumericalAxis rightAxis = null;
            // Series and annotations are added while notifications are suspended, so the chart
            // redraws once at ResumeSeriesNotification instead of once per series.
            this.lineChart.SuspendSeriesNotification();
            bool hasTemperatureSensor = _SelectedSensors.Exists(x => x.IsTemp);
            for (int j = 0; j < this._SelectedSensors.Count; j++)
            {
                // Sensors with no filtered data are skipped but still use up their index j.
                // Because color and icon come from j, skipping one sensor does not shift the
                // colors of the ones after it.
                if (_processResponse.ReportHandlerInstance._FilteredGraphSensorDataDictonary.ContainsKey((int)this._SelectedSensors[j].SensorID))
                {
                    FastLineSeries series = new FastLineSeries();
                    series.Label = this._SelectedSensors[j].Acronym;
                    // j must stay below 6, the length of PointColor and PointStyles. ReloadReport
                    // enforces that limit, but SetValuesForGraph accepts any list.
                    series.Color = PointColor[j];
                    series.XBindingPath = "SensorDateTime";
                    series.YBindingPath = "SensorValue";
                    series.EnableTooltip = true;
                    series.EnableAnimation = false;
                    series.EnableDataPointSelection = false;
                    series.LegendIcon = PointStyles[j];
                    series.StrokeWidth = 1;
                    series.EnableAntiAliasing = false;
                    series.ShowTrackballInfo = true;
                    if (Device.RuntimePlatform != "UWP")
                    {
                        series.StrokeWidth = 1;
                    }

                    // A non-temperature sensor moves to a second axis on the opposite side only
                    // when a temperature sensor is also plotted. Otherwise every series shares
                    // yAxis. SensorID 0 always stays on the left axis.
                    if (this._SelectedSensors[j].SensorID != 0 && !this._SelectedSensors[j].IsTemp && hasTemperatureSensor)
                    {
                        // One right axis is created lazily and shared by all non-temperature
                        // series. Its range is the overall min and max sensor values set in
                        // SetValuesForGraph.
                        if (rightAxis == null)
                        {
                            rightAxis = new NumericalAxis { OpposedPosition = true };
                            rightAxis.Minimum = this.MinRightYAxisValue;
                            rightAxis.Maximum = this.MaxRightYAxisValue;
                            rightAxis.RangePadding = NumericalPadding.Round;
                            rightAxis.ShowMajorGridLines = false;
                            rightAxis.LabelStyle = new ChartAxisLabelStyle() { LabelFormat = "#00.00" };
                        }

                        series.YAxis = rightAxis;
                    }

                    series.ItemsSource = _processResponse.ReportHandlerInstance._FilteredGraphSensorDataDictonary[(int)this._SelectedSensors[j].SensorID];
                    this.lineChart.Series.Add(series);
                }
            }

            if (this._graphReportSettingsViewModel.IsEventsToggled)
            {
                // Key -100 is read with the indexer, not with ContainsKey. If the dictionary lacks
                // that key, this line throws KeyNotFoundException instead of skipping the events,
                // so the handler must always add the key.
                List<GraphSensorData> tStoreOffList = _processResponse.ReportHandlerInstance._FilteredGraphSensorDataDictonary[-100];
                if (tStoreOffList != null && tStoreOffList.Count > 0)
                {
                    var temperatureOffEvents = new FastScatterSeries
                    {
                        XBindingPath = "SensorDateTime",
                        YBindingPath = "SensorValue",
                        ItemsSource = tStoreOffList,
                        IsVisibleOnLegend = false,
                        ShowTrackballInfo = true,
                        EnableTooltip = false,
                        Color = Color.Orange,
                        TrackballLabelTemplate = new DataTemplate(() =>
                        {
                            var label = new Label();
                            label.SetBinding(Label.TextProperty, "SensorMessage");
                            return label;
                        })
                    };
                    this.lineChart.Series.Add(temperatureOffEvents);
                }

                // Key -101 is read the same way and must also be present whenever events are
                // toggled on. Each entry becomes one red vertical "OFF" line at its timestamp.
                List<GraphSensorData> tOnEvents = _processResponse.ReportHandlerInstance._FilteredGraphSensorDataDictonary[-101];
                if (tOnEvents != null && tOnEvents.Count > 0)
                {
                    foreach (GraphSensorData log in tOnEvents)
                    {
                        var verticalLineAnnotation = new VerticalLineAnnotation
                        {
                            X1 = log.SensorDateTime,
                            StrokeColor = Color.Red,
                            Text = "OFF",
                            FillColor = Color.Red
                        };

                        verticalLineAnnotation.LabelStyle.TextColor = Color.Red;
                        this.lineChart.ChartAnnotations.Add(verticalLineAnnotation);
                    }
                }
            }

            this.lineChart.ResumeSeriesNotification();
            // Called last, after zoom and the trackball exist. It applies the current Values
            // toggle so the new chart matches the settings.
            this.OnDisplayTrackBall(null);
        }

        /// <summary>
        /// Called when [display track ball].
        /// </summary>
        /// <param name="obj">The object.</param>
        private void OnDisplayTrackBall(object obj)
        {
            // Returns while no graph has been loaded yet, because zoom and the trackball are only
            // created in LoadGraphUsingDictionary.
            if (this.zoom == null)
            {
                return;
            }

            if (this.chartTrackballBehavior == null)
            {
                return;
            }

            // Zoom and pan are turned off while values are shown and back on when they are hidden,
            // so the two never run at the same time. On UWP the trackball label, line and display
            // mode are also reset, because other platforms keep what LoadGraphUsingDictionary set.
            if (Device.RuntimePlatform == "UWP")
            {
                if (!this._graphReportSettingsViewModel.IsValuesToggled)
                {
                    this.zoom.EnableZooming = true;
                    this.zoom.EnablePanning = true;
                    this.chartTrackballBehavior.Hide();
                    this.chartTrackballBehavior.ShowLabel = false;
                    this.chartTrackballBehavior.ShowLine = false;
                    this.primaryAxis.ShowTrackballInfo = false;
                }
                else
                {
                    this.zoom.EnablePanning = false;
                    this.zoom.EnableZooming = false;
                    this.chartTrackballBehavior.ShowLabel = true;
                    this.chartTrackballBehavior.ShowLine = true;
                    this.primaryAxis.ShowTrackballInfo = true;
                    this.chartTrackballBehavior.Show(0, 0);
                    this.chartTrackballBehavior.LabelDisplayMode = TrackballLabelDisplayMode.FloatAllPoints;
                }
            }
            else
            {
                if (this._graphReportSettingsViewModel.IsValuesToggled)
                {
                    this.zoom.EnableZooming = false;
                    this.zoom.EnablePanning = false;
                    this.chartTrackballBehavior.Show(0, 0);
                    this.primaryAxis.ShowTrackballInfo = true;
                }
                else
                {
                    this.zoom.EnablePanning = true;
                    this.zoom.EnableZooming = true;
                    this.primaryAxis.ShowTrackballInfo = false;
                    this.chartTrackballBehavior.Hide();
                }
            }
        }

        /// <summary>
        /// Handles the Closed event of the PopupLayout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void PopupLayout_Closed(object sender, EventArgs e)
        {
            // Handles Closed event when view all data check box is unchecked
            if (this._graphReportSettingsViewModel.StartDate > this._graphReportSettingsViewModel.EndDate && !this._graphReportSettingsViewModel.ViewAllData)
            {
                this._messageService.Show(MessageResource.MessageBoxTitle, MessageResource.Report_VIEW_DATA_DateRangeMessage, IconType.Error);
                return;
            }
            this.popupLayout.IsOpen = false;

            // The chart reloads only when the accept command set this flag. A close without
            // accepting leaves the current chart as it is.
            if (AcceptButtonCustomCommand.IsAcceptedByUser)
            {
                this._graphReportSettingsPhone.PopupLayout_Closed();
                this.ReloadReport();
            }
        }

        /// <summary>
        /// Handles the BindingContextChanged event of the popupLayout control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void popupLayout_BindingContextChanged(object sender, EventArgs e)
        {
            // Resets the popup's binding context to this control whenever it changes, so bindings
            // such as YAxisTitle and IsLegendAvailable keep resolving against this control.
            this.popupLayout.BindingContext = this;
        }

        /// <summary>
        /// Handles the StateChanged event of the Handle control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Syncfusion.XForms.Buttons.StateChangedEventArgs"/> instance containing the event data.</param>
        private void Handle_StateChanged(object sender, Syncfusion.XForms.Buttons.StateChangedEventArgs e)
        {
            // Each legend checkbox is bound to a ChartLegendItem, and ticking or clearing it shows
            // or hides that series.
            ChartSeries series = ((sender as Syncfusion.XForms.Buttons.SfCheckBox).BindingContext as ChartLegendItem).Series;
            if (e.IsChecked == true)
            {
                series.IsVisible = true;
            }
            else
            {
                series.IsVisible = false;
            }
        }

        /// <summary>
        /// Handles the Tapped event of the GraphReportSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private async void GraphReportSettings_Tapped(object sender, EventArgs e)
        {
            this.ShowBusyIndicator();
            this._graphReportSettingsViewModel.Sensors = this._currentReportMainPageViewModel.Sensors;
            this._graphReportSettingsViewModel.AllRecords = this._currentReportMainPageViewModel.Records;
            // The flag is reset before each popup opens so that an earlier acceptance cannot
            // trigger a reload when this popup is dismissed.
            AcceptButtonCustomCommand.IsAcceptedByUser = false;
            // Preparing the sensor list and dates runs off the UI thread. The popup content is
            // then built back on the main thread, because its views must be created there.
            await Task.Run(() =>
            {
                this._graphReportSettingsViewModel.RefreshSensorList(ReportTypeTemplate.Line, this._graphReportSettingsViewModel.IsAcceptedByUser);
                this._graphReportSettingsViewModel.LoadDefaultSensorsToSelectedList();
                this._graphReportSettingsViewModel.PopulateCreateReport(
                              isForCustom: false,
                              sensors: this._currentReportMainPageViewModel.Sensors,
                              reportType: ReportTypeTemplate.Line,
                              DateOfFirstRecord: this._currentReportMainPageViewModel.DateOfFirstRecord,
                              DateOfLastRecord: this._currentReportMainPageViewModel.DateOfLastRecord,
                              lastTripStartDate: this._currentReportMainPageViewModel.LastTripStartDate,
                              isNewFile: this._isNewFile,
                              isAcceptedByUser: this._graphReportSettingsViewModel.IsAcceptedByUser,
                              isCallEnableContent: true);
            });
            Device.BeginInvokeOnMainThread(() =>
            {
                this._graphReportSettingsPhone = new GraphReportSettingsPhone();
                this._graphReportSettingsPhone.InitializeSettings();
                this.popupLayout.PopupView.HeaderTitle = "Graph Report Settings";
                // The popup height comes from the control's current Height, so the control must
                // already be laid out. For example, a height of 800 gives a popup height of 760.
                this.popupLayout.PopupView.HeightRequest = this.Height * 0.95;
                this.popupLayout.PopupView.AppearanceMode = AppearanceMode.OneButton;
                this.popupLayout.PopupView.BackgroundColor = Color.White;
                this.popupLayout.PopupView.AcceptCommand = new AcceptButtonCustomCommand();
                this.popupLayout.PopupView.ContentTemplate = new DataTemplate(() =>
                {
                    return this._graphReportSettingsPhone.Content;
                });

                this.HideBusyIndicator();
                this.popupLayout.IsVisible = true;
                this.popupLayout.IsOpen = true;
                this.popupLayout.PopupView.ShowCloseButton = true;
                this.popupLayout.ShowAtTouchPoint();
            });
        }

        /// <summary>
        /// When called, Re-Loads report. 
        /// </summary>
        private async void ReloadReport()
        {
            this.ShowBusyIndicator();
            DateTime StartDate;
            DateTime EndDate;
            // ViewAllData uses the first and last record dates of the loaded file, not the dates
            // chosen in the popup.
            if (this._graphReportSettingsViewModel.ViewAllData)
            {
                StartDate = this._currentReportMainPageViewModel.DateOfFirstRecord;
                EndDate = this._currentReportMainPageViewModel.DateOfLastRecord;
            }
            else
            {
                StartDate = this._graphReportSettingsViewModel.StartDate;
                EndDate = this._graphReportSettingsViewModel.EndDate;
            }

            bool IncludeControllerSetPoint = this._graphReportSettingsViewModel.IncludeControllerSetPoint;
            List<DCXSensorCfg> finalListToBeSend = this._graphReportSettingsViewModel.GetSelectedSensorsList();
            // An empty selection stops here with a message, before any data is processed or the
            // chart is cleared.
            if (finalListToBeSend.Count == 0)
            {
                this.HideBusyIndicator();
                await this._messageService.Show(MessageResource.MessageBoxTitle, MessageResource.Reports_VIEW_DATA_NoGraphData, IconType.Error);
                return;
            }

            List<DCXSensorCfg> listToBeSend = new List<DCXSensorCfg>();

            // Caps the series at five. PointColor and PointStyles hold six entries each and are
            // indexed by the sensor's position in the list, so a longer list would run past the
            // end of those arrays when the chart is built.
            if (finalListToBeSend.Count > 5)
            {
                // Take only 5
                finalListToBeSend.RemoveRange(5, finalListToBeSend.Count - 5);
            }

            // Get the Db models
            listToBeSend = this.GetOriginalSensorConfigGraph(finalListToBeSend);

            // The previous response is passed in and then replaced by the result.
            // SetValuesForGraph has to run after this so the axis range matches the new data.
            this._processResponse = await this._currentReportMainPageViewModel.ProcessReportData(
                  reportType: ReportTypeTemplate.Line,
                  dateOfFirstRecord: StartDate,
                  dateOfLastRecord: EndDate,
                  selectedSensorsList: listToBeSend,
                  includeControllerSetPoint: IncludeControllerSetPoint,
                  processResponse: this._processResponse);

            this.SetValuesForGraph(this._processResponse, listToBeSend, this._currentReportMainPageViewModel, this._isNewFile);
            // ProcessReportData is awaited, which may resume off the UI thread. The chart is
            // rebuilt on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                this.LoadGraphUsingDictionary();
                this.HideBusyIndicator();
            });
        }

        /// <summary>
        /// Gets the original sensor configuration graph.
        /// </summary>
        /// <param name="listTobeSend">The list tobe send.</param>
        /// <returns>List of sensor configuration.</returns>
        private List<DCXSensorCfg> GetOriginalSensorConfigGraph(List<DCXSensorCfg> listTobeSend)
        {
            List<DCXSensorCfg> copyList = new List<DCXSensorCfg>();
            foreach (DCXSensorCfg item in listTobeSend)
            {
                // Looks up each selected sensor by SensorID in SensorsInput and uses that instance
                // instead of the one passed in. Sensors with no match are dropped, so the result
                // can be shorter than the input, or empty.
                var data = this._graphReportSettingsViewModel.SensorsInput.FindIndex(x => x.SensorID == item.SensorID);
                if (data != -1)
                {
                    copyList.Add(this._graphReportSettingsViewModel.SensorsInput[data]);
                }
            }

            // Sorting by DispOrder fixes the series order, and so each series' color and legend
            // icon, no matter what order the settings screen returned the sensors in.
            copyList = copyList.OrderBy(x => x.DispOrder).ToList();
            return copyList;
        }
    }
}
