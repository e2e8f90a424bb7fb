using System;
using System.Globalization;
using Xamarin.Forms;

namespace DravoVio.Helpers
{
    /// <summary>
    /// A null value becomes the converter parameter as text ("XX.X" for a missing temperature),
    /// or an empty string without a parameter; any other value passes through.
    /// </summary>
    public class NullValueToStringConverters : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return parameter == null ? string.Empty : parameter.ToString();
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Shows the Wi-Fi switch state as text beside the switch.
    /// </summary>
    public class BoolToStringWifiOnOffConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isOn && isOn ? "Wi-Fi On" : "Wi-Fi Off";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() == "Wi-Fi On";
        }
    }

    /// <summary>
    /// True is the month-first date format, as on the settings radio buttons.
    /// </summary>
    public class BoolToStringDateFormatConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isMonthFirst && isMonthFirst ? "MM/DD/YY" : "DD/MM/YY";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() == "MM/DD/YY";
        }
    }

    /// <summary>
    /// True is Centigrade, as on the settings radio buttons.
    /// </summary>
    public class BoolToStringTempUnitsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isCentigrade && isCentigrade ? "°C" : "°F";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() == "°C";
        }
    }

    /// <summary>
    /// Declared in the controller parameters view's resources; a parameter value is shown as its
    /// text.
    /// </summary>
    public class ControllerParameterConverter : IValueConverter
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
}
