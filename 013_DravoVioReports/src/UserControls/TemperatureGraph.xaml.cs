/*
 * Plots temperature readings as Syncfusion fast line series: one series for the set point and one
 * for each selected sensor, with zoom, pan and trackball behaviours and two popups for Y-scale and
 * time-scale settings. SetValuesForGraph stores the request and sensor lists, and LoadGraph then
 * builds the chart. LoadGraph picks the left Y range from the data, counts readings into several
 * time windows through CalculatePoints, and binds each sensor's readings to its own series. When
 * an accepted popup closes, its view model is read and applied to the vertical axis or to the
 * horizontal AutoScrollingDelta, using those window counts. A busy indicator handed in through
 * SetBusyIndicator stays up until the chart creates a legend item or a popup timer finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.ReportingEngine;
using DravoVio.Common.ReportClass;
using DravoVio.Common;
using DravoVio.OfflineServicesBase;
using System.Windows.Input;
using DravoVio.Reports.ViewModel;
using Syncfusion.SfChart.XForms;
using Syncfusion.SfBusyIndicator.XForms;

namespace DravoVio.Reports.UserControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemperatureGraph : ContentView, INotifyPropertyChanged
    {

        #region Variables

        /// <summary>
        /// Left and right axis bounds. LoadGraph and the Y-scale popup write the left pair into
        /// verticalAxis, while the right pair is only filled through ScaleAxis.
        /// </summary>
        private float MaxLeftYAxisValue = 0;

        private float MinLeftYAxisValue = 0;

        private float MaxRightYAxisValue = 0;

        private float MinRightYAxisValue = 0;

        ///For slider
        private double NumVisibleDates = 7;


        /// <summary>
        /// Holds "(°C)" or "(°F)", taken from ApplicationOptions.TemperatureUnit and appended to
        /// the Y-axis title.
        /// </summary>
        private string units = string.Empty;
        /// <summary>
        /// LoadGraph adds one entry for each reading matched to a series: the date text the first
        /// time a DisplayDate reading shows that day, otherwise an empty string, so the positions
        /// line up with the readings.
        /// </summary>
        private List<string> _datelabels = new List<string>();
        private List<Common.ReportClass.EventMessageData> _eventmsgs = new List<Common.ReportClass.EventMessageData>();
        /// <summary>
        /// Series i takes PointColor[i] and PointStyles[i], so series 0, the set point, is always
        /// cyan with a pentagon legend icon.
        /// </summary>
        private Color[] PointColor = { Color.Cyan, Color.Magenta, Color.Blue, Color.Green, Color.Maroon, Color.Black };
        private ChartLegendIcon[] PointStyles = { ChartLegendIcon.Pentagon, ChartLegendIcon.HorizontalLine, ChartLegendIcon.VerticalLine, ChartLegendIcon.Triangle, ChartLegendIcon.Circle, ChartLegendIcon.Hexagon };


        /// <summary>
        /// GetMinMaxvalues ignores readings below MIN_VALUE or above MAX_VALUE when it moves
        /// bounds; as floats these limits are about ±2.147e9.
        /// </summary>
        private const float MIN_VALUE = -1 * Int32.MaxValue;
        private const float MAX_VALUE = Int32.MaxValue;

        /// <summary>
        /// Holds the set point entry first, then each selected sensor; this order fixes series
        /// order, colour and legend icon.
        /// </summary>
        List<DCXSensorCfg> _selecSensors;
        List<GraphSensors> _newGraphSensors;
        GrenerateReportRequest _hdrftrInfo;
        private int _plottedPoints;
        private DCXParser parserInstance;

        /// <summary>
        /// PrevPointDate and VisibleDateCounter are running state for CalculatePoints. The counter
        /// rises each time a reading's timestamp differs from the one before, so it counts distinct
        /// consecutive timestamps rather than calendar days.
        /// </summary>
        DateTime PrevPointDate;

        int VisibleDateCounter;

        /// <summary>
        /// Readings whose counter is within NumVisibleDates; the total is divided by the sensor
        /// count after counting, giving points per sensor.
        /// </summary>
        int NoOfVisiblePoints;

        bool FoundLeftAxis = false, FoundRightAxis = false;

        /// <summary>
        /// yscalelower and yscaleupper are read only when yscalesel is true. Minvalue and Maxvalue
        /// keep the data range from the last automatic scaling, so a user bound equal to a data
        /// extreme can be padded by seedValue.
        /// </summary>
        float yscalelower, yscaleupper;
        float Maxvalue, Minvalue, seedValue;
        int PointsCount;
        bool yscalesel = false;

        private double restrictZoomFactor = 1;

        /// <summary>
        /// Created when a popup opens and read back in PopupLayout_Closed once the user accepts.
        /// </summary>
        private GraphYScale graphYScale;
        private GraphYScaleViewModel graphYScaleViewModel;
        private TimeScaleViewModel timeScaleViewModel;

        /// <summary>
        /// Set by SetValuesForGraph and used by the parameterless LoadGraph and by
        /// ReCalculateVisiblePoints, so SetValuesForGraph has to run before either.
        /// </summary>
        private GrenerateReportRequest _request;
        private List<DCXSensorCfg> _SelectedSensors;
        private List<GraphSensors> _SensorsList;

        /// <summary>
        /// Totals summed over all sensors for readings whose timestamp counter is within 7, 15, 30,
        /// 60 or 1, 90, 180 and 365; the time-scale popup divides each by the sensor count to get a
        /// scrolling delta.
        /// </summary>
        private int _SevenDaysPointsCount;
        private int _FifteenDaysPointsCount;
        private int _ThirtyDaysPointsCount;
        private int _SixtyDaysPointsCount;
        private int _OneDayPointsCount;
        private int _ThreeMonthsCount;
        private int _SixMonthsCount;
        private int _TwelveMonthsCount;


        #endregion

        #region Public Properties


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// XAML bindings reach these properties because the constructor makes this control its own
        /// BindingContext.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public string MappedReportType { get; set; } = string.Empty;

        GrenerateReportRequest inputRequest;
        List<DCXSensorCfg> selectedSensors;
        List<GraphSensors> sensorsList;

        public ChartSeriesCollection SeriesCollection { get; set; }

        private string headerText = string.Empty;

        public string HeaderText
        {
            get { return headerText; }
            // Writes the label directly as well as notifying, so the title is shown even without a
            // binding.
            set
            {
                this.lblReportTitle.Text = value;
                lblReportTitle.IsVisible = true;
                this.headerText = value;
                NotifyPropertyChanged("HeaderText");
            }

        }

        ChartTrackballBehavior chartTrackballBehavior;
        ChartZoomPanBehavior zoom;
        double zoomFactor;
        double zoomPosition;


        private bool _isTrackBallAvailable;

        public bool IsTrackBallAvailable
        {
            get { return _isTrackBallAvailable; }
            // Applies the new value at once through OnDisplayTrackBall, which does nothing until
            // LoadGraph has created the zoom and trackball behaviours.
            set
            {
                _isTrackBallAvailable = value;
                this.NotifyPropertyChanged("IsTrackBallAvailable");
                OnDisplayTrackBall(null);
            }
        }

        private bool _isLegendAvailable;

        public bool IsLegendAvailable
        {
            get { return _isLegendAvailable; }
            set
            {
                _isLegendAvailable = value;
                this.NotifyPropertyChanged("IsLegendAvailable");
            }
        }


        private ICommand showYScaleWindow;
        public ICommand ShowYScaleSettings
        {
            get
            {
                return this.showYScaleWindow;
            }
        }


        private ICommand showTimeScaleWindow;
        public ICommand ShowTimeScaleWindow
        {
            get
            {
                return this.showTimeScaleWindow;
            }
        }

        /// <summary>
        /// Records which popup was opened last; PopupLayout_Closed reads both flags to decide what
        /// to apply, and opening either popup sets one flag true and the other false.
        /// </summary>
        public bool IsTimeScaleSelected { get; set; }

        public bool IsYScaleSelected { get; set; }

        private string yAxisTitle = string.Empty;
        public string YAxisTitle
        {
            get { return this.yAxisTitle; }
            set
            {
                this.yAxisTitle = value;
                NotifyPropertyChanged("YAxisTitle");
            }
        }

        string previousDateLabel = string.Empty;
        /// <summary>
        /// primaryAxis_LabelCreated compares each label's day against this field to decide whether
        /// the label shows the full date or only the time.
        /// </summary>
        string previousDateLabelWithOutTimeStamp = string.Empty;
        string previousTimeStamp = string.Empty;

        #endregion

        public TemperatureGraph(DCXParser dCXParser)
        {
            InitializeComponent();
            parserInstance = dCXParser;
            SeriesCollection = new ChartSeriesCollection();
            showYScaleWindow = new DelegateCommand(OnShowYScaleWindow);
            showTimeScaleWindow = new DelegateCommand(OnShowTimeScaleWindow);
            popupLayout.Closed += PopupLayout_Closed;
            // Bindings in the XAML resolve against this control's own properties and commands.
            this.BindingContext = this;
            try
            {

                // UWP hides overlapping labels, keeps the interval fixed while zooming and loads
                // its image assets. Other platforms recompute intervals on zoom and show full
                // date-time labels.
                if (Device.RuntimePlatform == "UWP")
                {
                    popupLayout.PopupView.WidthRequest = 400;
                    popupLayout.PopupView.HeightRequest = 400;
                    primaryAxis.PlotOffset = 20;
                    primaryAxis.LabelsIntersectAction = AxisLabelsIntersectAction.Hide;
                    primaryAxis.EnableAutoIntervalOnZooming = false;
                    timeScaleImage.Source = ImageSource.FromFile("Assets/Time_Scale.png");
                    yScaleImage.Source = ImageSource.FromFile("Assets/Y_Scale.png");
                }
                else
                {
                    popupLayout.PopupView.WidthRequest = 400;
                    popupLayout.PopupView.HeightRequest = 400;
                    primaryAxis.EnableAutoIntervalOnZooming = true;
                    primaryAxis.LabelStyle = new ChartAxisLabelStyle() { LabelFormat = "dd MMM yyyy HH:mm" };
                }
                // The format "#00.00" gives at least two integer digits and two decimals, so 5.3
                // shows as 05.30.
                verticalAxis.LabelStyle = new ChartAxisLabelStyle() { LabelFormat = "#00.00" };
                this.IsLegendAvailable = true;
                // This runs before any behaviour exists, so the OnDisplayTrackBall call it
                // triggers returns early.
                this.IsTrackBallAvailable = false;


                // The busy indicator is hidden as soon as the chart builds a legend item, which
                // happens once series are in the chart.
                lineChart.LegendItemCreated += LineChart_LegendItemCreated;

            }
            catch (Exception)
            {
            }

            // Assigned outside the try so it is set even if the platform setup above threw.
            // PopupLayout_Closed checks AcceptButtonCustomCommand.IsAcceptedByUser to tell an
            // accept from a plain close.
            popupLayout.PopupView.AcceptCommand = new AcceptButtonCustomCommand();
        }

        public double RestrictZoomFactor
        {
            get { return this.restrictZoomFactor; }
            set
            {
                // Values above 0.75 are capped: 0.9 is stored as 0.75, while 0.5 is kept as it is.
                if (value > 0.75)
                {
                    this.restrictZoomFactor = 0.75;
                }
                else
                {
                    this.restrictZoomFactor = value;
                }

                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("RestrictZoomFactor"));
                }
            }
        }

        /// <summary>
        /// Hide the Busy indicator on LegendItemCreated
        /// </summary>
        private void LineChart_LegendItemCreated(object sender, ChartLegendItemCreatedEventArgs e)
        {
            HideBusyIndicator();
        }
        /// <summary>
        /// Hiding the busy indicator
        /// </summary>
        private void HideBusyIndicator()
        {
            // _busyIndicator stays null until SetBusyIndicator runs, so showing or hiding does
            // nothing before then; the stack layout is set in the same call.
            if (_busyIndicator != null)
            {
                _busyIndicator.IsBusy = false;
                _busyIndicator.IsVisible = false;
                _busyStackLayout.IsVisible = false;
            }
        }
        /// <summary>
        /// Showing the busy indicator
        /// </summary>
        private void ShowBusyIndicator()
        {
            if (_busyIndicator != null)
            {

                _busyIndicator.IsVisible = true;
                _busyIndicator.IsBusy = true;
                _busyStackLayout.IsVisible = true;
            }
        }


        /// <summary>
        /// Destroys created objects
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Changing HeightRequest by one asks the chart for a fresh layout; any failure is
                // swallowed.
                lineChart.HeightRequest = lineChart.HeightRequest + 1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Set the busy indicator
        /// </summary>
        /// <param name="busyIndicator">Busy Indicator For Temperature Graph</param>
        public void SetBusyIndicator(SfBusyIndicator busyIndicator, BusyIndicatorStackLayout busyStackLayout)
        {
            // Shows the indicator right away; it stays up until the chart creates a legend item or
            // a popup timer finishes.
            busyIndicator.IsVisible = true;
            busyIndicator.IsBusy = true;
            busyIndicator.Title = "Loading Temperature Graph...";
            _busyIndicator = busyIndicator;
            _busyStackLayout = busyStackLayout;
        }


        private BusyIndicatorStackLayout _busyStackLayout;
        private SfBusyIndicator _busyIndicator;

        #region SetValuesForGraph
        /// <summary>
        /// Holds local values of TemperatureGraph
        /// </summary>
        /// <param name="request">Generate ReportRequest</param>
        /// <param name="SelectedSensors">Selected Sensors</param>
        /// <param name="SensorsList">List of sensors</param>
        public void SetValuesForGraph(GrenerateReportRequest request, List<DCXSensorCfg> SelectedSensors, List<GraphSensors> SensorsList)
        {
            // Only stores the arguments; nothing is drawn until LoadGraph is called.
            _request = request;
            _SelectedSensors = SelectedSensors;
            _SensorsList = SensorsList;
        }
        #endregion
        #region LoadGraph
        /// <summary>
        /// Load temperature graph
        /// </summary>
        public void LoadGraph()
        {
            // Draws with a window of seven distinct timestamps, then applies the current trackball
            // setting to the newly created behaviours. The overload that takes arguments does not
            // do this second step.
            LoadGraph(_request, _SelectedSensors, _SensorsList, 7);
            OnDisplayTrackBall(null);
        }
        #endregion
        #region LoadGraph
        /// <summary>
        /// Loading the chart
        /// </summary>
        /// <param name="request">Generate Report Request</param>
        /// <param name="SelectedSensors">Selected sensors</param>
        /// <param name="SensorsList">List of sensors</param>
        /// <param name="visibleDateCounter">No.of Dates to be Visible in the Chart</param>
        public void LoadGraph(GrenerateReportRequest request, List<DCXSensorCfg> SelectedSensors, List<GraphSensors> SensorsList, double visibleDateCounter = 7)
        {
            // Steps run in order: reset the counters, pick the left Y range, count readings per
            // window, build the set point plus sensor list, then create and bind one
            // FastLineSeries per entry. Any exception is logged and the remaining steps are
            // skipped.
            try
            {

                // Series are cleared so each call starts from an empty plot.
                lineChart.Series.Clear();
                inputRequest = request;
                this.selectedSensors = SelectedSensors;
                this.sensorsList = SensorsList;
                VisibleDateCounter = 0;
                PrevPointDate = DateTime.MinValue;
                _SevenDaysPointsCount = 0;
                _FifteenDaysPointsCount = 0;
                _ThirtyDaysPointsCount = 0;
                _SixtyDaysPointsCount = 0;
                _OneDayPointsCount = 0;
                _ThreeMonthsCount = 0;
                _SixMonthsCount = 0;
                _TwelveMonthsCount = 0;
                NoOfVisiblePoints = 0;

                NumVisibleDates = visibleDateCounter;


                this._selecSensors = new List<DCXSensorCfg>();


                // With a user scale, only the padding step comes from ReCalcIncrements, and a
                // bound equal to the last automatic data extreme is pushed out by one step.
                // Example: lower 0 and upper 40 give a step of 2, and if the data minimum was 0
                // the axis starts at -2.
                if (yscalesel == true)
                {
                    ReCalcIncrements(yscalelower, yscaleupper, ref seedValue);
                    if (Minvalue == yscalelower)
                        MinLeftYAxisValue = yscalelower - seedValue;
                    else
                        MinLeftYAxisValue = yscalelower;

                    if (Maxvalue == yscaleupper)
                        MaxLeftYAxisValue = yscaleupper + seedValue;
                    else
                        MaxLeftYAxisValue = yscaleupper;
                }
                else
                {
                    // Min and Max over nullable values skip nulls and cover every entry, set point
                    // readings included. If every value is null, .Value throws and the catch below
                    // logs it.
                    var minValue = SensorsList.Min(x => x.SensorValue);
                    var maxValue = SensorsList.Max(x => x.SensorValue);

                    Minvalue = (float)minValue.Value;
                    Maxvalue = (float)maxValue.Value;

                    // Example: data from 2 to 38 gives a step of 2, so the axis runs from 0 to 40;
                    // data from 5 to 5 gives a step of 0.1 and an axis from 4.9 to 5.1.
                    CalcIncrements(Minvalue, Maxvalue, ref seedValue);

                    MinLeftYAxisValue = Minvalue - seedValue;
                    MaxLeftYAxisValue = Maxvalue + seedValue;
                }


                // Every sensor reading except the set point is walked in time order, so the
                // counters cover all selected sensors and are divided by the sensor count below.
                foreach (var pt in SensorsList)
                {
                    if (pt.SensorId != 0)
                        CalculatePoints(pt.SensorDt);
                }

                // A synthetic config for the set point series; SensorID 0 matches the set point
                // readings in SensorsList.
                DCXSensorCfg cfg = new DCXSensorCfg();
                cfg.Acronym = "SetPoint";
                cfg.Desc = "Setpoint";
                cfg.SensorID = 0;
                cfg.SensorValue = 0;


                // Only the first ID 0 entry is removed, and it is removed from the caller's own
                // list, so SelectedSensors.Count below is the number of real sensors. From the
                // parameterless LoadGraph this list is _SelectedSensors itself.
                if (SelectedSensors.Exists(x => x.SensorID == 0))
                {
                    SelectedSensors.RemoveAt(SelectedSensors.FindIndex(x => x.SensorID == 0));
                }



                // The set point goes first, so it becomes series 0 with the first colour and icon.
                _selecSensors.Add(cfg);
                foreach (DCXSensorCfg sensor in SelectedSensors)
                {
                    _selecSensors.Add(sensor);
                }

                _newGraphSensors = SensorsList;
                _hdrftrInfo = request;

                // Example: 3 sensors each reading at 10 shared timestamps, with NumVisibleDates 7,
                // count 21 readings, which gives 7 points per sensor.
                NoOfVisiblePoints = NoOfVisiblePoints / SelectedSensors.Count;

                if (Device.RuntimePlatform == "UWP")
                {
                    primaryAxis.LabelsIntersectAction = AxisLabelsIntersectAction.None;
                }

                this.units = ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius ? "(°C)" : "(°F)";
                // Produces titles such as "Temperature(°C)".
                this.YAxisTitle = "Temperature" + this.units;


                PointsCount = SensorsList.Count;

                // The date range comes from the first and last entries of the list, so it matches
                // the span of readings only when the list is in time order.
                HeaderText = string.Format 
                (
                    "{0} {1} {2} {3}\n            {4} - {5}", 
                    "Container:", _hdrftrInfo.ReportHeaderFooterInfo.ContainerID,
                    "Serial:", _hdrftrInfo.ReportHeaderFooterInfo.ContSerNum,
                    SensorsList[0].SensorDt.ToString("MMM dd,yyyy"),
                    (SensorsList[PointsCount - 1].SensorDt.ToString("MMM dd,yyyy"))
                );
                // Double-tap zoom is off and zooming works on both axes; selection zooming is
                // turned off only on UWP.
                zoom = new ChartZoomPanBehavior();

                zoom.EnableDoubleTap = false;

                zoom.ZoomMode = ZoomMode.XY;
                if (Device.RuntimePlatform == "UWP")
                {
                    zoom.EnableZooming = true;
                    zoom.EnableSelectionZooming = false;
                }

                // Shows floating labels for every series at the touched position.
                chartTrackballBehavior = new ChartTrackballBehavior();
                chartTrackballBehavior.ShowLabel = true;
                chartTrackballBehavior.ShowLine = true;
                chartTrackballBehavior.LabelDisplayMode = TrackballLabelDisplayMode.FloatAllPoints;


                // Each call adds a new zoom and trackball object, and the fields keep the newest
                // ones for OnDisplayTrackBall.
                lineChart.ChartBehaviors.Add(zoom);
                lineChart.ChartBehaviors.Add(chartTrackballBehavior);


                // Collects each _selecSensors entry's readings before they are bound to its
                // series.
                Dictionary<DCXSensorCfg, ObservableCollection<GraphSensors>> sensorCollection = new Dictionary<DCXSensorCfg, ObservableCollection<GraphSensors>>();

                List<FastLineSeries> fastLines = new List<FastLineSeries>();
                for (int i = 0; i < _selecSensors.Count; i++)
                {
                    sensorCollection[_selecSensors[i]] = new ObservableCollection<GraphSensors>();
                    var fastLineSeries = new FastLineSeries();
                    fastLineSeries.Label = _selecSensors[i].Acronym;
                    fastLineSeries.Color = PointColor[i];
                    fastLineSeries.XBindingPath = "SensorDateTime";
                    fastLineSeries.YBindingPath = "SensorValue";
                    fastLineSeries.EnableTooltip = true;
                    fastLineSeries.EnableAnimation = false;
                    fastLineSeries.EnableDataPointSelection = false;
                    fastLineSeries.LegendIcon = PointStyles[i];
                    // On UWP the stroke width stays at the library default.
                    if (Device.RuntimePlatform != "UWP")
                    {
                        fastLineSeries.StrokeWidth = 1;
                    }
                    fastLineSeries.ShowTrackballInfo = true;
                    fastLines.Add(fastLineSeries);
                }
                // Readings are matched by SensorId, so for k series and n readings the list is
                // scanned k times.
                for (int i = 0; i < _selecSensors.Count; i++)
                {
                    _plottedPoints = 0;
                    for (int j = 0; j < SensorsList.Count; j++)
                    {
                        if (SensorsList[j].SensorId == _selecSensors[i].SensorID)
                        {
                            string currentDateString = SensorsList[j].SensorDt.ToString("MMM dd,yyyy");
                            // A date label is added only for the first DisplayDate reading of each
                            // day; every other reading adds an empty placeholder.
                            if (SensorsList[j].DisplayDate && !_datelabels.Contains(currentDateString))
                            {
                                _datelabels.Add(currentDateString);
                            }
                            else
                            {
                                _datelabels.Add(string.Empty);
                            }
                            // Readings dated before the first list entry are left out; in a
                            // time-ordered list every matching reading passes.
                            if (DateTime.Compare(SensorsList[j].SensorDt, SensorsList[0].SensorDt) >= 0)
                            {
                                sensorCollection[_selecSensors[i]].Add(SensorsList[j]);
                            }
                        }
                    }

                    // The collected readings are copied into a plain List before binding.
                    List<GraphSensors> _graphSensors = new List<GraphSensors>();
                    foreach (var item in sensorCollection[_selecSensors[i]])
                    {
                        _graphSensors.Add(item);
                    }
                    // Notifications are suspended around assigning the source and adding the
                    // series, so the chart handles each change as one update.
                    fastLines[i].SuspendNotification();
                    fastLines[i].ItemsSource = _graphSensors;
                    fastLines[i].ResumeNotification();

                    lineChart.SuspendSeriesNotification();
                    lineChart.Series.Add(fastLines[i]);
                    lineChart.ResumeSeriesNotification();

                }


                // The initial window is the number of readings per sensor within the first 60
                // distinct timestamps; the visibleDateCounter argument does not affect it.
                var nPoints = this._SixtyDaysPointsCount / SelectedSensors.Count;
                

                lineChart.PrimaryAxis.AutoScrollingDelta = nPoints;
                // Raising HeightRequest by one asks for a new layout so the chart redraws with the
                // new series.
                lineChart.HeightRequest = lineChart.Height + 1;

                // Applies the left range chosen above; the Y-scale popup later starts from these
                // same values.
                verticalAxis.Minimum = MinLeftYAxisValue;
                verticalAxis.Maximum = MaxLeftYAxisValue;

                // The count is raised to at least 25 when the set point series, series 0, holds
                // more than 25 readings.
                if (NoOfVisiblePoints < 25 && sensorCollection[_selecSensors[0]].Count > 25)
                    NoOfVisiblePoints = 25;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.BugTrackerLogType, string.Format("Exception occured at loading of Temperature Graph {0}", ex.InnerException));

            }
        }




        #endregion

        /// <summary>
        /// Calculate points for loading slider range
        /// </summary>
        /// <param name="dateCurrentDate">Current date</param>
        private void CalculatePoints(DateTime dateCurrentDate)
        {
            try
            {
                // A reading dated DateTime.MinValue gives an empty time stamp. It adds to every
                // total whose threshold the current counter meets but does not move the counter;
                // any other date advances the counter when it differs from the previous one.
                string timeStamp = (dateCurrentDate != DateTime.MinValue) ? dateCurrentDate.ToString("hh:mm:ss") : string.Empty;

                if (timeStamp != string.Empty)
                {
                    // Example: three sensors read at one time and then again at a later time. The
                    // counter is 1 for the first three readings and 2 for the next three, so with
                    // NumVisibleDates 1 only the first three add to NoOfVisiblePoints.
                    if (PrevPointDate != dateCurrentDate)
                    {
                        PrevPointDate = dateCurrentDate;
                        ++VisibleDateCounter;
                    }

                    if (VisibleDateCounter <= NumVisibleDates)
                    {
                        ++NoOfVisiblePoints; //each point represents a time everyday. So, 1 date is equal to 1 time point.
                    }
                    // The thresholds are checked independently, so a reading with counter 5 adds
                    // to every total from 7 up to 365 but not to the one-day total.
                    if (VisibleDateCounter <= 30)
                    {
                        ++this._ThirtyDaysPointsCount;
                    }
                    if (VisibleDateCounter <= 15)
                    {
                        ++this._FifteenDaysPointsCount;
                    }
                    if (VisibleDateCounter <= 7)
                    {
                        ++this._SevenDaysPointsCount;
                    }
                    if (VisibleDateCounter <= 1)
                    {
                        ++this._OneDayPointsCount;
                    }
                    if (VisibleDateCounter <= 60)
                    {
                        ++this._SixtyDaysPointsCount;
                    }
                    if (VisibleDateCounter <= 90)
                    {
                        ++this._ThreeMonthsCount;
                    }
                    if (VisibleDateCounter <= 180)
                    {
                        ++this._SixMonthsCount;
                    }
                    if (VisibleDateCounter <= 365)
                    {
                        ++this._TwelveMonthsCount;
                    }

                }
                else
                {
                    // Same thresholds as above, but the counter stays put; before any real
                    // timestamp it is 0, so such readings count in every total.
                    if (VisibleDateCounter <= NumVisibleDates)
                    {
                        ++NoOfVisiblePoints; //each point represents a time everyday. So, 1 date is equal to 1 time point.
                    }
                    if (VisibleDateCounter <= 30)
                    {
                        ++this._ThirtyDaysPointsCount;
                    }
                    if (VisibleDateCounter <= 15)
                    {
                        ++this._FifteenDaysPointsCount;
                    }
                    if (VisibleDateCounter <= 7)
                    {
                        ++this._SevenDaysPointsCount;
                    }
                    if (VisibleDateCounter <= 1)
                    {
                        ++this._OneDayPointsCount;
                    }
                    if (VisibleDateCounter <= 60)
                    {
                        ++this._SixtyDaysPointsCount;
                    }
                    if (VisibleDateCounter <= 90)
                    {
                        ++this._ThreeMonthsCount;
                    }
                    if (VisibleDateCounter <= 180)
                    {
                        ++this._SixMonthsCount;
                    }
                    if (VisibleDateCounter <= 365)
                    {
                        ++this._TwelveMonthsCount;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void ScaleAxis(List<DCXSensorCfg> selectedsen, List<GraphSensors> List, bool isTempSensorsSelected)
        {
            // Temperature sensors widen the left bounds and all other sensors widen the right
            // bounds. The bounds start from the field values already held, so they can only grow
            // outward.
            bool LeastOneInRangeLeft = false, LeastOneInRangeRight = false;

            FoundLeftAxis = false; FoundRightAxis = false;

            foreach (DCXSensorCfg selectedsensor in selectedsen)
            {

                if (selectedsensor.IsTemp)
                {
                    FoundLeftAxis = true;
                    GetMinMaxvalues(selectedsensor, List, ref LeastOneInRangeLeft, ref MinLeftYAxisValue, ref MaxLeftYAxisValue);
                }
                else
                {
                    FoundRightAxis = true;
                    GetMinMaxvalues(selectedsensor, List, ref LeastOneInRangeRight, ref MinRightYAxisValue, ref MaxRightYAxisValue);
                }

            }


            if (FoundLeftAxis)
            {
                // With no non-null reading the left range collapses to 0, and the next check then
                // widens it.
                if (!LeastOneInRangeLeft)
                {
                    MaxLeftYAxisValue = 0;
                    MinLeftYAxisValue = 0;
                }
                // Example: both bounds at 5 give a max of 14 and a min of -5, and both at 0 give 9
                // and -10; the max is computed from the old min before the min changes.
                if (MaxLeftYAxisValue == MinLeftYAxisValue)
                {
                    MaxLeftYAxisValue = MinLeftYAxisValue + 9;
                    MinLeftYAxisValue = (MinLeftYAxisValue - 9) - 1;
                }

                MinLeftYAxisValue = (float)(MinLeftYAxisValue);
            }
        }

        private void GetMinMaxvalues(DCXSensorCfg selectedsensor, List<GraphSensors> Listsensor, ref bool LeastOneInRange, ref float fMin, ref float fMax)
        {
            float fValue;
            // Scans the whole list for this sensor's readings. Null values are skipped and do not
            // set LeastOneInRange.
            for (int index = 0; index < Listsensor.Count; index++)
            {
                if (Listsensor[index].SensorId == selectedsensor.SensorID)
                {
                    if (Listsensor[index].SensorValue != null)
                    {
                        LeastOneInRange = true;

                        fValue = (float)Listsensor[index].SensorValue;

                        /// Just an hack added to avoid overflow exception in WindowsPhone//
                        if ((fValue <= fMin) && (fValue >= MIN_VALUE))
                        {
                            fMin = fValue;
                        }
                        if ((fValue >= fMax) && (fValue <= MAX_VALUE))
                        {
                            fMax = fValue;
                        }
                    }
                }
            }
        }
        #region CalculateSeed
        /// <summary>
        /// Calculates the Seed Value for y axis
        /// </summary>

        private void ReCalcIncrements(float fMin, float fMax, ref float fIncrement)
        {
            // The step is a twentieth of the range rounded to two decimals, so 0 to 40 gives 2 and
            // 0 to 1 gives 0.05. fMin and fMax are value parameters, so only fIncrement reaches
            // the caller.
            float fIncMidRange = 0.000f;
            fIncMidRange = (fMax - fMin) / 20;
            fIncrement = (float)Math.Round(fIncMidRange, 2);

            // A range below 0.1 gives a step under 0.005, which rounds to 0 and falls back to 0.1.
            if (fIncrement == 0)
            {
                fIncrement = 0.1f;
                if ((int)(fMin / fIncrement) == fMin / fIncrement)
                    fMin = fMin - fIncrement;
                else
                    fMin = ((int)(fMin / fIncrement)) * fIncrement;
                fMax = fMin + fIncrement * 19;
            }

            if (Math.Round((fMax - fMin), 2) == 0.1)
            {
                if ((int)(fMin / fIncrement) == fMin / fIncrement)
                    fMin = fMin - fIncrement;
                else
                    fMin = ((int)Math.Round((fMin / fIncrement))) * fIncrement;

                fMax = fMin + fIncrement * 19;
            }
        }
        /// <summary>
        /// Calculates the Seed Value for y axis
        /// </summary>
        private void CalcIncrements(float fMin, float fMax, ref float fIncrement)
        {
            try
            {
                float fIncMidRange = 0.000f;
                float fRemainder = 0.000f;
                // An eighteenth of the range is rounded up to its whole part plus 1, 0.5, 0.25,
                // 0.1 or 0, depending on the fractional part. For example, 10/18 = 0.56 gives 1,
                // 5.4/18 = 0.3 gives 0.5, and 3.6/18 = 0.2 gives 0.25.
                fIncMidRange = (fMax - fMin) / 18;
                fRemainder = fIncMidRange - (int)fIncMidRange;
                if (fRemainder > 0.5)
                {
                    fIncrement = ((int)fIncMidRange) + 1;
                }
                else if (fRemainder > 0.25 & fRemainder <= 0.5)
                {
                    fIncrement = ((int)fIncMidRange) + 0.5F;
                }
                else if (fRemainder > 0.1 & fRemainder <= 0.25)
                {
                    fIncrement = ((int)fIncMidRange) + 0.25F;
                }
                else if (fRemainder > 0 & fRemainder <= 0.1)
                {
                    fIncrement = ((int)fIncMidRange) + 0.1F;
                }
                else
                {
                    fIncrement = ((int)fIncMidRange);
                }

                // A step of 0 happens when the range is an exact multiple of 18 below 18, or zero,
                // and is replaced by 0.1.
                if (fIncrement == 0)
                {
                    fIncrement = 0.1f;
                }

                // fMin and fMax are value parameters, so this snapping has no effect outside;
                // LoadGraph pads the bounds by fIncrement on its own.
                if ((int)(fMin / fIncrement) == fMin / fIncrement)
                    fMin = fMin - fIncrement;
                else
                    fMin = ((int)(fMin / fIncrement)) * fIncrement;
                fMax = fMin + fIncrement * 19;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region ReCalculateVisiblePoints
        /// <summary>
        /// Recalculates the no of visible points from the slider
        /// </summary>
        /// <param name="numVisibleDates">Number of visible dates</param>

        private void ReCalculateVisiblePoints(int numVisibleDates)
        {
            // Every total is reset here, since CalculatePoints increments all of them.
            _SevenDaysPointsCount = 0;
            _FifteenDaysPointsCount = 0;
            _ThirtyDaysPointsCount = 0;
            _SixtyDaysPointsCount = 0;
            _OneDayPointsCount = 0;
            _ThreeMonthsCount = 0;
            _SixMonthsCount = 0;
            _TwelveMonthsCount = 0;
            NumVisibleDates = numVisibleDates;
            NoOfVisiblePoints = 0;
            VisibleDateCounter = 0;

            // Walks the list stored by SetValuesForGraph and skips set point readings as LoadGraph
            // does, so dividing by _SelectedSensors.Count below gives points per sensor.
            for (int i = 0; i < _SensorsList.Count; i++)
            {
                if (_SensorsList[i].SensorId != 0)
                {
                    CalculatePoints(_SensorsList[i].SensorDt);
                }
            }



            NoOfVisiblePoints = NoOfVisiblePoints / _SelectedSensors.Count; //points are count of (number of sensor points * number of visible dates)
        }

        private void PopupLayout_Closed(object sender, EventArgs e)
        {
            // Only an accepted popup is applied; closing without accepting leaves the chart as it
            // was.
            if (AcceptButtonCustomCommand.IsAcceptedByUser == true)
            {
                popupLayout.StaysOpen = false;
                if (IsYScaleSelected == true)
                {
                    ShowBusyIndicator();
                    // The change is applied once, one second later, on a timer whose callback
                    // returns false; the busy indicator covers that wait.
                    Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                    {
                        if (graphYScaleViewModel.IsUserScaleSelected)
                        {
                            // User bounds also replace MinLeftYAxisValue and MaxLeftYAxisValue, so
                            // the next Y-scale popup opens with them.
                            verticalAxis.Maximum = MaxLeftYAxisValue = Convert.ToSingle(graphYScaleViewModel.UpperLimit);
                            verticalAxis.Minimum = MinLeftYAxisValue = Convert.ToSingle(graphYScaleViewModel.LowerLimit);
                        }
                        else
                        {
                            // The automatic scale writes NaN to both axis bounds; the bound fields
                            // keep their previous values.
                            verticalAxis.Minimum = double.NaN;
                            verticalAxis.Maximum = double.NaN;
                        }
                        HideBusyIndicator();
                        return false;
                    });
                }

                if (IsTimeScaleSelected == true)
                {
                    ShowBusyIndicator();
                    Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                    {

                        primaryAxis.AutoScrollingMode = ChartAutoScrollingMode.Start;

                        int intNumVisibleDates = 0;

                        // A custom count recounts the points for that many distinct timestamps and
                        // uses the result as the delta. Presets reuse the totals from the last
                        // counting pass divided by the sensor count, so 70 seven-window readings
                        // over 2 sensors give a delta of 35.
                        if (timeScaleViewModel.IsUserInputSelected == true)
                        {
                            intNumVisibleDates = timeScaleViewModel.SelectedValue;
                            ReCalculateVisiblePoints(intNumVisibleDates);
                            lineChart.PrimaryAxis.AutoScrollingDelta = NoOfVisiblePoints;
                        }
                        else if (timeScaleViewModel.IsUserScaleSelected == true)
                        {
                            if (timeScaleViewModel.SelectedScaleType.ScaleType == "1 Day/Window")
                            {
                                lineChart.PrimaryAxis.AutoScrollingDelta = _OneDayPointsCount / _SelectedSensors.Count;
                            }
                            else if (timeScaleViewModel.SelectedScaleType.ScaleType == "7 Days/Window")
                            {
                                intNumVisibleDates = 7;
                                lineChart.PrimaryAxis.AutoScrollingDelta = _SevenDaysPointsCount / _SelectedSensors.Count;
                            }
                            else if (timeScaleViewModel.SelectedScaleType.ScaleType == "15 Days/Window")
                            {
                                intNumVisibleDates = 15;
                                lineChart.PrimaryAxis.AutoScrollingDelta = _FifteenDaysPointsCount / _SelectedSensors.Count;
                            }
                            else if (timeScaleViewModel.SelectedScaleType.ScaleType == "30 Days/Window")
                            {
                                intNumVisibleDates = 30;
                                lineChart.PrimaryAxis.AutoScrollingDelta = _ThirtyDaysPointsCount / _SelectedSensors.Count;
                            }
                            else if (timeScaleViewModel.SelectedScaleType.ScaleType == "2 Mons/Window")
                            {
                                lineChart.PrimaryAxis.AutoScrollingDelta = _SixtyDaysPointsCount / _SelectedSensors.Count;
                            }
                            else if (timeScaleViewModel.SelectedScaleType.ScaleType == "3 Mons/Window")
                            {
                                lineChart.PrimaryAxis.AutoScrollingDelta = _ThreeMonthsCount / _SelectedSensors.Count;
                            }
                            else if (timeScaleViewModel.SelectedScaleType.ScaleType == "6 Mons/Window")
                            {
                                lineChart.PrimaryAxis.AutoScrollingDelta = _SixMonthsCount / _SelectedSensors.Count;
                            }
                            else if (timeScaleViewModel.SelectedScaleType.ScaleType == "12 Mons/Window")
                            {
                                lineChart.PrimaryAxis.AutoScrollingDelta = _TwelveMonthsCount / _SelectedSensors.Count;
                            }

                        }

                        // The height nudge forces a relayout so the new delta takes effect.
                        lineChart.HeightRequest = lineChart.HeightRequest + 1;
                        HideBusyIndicator();
                        return false;
                    });
                }
            }
        }

        private void OnShowYScaleWindow(object obj)
        {
            try
            {
                // Marks the Y-scale popup as the one to apply when the popup closes.
                this.IsTimeScaleSelected = false;
                this.IsYScaleSelected = true;
                this.popupLayout.PopupView.HeaderTitle = "Y Scale";
                popupLayout.IsOpen = true;
                this.graphYScale = new GraphYScale();
                // The popup shows GraphYScale's content, and its view model is prefilled with the
                // current left bounds, which PopupLayout_Closed reads back.
                this.graphYScaleViewModel = ((GraphYScaleViewModel)this.graphYScale.BindingContext);
                popupLayout.PopupView.ContentTemplate = new DataTemplate(() =>
                { return this.graphYScale.Content; });
                this.graphYScaleViewModel.LowerLimit = MinLeftYAxisValue.ToString();
                this.graphYScaleViewModel.UpperLimit = MaxLeftYAxisValue.ToString();
                this.popupLayout.StaysOpen = true;
                this.popupLayout.PopupView.ShowCloseButton = true;
                this.popupLayout.Show();
            }
            catch (Exception)
            {

            }
        }

        private void OnShowTimeScaleWindow(object obj)
        {
            try
            {
                this.IsTimeScaleSelected = true;
                this.IsYScaleSelected = false;
                this.popupLayout.PopupView.HeaderTitle = "Time Scale";
                popupLayout.IsOpen = true;

                var timeScale = new TimeScale();
                popupLayout.PopupView.ContentTemplate = new DataTemplate(() =>
                { return timeScale.Content; });
                // Kept so PopupLayout_Closed can read the chosen input or preset; this popup opens
                // at the touch point rather than centred.
                this.timeScaleViewModel = ((TimeScaleViewModel)timeScale.BindingContext);
                this.popupLayout.StaysOpen = true;
                this.popupLayout.PopupView.ShowCloseButton = true;
                this.popupLayout.ShowAtTouchPoint();
            }
            catch (Exception)
            {

            }
        }

        private void primaryAxis_LabelCreated(object sender, ChartAxisLabelEventArgs e)
        {
            try
            {
                DateTime labelDateTime;

                // Labels that parse as dates are rewritten. The first label of each calendar day
                // shows the full date, and later labels on the same day show only HH:mm; for
                // example, labels at 22:00 and 23:00 followed by 01:00 the next day show the full
                // date and time, then "23:00", then the new full date.
                if (e.LabelContent != null && DateTime.TryParse(e.LabelContent, out labelDateTime))
                {
                    string currentDateString = string.Empty;
                    string currentDateWithOutTimeStampString = string.Empty;

                    // On iOS the full label shows the date only.
                    if ("iOS" == Device.RuntimePlatform)
                    {
                        currentDateWithOutTimeStampString = string.Format("{0:MMM dd,yyyy}", labelDateTime);
                        currentDateString = string.Format("{0: dd/MM/yyyy}", labelDateTime);
                    }
                    else
                    {
                        currentDateWithOutTimeStampString = string.Format("{0:MMM dd,yyyy}", labelDateTime);
                        currentDateString = string.Format("{0:dd-MM-yyyy HH:mm}", labelDateTime);
                    }



                    // The remembered day carries over between redraws, so after a zoom the first
                    // label shows the full date only if its day differs from the last label
                    // formatted before.
                    if (previousDateLabelWithOutTimeStamp != currentDateWithOutTimeStampString)
                    {
                        e.LabelContent = currentDateString;
                        previousDateLabel = currentDateString;
                        previousDateLabelWithOutTimeStamp = currentDateWithOutTimeStampString;
                    }
                    else
                    {
                        e.LabelContent = string.Format("{0:HH:mm}", labelDateTime);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void OnDisplayTrackBall(object obj)
        {
            // Both behaviours are created in LoadGraph; before that, this method does nothing.
            if (zoom == null)
                return;

            if (this.chartTrackballBehavior == null)
                return;

            // Trackball and zoom/pan exclude each other: with the trackball on, zooming and
            // panning are off and the trackball is shown at 0,0. UWP also switches the trackball
            // label and line on and off.
            if (Device.RuntimePlatform == "UWP")
            {
                if (IsTrackBallAvailable)
                {
                    zoom.EnablePanning = false;
                    zoom.EnableZooming = false;
                    this.chartTrackballBehavior.ShowLabel = true;
                    this.chartTrackballBehavior.ShowLine = true;
                    this.primaryAxis.ShowTrackballInfo = true;
                    this.chartTrackballBehavior.Show(0, 0);
                    this.chartTrackballBehavior.LabelDisplayMode = TrackballLabelDisplayMode.FloatAllPoints;
                }
                else
                {
                    zoom.EnableZooming = true;
                    zoom.EnablePanning = true;
                    this.chartTrackballBehavior.Hide();
                    this.chartTrackballBehavior.ShowLabel = false;
                    this.chartTrackballBehavior.ShowLine = false;
                    this.primaryAxis.ShowTrackballInfo = false;

                }
            }
            else
            {
                if (IsTrackBallAvailable)
                {
                    zoom.EnableZooming = false;
                    zoom.EnablePanning = false;
                    this.chartTrackballBehavior.Show(0, 0);
                    this.primaryAxis.ShowTrackballInfo = true;
                }
                else
                {
                    zoom.EnablePanning = true;
                    zoom.EnableZooming = true;
                    this.primaryAxis.ShowTrackballInfo = false;
                    this.chartTrackballBehavior.Hide();
                }
            }
        }

        #endregion

        void popupLayout_BindingContextChanged(object sender, EventArgs e)
        {
            // Keeps the popup bound to this control whenever its context changes.
            this.popupLayout.BindingContext = this;

        }

        void Handle_StateChanged(object sender, Syncfusion.XForms.Buttons.StateChangedEventArgs e)
        {
            // The checkbox's BindingContext is a legend item, and its series is shown or hidden;
            // an unchecked or null state hides the series.
            var series = ((sender as Syncfusion.XForms.Buttons.SfCheckBox).BindingContext as ChartLegendItem).Series;

            if (e.IsChecked == true)
            {
                series.IsVisible = true;
            }
            else
            {
                series.IsVisible = false;
            }
        }
    }
}
