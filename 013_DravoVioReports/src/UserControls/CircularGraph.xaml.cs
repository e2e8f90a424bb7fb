/*
 * Draws the readings of selected sensors as filled polar area series in a Syncfusion chart, with
 * one series per selected sensor. Callers either pass a request, the sensor configurations and the
 * readings to LoadGraph, or store them with SetValuesForGraph and later call the parameterless
 * LoadGraph. Calling SetBusyIndicator first lets the view hide the caller's indicator once the
 * chart creates a legend item or loading throws. LoadGraph finds the value range, counts how many
 * readings span thirty display dates, builds the titles, and splits readings into per-sensor
 * collections bound to the series. A bound command toggles the legend and its button text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DravoVio.OfflineServicesBase;
using DravoVio.ReportingEngine;
using DravoVio.Common;
using Syncfusion.SfBusyIndicator.XForms;
using Syncfusion.SfChart.XForms;

namespace DravoVio.Reports.UserControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CircularGraph : ContentView, INotifyPropertyChanged
    {
        #region Constructor
        public CircularGraph()
        {
            InitializeComponent();

            displayLegend = new DelegateCommand(OnDisplayLegend);
            // Using the view itself as BindingContext lets the XAML bind to this view's own
            // properties and command.
            BindingContext = this;
            
            try
            {
                // On UWP the title goes in the separate label and the legend docks at the top.
                // Elsewhere a ChartTitle is created here, and the HeaderText setter later writes
                // into that object's Text.
                if (Device.RuntimePlatform == Device.UWP)
                {
                    circularChart.Legend.DockPosition = LegendPlacement.Top;
                    lblReportTitle.Margin = new Thickness(100, 00, 0, 0);
                }
                else
                {
                    circularChart.Title = new ChartTitle()
                    {
                        TextColor = Color.Black,
                        TextAlignment = TextAlignment.Center
                    };
                }


                // Any exception above is swallowed. In that case this subscription is skipped, so
                // the legend handler would never hide the busy indicator.
                circularChart.LegendItemCreated += CircularChart_LegendItemCreated;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Colours and legend icons are picked with the same index, so each series pairs the i-th
        /// colour with the i-th icon.
        /// </summary>
        Color[] PointColor = new Color[] { Color.Cyan, Color.Magenta, Color.Blue, Color.Green, Color.Maroon, Color.Black };
        ChartLegendIcon[] PointStyles = new[] { ChartLegendIcon.SeriesType, ChartLegendIcon.Circle, ChartLegendIcon.Diamond, ChartLegendIcon.Pentagon, ChartLegendIcon.Rectangle, ChartLegendIcon.Triangle };


        #endregion

        #region Properties
        bool showLegend = true;
        /// <summary>
        /// The text names the action the button will perform next, so it starts as "Legend Off"
        /// while the legend is shown.
        /// </summary>
        string displayLegendText = "Legend Off";


        public string MappedReportType { get; set; } = string.Empty;
        string headerText = string.Empty;
        private string yAxisTitle = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool ShowLegend
        {
            get
            {
                return showLegend;
            }
            set
            {
                showLegend = value;
                NotifyPropertyChanged("ShowLegend");
            }
        }
        public ICommand DisplayLegend
        {
            get
            {
                return displayLegend;
            }
        }
        public string DisplayLegendText
        {
            get
            {
                return displayLegendText;
            }
            set
            {
                displayLegendText = value;
                NotifyPropertyChanged("DisplayLegendText");
            }
        }
        /// <summary>
        /// The value is pushed straight into the UWP label or the chart title and is not stored in
        /// headerText, so the getter keeps returning the initial empty string.
        /// </summary>
        public string HeaderText
        {
            get
            {
                return headerText;
            }
            set
            {
                if (Device.RuntimePlatform == Device.UWP)
                {
                    lblReportTitle.Text = value;
                    lblReportTitle.IsVisible = true;
                }
                else
                {
                    circularChart.Title.Text = value;
                }
            }
        }
        public string YAxisTitle
        {
            get
            {
                return yAxisTitle;
            }
            set
            {
                yAxisTitle = value;
                NotifyPropertyChanged("YAxisTitle");
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Upper limit of date changes for which CalculatePoints still counts readings as visible.
        /// </summary>
        int _numVisibleDates = 30;

        /// <summary>
        /// Shows the indicator and keeps both references so the legend handler and the LoadGraph
        /// catch can hide them later. Those paths hide the layout whenever an indicator is set, so
        /// the layout must not be null when an indicator is given.
        /// </summary>
        public void SetBusyIndicator(SfBusyIndicator busyIndicator, BusyIndicatorStackLayout statckLayOut)
        {

            busyIndicator.IsVisible = true;
            busyIndicator.IsBusy = true;
            busyIndicator.Title = "Loading Graph...";
            _busyIndicator = busyIndicator;
            _busystatckLayOut = statckLayOut;
        }

        GrenerateReportRequest _request;
        List<DCXSensorCfg> _SelectedSensors;
        List<GraphSensors> _SensorsList;

        /// <summary>
        /// Only stores the arguments; nothing is drawn until the parameterless LoadGraph passes
        /// them on.
        /// </summary>
        public void SetValuesForGraph(GrenerateReportRequest request, List<DCXSensorCfg> SelectedSensors, List<GraphSensors> SensorsList)
        {
            _request = request;
            _SelectedSensors = SelectedSensors;
            _SensorsList = SensorsList;
        }

        public void LoadGraph()
        {
            LoadGraph(_request, _SelectedSensors, _SensorsList);
        }

        /// <summary>
        /// Fixes the legend button width at 120 and hands that same width back to the caller.
        /// </summary>
        public double GetMarginWith()
        {
            showlegendBtn.WidthRequest = 120;
            return showlegendBtn.WidthRequest;
        }

        public void LoadGraph(GrenerateReportRequest request, List<DCXSensorCfg> SelectedSensors, List<GraphSensors> SensorsList)
        {
            try
            {
                _hdrftrInfo = request;

                _newGraphSensors = SensorsList;
                _selecSensors = new List<DCXSensorCfg>();
                _selecSensors = SelectedSensors;


                // Readings with SensorId 0 are not counted toward the visible-date tallies.
                for (int i = 0; i < SensorsList.Count; i++)
                {
                    if (SensorsList[i].SensorId != 0)
                    {
                        CalculatePoints(SensorsList[i].SensorDt);
                    }
                }

                //now calculating based on the usage of the  customers , it may be 30 days or less upto the Container setup
                _thirtydaysSensors = new List<GraphSensors>();

                double? GraphDataSource1;
                double? GraphDataSource2;

                // Min and Max skip null values. If the list is empty or every value is null, they
                // return null, the float cast throws, and control goes to the catch below, which
                // hides the busy indicator.
                GraphDataSource1 = SensorsList.Min(x => x.SensorValue);
                GraphDataSource2 = SensorsList.Max(x => x.SensorValue);

                _graphMinvalue = (float)GraphDataSource1;
                _graphMaxvalue = (float)GraphDataSource2;

                // Example: if every reading in the first sensor group has DisplayDate set, the
                // thirtieth is at index 29. The count is then 29, and the header's end date comes
                // from SensorsList[28]. A result of 0 makes that index -1, which throws into the
                // catch.
                _noofPointsCount = GetDataPointfor30Days(30, SensorsList);

                float fIncrement = 0;
                // Widens the range to a 19-step grid. Only the adjusted min and max are kept, in
                // fields.
                CalcIncrements(ref _graphMinvalue, ref _graphMaxvalue, ref fIncrement);


                // The end date is read from the whole SensorsList at position count minus one, not
                // from a single sensor's readings.
                HeaderText = $"{"Container:"} { _hdrftrInfo.ReportHeaderFooterInfo.ContainerID} {"Serial:"} { _hdrftrInfo.ReportHeaderFooterInfo.ContSerNum}\n          {SensorsList[0].SensorDt.ToString("MMM dd,yyyy")} - {SensorsList[_noofPointsCount - 1].SensorDt.ToString("MMM dd,yyyy")}";
                string temTitle;
                // Any unit other than Celsius is labelled (F).
                temTitle = (ApplicationOptions.TemperatureUnit == TemperatureUnits.CELSIUS ? "(C)" : "(F)");
                YAxisTitle = "Temperature" + temTitle;
                
                Dictionary<DCXSensorCfg, ObservableCollection<GraphSensors>> graphSensors = new Dictionary<DCXSensorCfg, ObservableCollection<GraphSensors>>();
                List<PolarSeries> seriesList = new List<PolarSeries>();


                for (int i = 0; i < _selecSensors.Count; i++)
                {
                    graphSensors[_selecSensors[i]] = new ObservableCollection<GraphSensors>();

                    PolarSeries series = new PolarSeries();
                    // PointColor and PointStyles hold six entries each, so sensors beyond the
                    // sixth reuse them in order.
                    series.Color = PointColor[i % PointColor.Length];
                    series.Label = _selecSensors[i].Acronym;
                    series.XBindingPath = "SensorDt";
                    series.YBindingPath = "SensorValue";
                    series.EnableTooltip = true;
                    series.EnableAnimation = false;
                    series.EnableDataPointSelection = false;
                    series.LegendIcon = PointStyles[i % PointStyles.Length];
                    series.DrawType = PolarRadarSeriesDrawType.Area;
                    series.IsClosed = true;                    
                    series.DataMarker = new ChartDataMarker()
                    {
                        ShowMarker = true,
                        MarkerWidth = 5,
                        MarkerHeight = 5,
                        ShowLabel = false,
                        UseSeriesPalette = true
                    };

                    // The template builds a fresh key/value row for each tooltip. The key is the
                    // series label captured in this loop, and the value is SensorValue passed
                    // through FormatConverter. Text is white except on UWP, where it is black.
                    series.TooltipTemplate = new DataTemplate(() =>
                    {

                        StackLayout stackLayout = new StackLayout { Orientation = StackOrientation.Vertical };
                        StackLayout stack2 = new StackLayout { Orientation = StackOrientation.Horizontal };

                        Label labelKey = new Label()
                        {
                            Text = series.Label + ":",
                            TextColor = Color.White,
                        };

                        Label labelValue = new Label();

                        labelValue.TextColor = Color.White;

                        if (Device.RuntimePlatform == Device.UWP)
                        {
                            labelValue.TextColor = Color.Black;
                            labelKey.TextColor = Color.Black;
                        }

                        labelValue.SetBinding(Label.TextProperty, new Binding("SensorValue", converter: new Helpers.FormatConverter()));


                        stack2.Children.Add(labelKey);
                        stack2.Children.Add(labelValue);

                        stackLayout.Children.Add(stack2);
                        return stackLayout;
                    });

                    seriesList.Add(series);
                }

                for (int item = 0; item < _selecSensors.Count; item++)
                {
                    int counter = 0;

                    // Holds only this sensor's readings. It is indexed with positions counted over
                    // the first sensor group, so the walk is limited to this sensor's reading
                    // count.
                    List<GraphSensors> source = SensorsList.FindAll(x => x.SensorId == _selecSensors[item].SensorID);

                    // Example: with a point count of 40 and 25 readings for this sensor, i runs
                    // from 24 down to 0, so the collection ends up in reverse index order.
                    for (int i = Math.Min(_noofPointsCount, source.Count) - 1; i >= 0; i--)
                    {
                        double? val = SensorsList[i].SensorValue;

                        if (source[i].SensorId == _selecSensors[item].SensorID)
                        {
                            // Readings with null values still go into the thirty-day list but are
                            // left out of the chart collection, so the series skips them.
                            _thirtydaysSensors.Add(source[i]);
                            if (source[i].SensorValue != null)
                            {
                                graphSensors[_selecSensors[item]].Add(source[i]);
                            }
                            counter++;

                            if (SensorsList[i].SensorValue == null)
                            {
                                continue;
                            }
                        }
                    }
                }

                for (int item = 0; item < _selecSensors.Count; item++)
                {
                    // Suspending notifications while ItemsSource is swapped keeps the series from
                    // reacting to a half-set source. Nothing here clears circularChart.Series, so
                    // every LoadGraph call adds another full set of series.
                    seriesList[item].SuspendNotification();
                    seriesList[item].ItemsSource = graphSensors[_selecSensors[item]];
                    seriesList[item].ResumeNotification();
                    circularChart.Series.Add(seriesList[item]);
                }
                // On UWP the label already shows the header text set through HeaderText; elsewhere
                // it shows the mapped report type.
                if (Device.RuntimePlatform != Device.UWP)
                {
                    lblReportTitle.Text = MappedReportType;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one midway through adding series, ends here. The chart
                // keeps whatever was already added, and the indicator is hidden so it does not
                // keep spinning.
                if (_busyIndicator != null)
                {
                    _busyIndicator.IsBusy = false;
                    _busyIndicator.IsVisible = false;
                    _busystatckLayOut.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Treated as the sign that the chart has rendered. It runs once per legend item, and
        /// repeated hides change nothing.
        /// </summary>
        private void CircularChart_LegendItemCreated(object sender, ChartLegendItemCreatedEventArgs e)
        {
            if (_busyIndicator != null)
            {
                _busyIndicator.IsBusy = false;
                _busyIndicator.IsVisible = false;
                _busystatckLayOut.IsVisible = false;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Counts date changes between consecutive calls, not distinct dates overall: dates A, A, B
        /// give a date counter of 2 and three visible points. prevPointDate starts at the default
        /// DateTime, so the first reading counts as a new date unless its date equals that default.
        /// The counters are fields that are never reset, so they keep growing across LoadGraph
        /// calls.
        /// </summary>
        void CalculatePoints(DateTime dateCurrentDate)
        {
            if (prevPointDate != dateCurrentDate)
            {
                prevPointDate = dateCurrentDate;
                _visibleDateCounter++;
            }
            if (_visibleDateCounter <= _numVisibleDates)
            {
                _noOfVisiblePoints++;
            }
        }

        /// <summary>
        /// Picks a step near one eighteenth of the range, rounding its fraction up to .1, .25, .5
        /// or the next whole number. It then snaps the minimum and sets the maximum 19 steps above
        /// it. Example: min 2 and max 11 give a range of 9 and a raw step of 0.5, so the step is
        /// 0.5. Because 2 divides evenly, min drops one step to 1.5 and max becomes 1.5 + 9.5 = 11.
        /// </summary>
        void CalcIncrements(ref float fMin, ref float fMax, ref float fIncrement)
        {
            try
            {
                float fRange = 0;
                float fIncrementE = 0;

                fRange = fMax - fMin;
                fIncrementE = fRange / 18;

                float otherpart = fIncrementE - (int)fIncrementE;
                if (otherpart > 0.5)
                {
                    fIncrement = ((int)fIncrementE) + 1;
                }
                else if ((otherpart > 0.25) && (otherpart <= 0.5))
                {
                    fIncrement = ((int)fIncrementE) + 0.5f;
                }
                else if ((otherpart > 0.1) && (otherpart <= 0.25))
                {
                    fIncrement = ((int)fIncrementE) + 0.25f;
                }
                else if ((otherpart > 0) && (otherpart <= 0.1))
                {
                    fIncrement = ((int)fIncrementE) + 0.1f;
                }
                else
                {
                    fIncrement = (int)fIncrementE;
                }

                // A zero range, as when all values are equal, gives a raw step of 0. It is
                // replaced by 0.1 so the divisions below are defined.
                if (fIncrement == 0)
                {
                    fIncrement = 0.1f;
                }
                if ((int)(fMin / fIncrement) == (fMin / fIncrement))
                {
                    fMin = fMin - fIncrement;
                }
                else
                {
                    // Otherwise the minimum is rounded to the nearest multiple of the step, which
                    // can lie above the original minimum.
                    fMin = (float)((int)Math.Round((double)(fMin / fIncrement)) * fIncrement);
                }
                fMax = fMin + (fIncrement * 19);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Groups readings by SensorId, but every path through the loop ends in break or return, so
        /// only the first group is examined. It counts that group's readings with DisplayDate set.
        /// On reaching lvlDays of them, it returns the index of that reading rather than a count;
        /// with fewer, it returns the group's size. An empty list gives 0.
        /// </summary>
        int GetDataPointfor30Days(long lvlDays, List<GraphSensors> SensorsList)
        {
            int iDataPoints = 0;
            int counter = 0;
            int iDisplayDate = 0;

            try
            {
                var noofDays = from item in SensorsList group item by item.SensorId into g select g;
                foreach (var item in noofDays)
                {
                    if (item.Count() <= 0)
                        break;
                    List<GraphSensors> graphSensors = item.ToList();


                    for (counter = 0; counter < graphSensors.Count(); counter++)
                    {
                        if (graphSensors[counter].DisplayDate)
                        {
                            iDisplayDate++;
                            if (iDisplayDate == lvlDays)
                            {
                                iDataPoints = counter;
                                return iDataPoints;
                            }
                            if (counter == graphSensors.Count - 1)
                            {
                                iDataPoints = graphSensors.Count;
                            }
                        }
                    }
                    if (iDisplayDate >= lvlDays)
                        break;
                    else
                    {
                        iDataPoints = graphSensors.Count;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return iDataPoints;
        }

        /// <summary>
        /// Flips the legend and updates the button text to name the opposite action.
        /// </summary>
        private void OnDisplayLegend(object obj)
        {
            ShowLegend = !ShowLegend;
            if (ShowLegend)
                DisplayLegendText = "Legend Off";
            else
                DisplayLegendText = "Legend On";
        }

        #endregion

        #region Local Variables        
        /// <summary>
        /// Rounded axis bounds produced by CalcIncrements during LoadGraph.
        /// </summary>
        private float _graphMaxvalue = 0;
        private float _graphMinvalue = 0;
        /// <summary>
        /// Number of readings covering thirty display dates in the first sensor group. It sets the
        /// header's date range and bounds each sensor's walk.
        /// </summary>
        int _noofPointsCount = 0;
        int _visibleDateCounter = 0;
        int _noOfVisiblePoints = 0;
        List<GraphSensors> _newGraphSensors;
        List<GraphSensors> _thirtydaysSensors;

        List<DCXSensorCfg> _selecSensors;
        GrenerateReportRequest _hdrftrInfo;

        /// <summary>
        /// Last date seen by CalculatePoints; it is compared only with the immediately preceding
        /// reading.
        /// </summary>
        DateTime prevPointDate = new DateTime();
        //Command
        ICommand displayLegend;
        /// <summary>
        /// Set by SetBusyIndicator and null until then, in which case the hide paths do nothing.
        /// </summary>
        private SfBusyIndicator _busyIndicator;
        private BusyIndicatorStackLayout _busystatckLayOut;
        #endregion
    }
}
