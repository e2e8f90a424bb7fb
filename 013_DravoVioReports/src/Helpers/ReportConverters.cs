using System;
using System.Globalization;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace DravoVio.Reports.Helpers
{
    /// <summary>
    /// Shows a file's Selected flag in the Data Manager list as a ticked or an empty box.
    /// </summary>
    public class SelectionBoolToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ImageSource.FromFile(value is bool selected && selected ? "dm_selected.png" : "dm_unselected.png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The selection boxes of the Data Manager list show only in multi-select mode (after a long press).
    /// </summary>
    public class SelectionModeToVisbileConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Syncfusion.ListView.XForms.SelectionMode mode && mode == Syncfusion.ListView.XForms.SelectionMode.Multiple;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Turns a column's sort flag into its arrow. The sort handlers store the direction the next tap
    /// will use, so true (next tap ascending) means the list is sorted descending.
    /// </summary>
    public class SortBoolToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ImageSource.FromFile(value is bool nextAscending && nextAscending ? "down_arrow.png" : "up_arrow.png");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Shows a missing value (such as a container ID not yet read from the file) as an empty text.
    /// </summary>
    public class NullToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Text of a date axis label in the graphs' label template: the label's own text.
    /// </summary>
    public class PrmaryAxisLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Joins the scroll slider under a graph (0 to 1) to the zoom position of the axis given as the
    /// parameter, which runs from 0 to 1 less the axis' zoom factor. The platform gives the zoom
    /// factor; without one the axis counts as not zoomed.
    /// </summary>
    public class SliderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double range = ScrollRange((ChartAxis)parameter);
            return range > 0 ? System.Convert.ToDouble(value) / range : 0d;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return System.Convert.ToDouble(value) * ScrollRange((ChartAxis)parameter);
        }

        static double ScrollRange(ChartAxis axis)
        {
            return 1 - (DependencyService.Get<IChartZoomFactorDependency>()?.GetZoomFactor(axis) ?? 1f);
        }
    }

    /// <summary>
    /// Shows a sensor value of the circular graph's tooltip with two decimals, or nothing when there
    /// is no value.
    /// </summary>
    public class FormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, "{0:0.00}", value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
