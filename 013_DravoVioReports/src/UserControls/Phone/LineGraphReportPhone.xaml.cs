/*
 * Draws sensor readings as a phone-sized Syncfusion chart, with one fast line series per selected
 * sensor plotted against time. SetValuesForGraph stores the report response, the selected sensors
 * and the axis bounds. LoadGraphUsingDictionary must come after it, because it reads those fields
 * to rebuild every series, behaviour and annotation from scratch. When events are toggled on,
 * scatter markers and OFF lines are added from negative keys in the same data dictionary. After
 * each load, OnDisplayTrackBall switches between a fixed trackball and free zoom and pan according
 * to a shared settings view model, and the legend checkboxes show or hide individual series.
 */
using System;
using System.Collections.Generic;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.Reports.ViewModel;
using DravoVio.OfflineServicesBase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfChart.XForms;
using Syncfusion.XForms.Buttons;
using DravoVio.ReportingEngine;
using DravoVio.Utilities;

namespace DravoVio.Reports.UserControls.Phone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LineGraphReportPhone : ContentView
    {
        #region Variables

        /// <summary>
        /// Resolved through DependencyService in the constructor and used only to tell the user
        /// when no sensor data is available.
        /// </summary>
        private IMessageBoxService _messageService;
        private string _units;
        /// <summary>
        /// Left and right bounds receive the same values in SetValuesForGraph. Only the right pair
        /// is read, when the secondary axis is built.
        /// </summary>
        private float _maxLeftYAxisValue;
        private float _minLeftYAxisValue;
        private float _maxRightYAxisValue;
        private float _minRightYAxisValue;
        private List<DCXSensorCfg> _selectedSensors;
        Color[] _pointColor = new Color[] { Color.Cyan, Color.Magenta, Color.Blue, Color.Green, Color.Maroon, Color.BlueViolet };
        ChartLegendIcon[] _pointStyles = new ChartLegendIcon[] { ChartLegendIcon.Circle, ChartLegendIcon.Pentagon, ChartLegendIcon.Rectangle, ChartLegendIcon.InvertedTriangle, ChartLegendIcon.HorizontalLine, ChartLegendIcon.Diamond };

        /// <summary>
        /// Both behaviours are recreated on every load and kept so OnDisplayTrackBall can change
        /// their state. They are null until the first successful load.
        /// </summary>
        ChartZoomPanBehavior zoomPanBehavior;
        ChartTrackballBehavior chartTrackballBehavior;
        GenereateReportProcessResponse _processResponse;
        #endregion


        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because lineChart, xAxis and yAxis come from the XAML
        /// markup. X labels show the full date and time and wrap into extra rows instead of
        /// overlapping, and y labels show two decimals.
        /// </summary>
        public LineGraphReportPhone(DCXParser dCXParser)
        {
            InitializeComponent();
            _messageService = DependencyService.Get<IMessageBoxService>();
            this.xAxis.LabelsIntersectAction = AxisLabelsIntersectAction.MultipleRows;
            this.lineChart.Title = new ChartTitle() { TextColor = Color.Black, TextAlignment = TextAlignment.Center };
            this.xAxis.LabelStyle = new ChartAxisLabelStyle() { LabelFormat = "dd MMM yyyy HH:mm" };
            this.xAxis.ShowMajorGridLines = true;
            this.yAxis.LabelStyle = new ChartAxisLabelStyle() { LabelFormat = "#00.00" };

        }
        #endregion


        #region Public Methods

        /// <summary>
        /// Only stores inputs for the next LoadGraphUsingDictionary call and draws nothing. The
        /// bounds pass through Convert.ToInt64, so they are whole numbers; for example, a double
        /// maximum of 30.7 becomes 31.
        /// </summary>
        public void SetValuesForGraph(GenereateReportProcessResponse processResponse, List<DCXSensorCfg> selectedSensors)
        {
            _selectedSensors = selectedSensors;
            _processResponse = processResponse;
            this._minLeftYAxisValue = Convert.ToInt64(processResponse.ReportHandlerInstance.MinSensorValue);
            this._minRightYAxisValue = this._minLeftYAxisValue;
            this._maxLeftYAxisValue = Convert.ToInt64(processResponse.ReportHandlerInstance.MaxSensorValue);
            this._maxRightYAxisValue = this._maxLeftYAxisValue;
        }

        /// <summary>
        /// Rebuilds the chart from the filtered dictionary, keyed by sensor ID, whose lists are
        /// bound through SensorDateTime and SensorValue. Selected sensors with no dictionary entry
        /// are skipped without notice. Passing false for isEventsToggled leaves only the sensor
        /// lines.
        /// </summary>
        public void LoadGraphUsingDictionary(bool isEventsToggled)
        {
            // When SetValuesForGraph has not supplied data, an info message is shown and the
            // current chart is left as it was.
            if (_processResponse == null || _processResponse.ReportHandlerInstance == null || _processResponse.ReportHandlerInstance._FilteredGraphSensorDataDictonary == null)
            {
                _messageService.Show(MessageResource.MessageBoxTitle, "Sensors Data is not available", IconType.Info, MessageBoxButtons.OK);
                return;
            }

            // Every series, behaviour and annotation below is newly created, so clearing first
            // stops repeated loads from stacking duplicates.
            this.lineChart.Series.Clear();
            this.lineChart.ChartBehaviors.Clear();
            this.lineChart.ChartAnnotations.Clear();

            // The unit follows the global temperature option at each load, so a changed option
            // shows up on the next reload.
            _units = ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius ? "(°C)" : "(°F)";
            this.yAxis.Title.Text = "Temperature" + _units;

            // Double-tap zoom is off and directional zooming is on. Whether zooming and panning
            // are allowed at all is set later by OnDisplayTrackBall.
            zoomPanBehavior = new ChartZoomPanBehavior()
            {
                EnableDoubleTap = false,
                EnableDirectionalZooming = true,
            };

            this.lineChart.ChartBehaviors.Add(zoomPanBehavior);

            // NearestPoint mode labels only the data point closest to the touch, not every series
            // at that position.
            chartTrackballBehavior = new ChartTrackballBehavior
            {
                ShowLabel = true,
                ShowLine = true,
                LabelDisplayMode = TrackballLabelDisplayMode.NearestPoint,
            };
            this.lineChart.ChartBehaviors.Add(chartTrackballBehavior);

            NumericalAxis rightYAxis = null;
            // Notifications stay suspended while series are added and resume just before the
            // trackball state is applied, so the chart takes the changes together.
            lineChart.SuspendSeriesNotification();
            // A secondary axis is wanted only when at least one selected sensor is a temperature
            // sensor.
            var isRightAxis = _selectedSensors.Exists(x => x.IsTemp == true);
            for (int i = 0; i < _selectedSensors.Count; i++)
            {
                if (_processResponse.ReportHandlerInstance._FilteredGraphSensorDataDictonary.ContainsKey(_selectedSensors[i].SensorID))
                {
                    FastLineSeries sensorSeries = new FastLineSeries();
                    sensorSeries.Label = _selectedSensors[i].Acronym;
                    // Colours and legend icons are picked by selected-sensor index, wrapping round
                    // the six-entry arrays when more than six sensors are selected.
                    sensorSeries.Color = _pointColor[i % _pointColor.Length];
                    sensorSeries.XBindingPath = "SensorDateTime";
                    sensorSeries.YBindingPath = "SensorValue";
                    sensorSeries.EnableTooltip = true;
                    sensorSeries.EnableAnimation = false;
                    sensorSeries.EnableDataPointSelection = false;
                    sensorSeries.LegendIcon = _pointStyles[i % _pointStyles.Length];
                    sensorSeries.StrokeWidth = 1;
                    sensorSeries.EnableAntiAliasing = false;
                    sensorSeries.ShowTrackballInfo = true;
                    if (Device.RuntimePlatform != Device.UWP)
                    {
                        sensorSeries.StrokeWidth = 1;
                    }

                    // Non-temperature sensors with a nonzero ID move to a right-hand axis only
                    // when a temperature sensor is also selected, and temperature sensors stay on
                    // the XAML y axis. For example, with one temperature sensor and two others,
                    // the first other sensor creates the axis and the second reuses it. With no
                    // temperature sensor selected, every series stays on the left axis.
                    if (_selectedSensors[i].SensorID != 0 && _selectedSensors[i].IsTemp == false && isRightAxis == true)
                    {
                        // A single axis instance is shared by all such series and is created only
                        // when the first one needs it.
                        if (rightYAxis == null)
                        {
                            rightYAxis = new NumericalAxis()
                            {
                                OpposedPosition = true,
                            };

                            rightYAxis.Minimum = _minRightYAxisValue;
                            rightYAxis.Maximum = _maxRightYAxisValue;
                            rightYAxis.RangePadding = NumericalPadding.Normal;
                            rightYAxis.ShowMajorGridLines = false;
                            rightYAxis.LabelStyle = new ChartAxisLabelStyle() { LabelFormat = "#00.00" };
                        }

                        sensorSeries.YAxis = rightYAxis;
                    }

                    sensorSeries.ItemsSource = _processResponse.ReportHandlerInstance._FilteredGraphSensorDataDictonary[_selectedSensors[i].SensorID];
                    this.lineChart.Series.Add(sensorSeries);
                }
            }

            #region Creating events graph
            if (isEventsToggled)
            {
                // The list stored under key -100 becomes an orange scatter series hidden from the
                // legend. Its trackball label shows each point's SensorMessage instead of its
                // value.
                var graphSensorData = _processResponse.ReportHandlerInstance._FilteredGraphSensorDataDictonary[-100];
                if(graphSensorData != null && graphSensorData.Count > 0)
                {
                    FastScatterSeries scatterFastSeries = new FastScatterSeries()
                    {
                        XBindingPath = "SensorDateTime",
                        YBindingPath = "SensorValue",
                        ItemsSource = graphSensorData,
                        IsVisibleOnLegend = false,
                        ShowTrackballInfo = true,
                        EnableTooltip = false,
                        Color = Color.Orange,
                        TrackballLabelTemplate = new DataTemplate(() =>
                        {
                            Label label = new Label();
                            label.SetBinding(Label.TextProperty, "SensorMessage");
                            return label;
                        })
                    };
                    this.lineChart.Series.Add(scatterFastSeries);
                }
                #endregion

                #region Creating OFF graph
                // Each entry under key -101 becomes a red vertical line labelled OFF at its
                // timestamp. Only SensorDateTime is read from these entries.
                var offGraphSensorData = _processResponse.ReportHandlerInstance._FilteredGraphSensorDataDictonary[-101];
                if (offGraphSensorData != null && offGraphSensorData.Count > 0)
                {
                    foreach (var eachEntry in offGraphSensorData)
                    {
                        VerticalLineAnnotation offAnnotation = new VerticalLineAnnotation()
                        {
                            X1 = eachEntry.SensorDateTime,
                            StrokeColor = Color.Red,
                            Text = "OFF",
                            FillColor = Color.Red,

                        };
                        offAnnotation.LabelStyle.TextColor = Color.Red;
                        lineChart.ChartAnnotations.Add(offAnnotation);
                    }
                }
                #endregion
            }

            lineChart.ResumeSeriesNotification();
            // Runs after the series exist, so the trackball and zoom state match the current
            // settings.
            OnDisplayTrackBall();
        }

        #endregion


        #region Events Handling

        /// <summary>
        /// The checkbox's BindingContext is the legend item it sits in, which leads back to its
        /// series. An IsChecked of anything but true hides the series.
        /// </summary>
        void Legend_Sensor_StateChanged(object sender, StateChangedEventArgs e)
        {
            ChartSeries series = ((sender as SfCheckBox).BindingContext as ChartLegendItem).Series;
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
        /// When the shared settings' values toggle is on, zoom and pan are disabled, the trackball
        /// is forced visible at chart position (0, 0) and the x axis shows trackball info. When it
        /// is off, zoom and pan return and the trackball is hidden. Both behaviours are null before
        /// the first successful load, so an earlier call does nothing.
        /// </summary>
        void OnDisplayTrackBall()
        {
            if (this.zoomPanBehavior == null)
            {
                return;
            }

            if (this.chartTrackballBehavior == null)
            {
                return;
            }

            GraphReportSettingsViewModel settingsviewModel = GraphReportSettingsViewModel.GetInstance();
            if (settingsviewModel.IsValuesToggled)
            {
                this.zoomPanBehavior.EnableZooming = false;
                this.zoomPanBehavior.EnablePanning = false;
                this.chartTrackballBehavior.Show(0, 0);
                this.xAxis.ShowTrackballInfo = true;
            }
            else
            {
                this.zoomPanBehavior.EnablePanning = true;
                this.zoomPanBehavior.EnableZooming = true;
                this.xAxis.ShowTrackballInfo = false;

                this.chartTrackballBehavior.Hide();
            }
        }
        #endregion
    }
}
