// Stand-in for Syncfusion's SfChart (Syncfusion.SfChart.XForms): holds its title, axes, series, behaviors and
// annotations; nothing is drawn. The legend has one ChartLegendItem per series shown on it, and when the legend has
// an ItemTemplate the chart's children are the views made from it for those items.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    /// <summary>
    /// These enums hold only some of Syncfusion's values. For example, ZoomMode lacks X and Y,
    /// LegendPlacement lacks Left and Right, and ChartAutoScrollingMode lacks End.
    /// </summary>
    public enum AxisLabelsIntersectAction { None, Hide, MultipleRows, Rotate90 }
    public enum ChartAutoScrollingMode { Start }
    public enum NumericalPadding { Normal, Round }
    public enum LegendPlacement { Top, Bottom }
    public enum TrackballLabelDisplayMode { FloatAllPoints, NearestPoint }
    public enum ZoomMode { XY }
    public enum PolarRadarSeriesDrawType { Area }

    public enum ChartLegendIcon
    {
        SeriesType, Circle, Rectangle, Diamond, Hexagon, Pentagon, Triangle, InvertedTriangle, HorizontalLine, VerticalLine,
        DiamondSolidIcon, InvertedTriangleSolidIcon, PentagonSolidIcon, SquareSolidIcon, TriangleSolidIcon
    }

    public class ChartTitle : BindableObject
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ChartTitle), null);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class ChartAxisTitle : ChartTitle
    {
    }

    public class ChartAxisLabelStyle
    {
        public string LabelFormat { get; set; }
    }

    public class ChartTrackballAxisLabelStyle : ChartAxisLabelStyle
    {
    }

    public class ChartAxisLabelEventArgs : EventArgs
    {
        public string LabelContent { get; set; }
    }

    public abstract class ChartAxis : BindableObject
    {
        public static readonly BindableProperty ZoomPositionProperty = BindableProperty.Create(nameof(ZoomPosition), typeof(double), typeof(ChartAxis), 0d, BindingMode.TwoWay);
        private ChartAxisTitle title = new ChartAxisTitle();

        public double ZoomPosition { get => (double)GetValue(ZoomPositionProperty); set => SetValue(ZoomPositionProperty, value); }
        public ChartAxisTitle Title { get => title; set { title = value; SetInheritedBindingContext(value, BindingContext); } }
        public ChartAxisLabelStyle LabelStyle { get; set; }
        public ChartTrackballAxisLabelStyle TrackballLabelStyle { get; set; }
        public bool IsVisible { get; set; } = true;
        public double Interval { get; set; }
        public double PlotOffset { get; set; }
        public double LabelRotationAngle { get; set; }
        public double AutoScrollingDelta { get; set; }
        public ChartAutoScrollingMode AutoScrollingMode { get; set; }
        public AxisLabelsIntersectAction LabelsIntersectAction { get; set; }
        public string EdgeLabelsDrawingMode { get; set; }
        public bool ShowMajorGridLines { get; set; } = true;
        public bool ShowTrackballInfo { get; set; }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (title != null)
                SetInheritedBindingContext(title, BindingContext);
        }
    }

    public class DateTimeAxis : ChartAxis
    {
        public bool EnableAutoIntervalOnZooming { get; set; }
    }

    public class NumericalAxis : ChartAxis
    {
        /// <summary>NaN lets the range follow the data.</summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public NumericalPadding RangePadding { get; set; }
        public bool OpposedPosition { get; set; }
    }

    public class CategoryAxis : ChartAxis
    {
    }

    public class ChartDataMarker
    {
        public bool ShowMarker { get; set; }
        public bool ShowLabel { get; set; }
        public double MarkerWidth { get; set; }
        public double MarkerHeight { get; set; }
        public bool UseSeriesPalette { get; set; }
    }

    /// <summary>A series: its data (ItemsSource, read through XBindingPath and YBindingPath) and how it is shown.</summary>
    public abstract class ChartSeries : BindableObject
    {
        /// <summary>
        /// ItemsSource is a plain property here, not a bindable one as on Syncfusion's series. A
        /// XAML binding cannot target it, so only code can set it.
        /// </summary>
        public object ItemsSource { get; set; }
        public string XBindingPath { get; set; }
        public string YBindingPath { get; set; }
        public string Label { get; set; }
        public Color Color { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsVisibleOnLegend { get; set; } = true;
        public ChartLegendIcon LegendIcon { get; set; }
        public ChartAxis YAxis { get; set; }
        public bool EnableTooltip { get; set; }
        public bool EnableAnimation { get; set; }
        public bool EnableDataPointSelection { get; set; }
        public bool ShowTrackballInfo { get; set; } = true;
        public DataTemplate TooltipTemplate { get; set; }
        public DataTemplate TrackballLabelTemplate { get; set; }
        public ChartDataMarker DataMarker { get; set; }
        public bool IsNotificationSuspended { get; private set; }

        public void SuspendNotification() => IsNotificationSuspended = true;

        public void ResumeNotification() => IsNotificationSuspended = false;
    }

    public class FastLineSeries : ChartSeries
    {
        public double StrokeWidth { get; set; } = 1;
        public bool EnableAntiAliasing { get; set; }
    }

    public class FastScatterSeries : ChartSeries
    {
    }

    public class PolarSeries : ChartSeries
    {
        public PolarRadarSeriesDrawType DrawType { get; set; }
        public bool IsClosed { get; set; }
    }

    public class ChartSeriesCollection : ObservableCollection<ChartSeries>
    {
    }

    public class ChartLegendItem
    {
        public string Label { get; internal set; }
        public Color IconColor { get; internal set; }
        public ChartSeries Series { get; internal set; }
    }

    public class ChartLegendItemCreatedEventArgs : EventArgs
    {
        public ChartLegendItem LegendItem { get; internal set; }
    }

    public class ChartLegend : BindableObject
    {
        public static readonly BindableProperty IsVisibleProperty = BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(ChartLegend), true);

        public bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public IList<ChartLegendItem> Items { get; } = new List<ChartLegendItem>();
        public DataTemplate ItemTemplate { get; set; }
        public LegendPlacement DockPosition { get; set; }
        public bool ToggleSeriesVisibility { get; set; }
        public double IconWidth { get; set; }
        public double IconHeight { get; set; }
        public bool IsIconVisible { get; set; }
        public Thickness ItemMargin { get; set; }
    }

    public abstract class ChartBehavior : BindableObject
    {
    }

    public class ChartZoomPanBehavior : ChartBehavior
    {
        public bool EnableZooming { get; set; } = true;
        public bool EnablePanning { get; set; } = true;
        public bool EnableDoubleTap { get; set; } = true;
        public bool EnableDirectionalZooming { get; set; }
        public bool EnableSelectionZooming { get; set; }
        public ZoomMode ZoomMode { get; set; }
    }

    public class ChartTrackballBehavior : ChartBehavior
    {
        public bool ShowLabel { get; set; } = true;
        public bool ShowLine { get; set; } = true;
        public TrackballLabelDisplayMode LabelDisplayMode { get; set; }
        public bool IsShown { get; private set; }

        /// <summary>
        /// pointX and pointY are ignored and the call only sets IsShown. Syncfusion's Show places
        /// the trackball at that point.
        /// </summary>
        public void Show(float pointX, float pointY) => IsShown = true;

        public void Hide() => IsShown = false;
    }

    public class ChartAnnotationLabelStyle
    {
        public Color TextColor { get; set; }
    }

    public abstract class ChartAnnotation : BindableObject
    {
    }

    public class VerticalLineAnnotation : ChartAnnotation
    {
        public object X1 { get; set; }
        public string Text { get; set; }
        public Color StrokeColor { get; set; }
        public Color FillColor { get; set; }
        public ChartAnnotationLabelStyle LabelStyle { get; } = new ChartAnnotationLabelStyle();
    }

    /// <summary>
    /// Derives from StackLayout, unlike Syncfusion's SfChart, which is a View. Children holds only
    /// the views made from the legend's ItemTemplate, and UpdateLegend clears and refills it.
    /// </summary>
    public class SfChart : StackLayout
    {
        private ChartTitle title;
        private ChartAxis primaryAxis;
        private ChartAxis secondaryAxis;
        private ChartLegend legend;
        private bool seriesNotificationSuspended;

        public SfChart()
        {
            Series.CollectionChanged += (s, e) => UpdateLegend();
        }

        public ChartTitle Title { get => title; set => title = Inherit(value); }
        public ChartAxis PrimaryAxis { get => primaryAxis; set => primaryAxis = Inherit(value); }
        public ChartAxis SecondaryAxis { get => secondaryAxis; set => secondaryAxis = Inherit(value); }
        public ChartLegend Legend { get => legend; set { legend = Inherit(value); UpdateLegend(); } }
        public ChartSeriesCollection Series { get; } = new ChartSeriesCollection();
        public ObservableCollection<ChartBehavior> ChartBehaviors { get; } = new ObservableCollection<ChartBehavior>();
        public ObservableCollection<ChartAnnotation> ChartAnnotations { get; } = new ObservableCollection<ChartAnnotation>();
        public Thickness ChartPadding { get; set; }

        public event EventHandler<ChartLegendItemCreatedEventArgs> LegendItemCreated;

        public void SuspendSeriesNotification() => seriesNotificationSuspended = true;

        public void ResumeSeriesNotification()
        {
            seriesNotificationSuspended = false;
            UpdateLegend();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (BindableObject part in new BindableObject[] { title, primaryAxis, secondaryAxis, legend })
                Inherit(part);
        }

        private T Inherit<T>(T part) where T : BindableObject
        {
            if (part != null)
                SetInheritedBindingContext(part, BindingContext);
            return part;
        }

        // One legend item per series shown on the legend; the legend template's views become the chart's children.
        private void UpdateLegend()
        {
            if (seriesNotificationSuspended || legend == null)
                return;
            legend.Items.Clear();
            Children.Clear();
            foreach (ChartSeries series in Series.Where(s => s.IsVisibleOnLegend).ToList())
            {
                var item = new ChartLegendItem { Label = series.Label, IconColor = series.Color, Series = series };
                legend.Items.Add(item);
                if (legend.ItemTemplate?.CreateContent() is View view)
                {
                    view.BindingContext = item;
                    Children.Add(view);
                }
                LegendItemCreated?.Invoke(this, new ChartLegendItemCreatedEventArgs { LegendItem = item });
            }
        }
    }
}
