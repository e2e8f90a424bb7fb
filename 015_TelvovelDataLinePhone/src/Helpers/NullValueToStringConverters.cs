/*
 * Binding converter that shows the converter parameter's text, or an empty string when there is no
 * parameter, in place of a null source value.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telvovel.DataLinePhone.Helpers
{
    public class NullValueToStringConverters : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    if (parameter == null)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return parameter.ToString();
                    }
                }
            }
            catch (Exception)
            {
                //Ignored
            }

            // Every non-null value reaches this line and is returned as the same object, not
            // converted to text.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
