using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telvovel.DataLinePhone.Helpers
{
    /// <summary>
    ///  For  Control ON, OFF value.
    /// </summary>
    public class TextToOnOFFConverter : IValueConverter
    {
        /// <summary>
        /// Convert Text Value to Boolean True or False
        /// </summary>
        /// <param name="value">string value</param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns>
        /// Boolean True or false
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool convertvalue = false;
            // A null source value gives false, the same as "off".
            if (value == null)
            {
                return false;
            }
            else
            {
                // Matching ignores case, so "On", "ON" and "on" all give true; any other text,
                // including "off" or an empty string, gives false.
                if (value.ToString().ToLower() == "on")
                {
                    convertvalue = true;
                }
            }

            return convertvalue;
        }

        /// <summary>
        /// Convert Bool to ON/OFF
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns>ON or OFF</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A null target value writes an empty string back, not "OFF", so Convert and
                // ConvertBack do not round-trip a null source.
                if (value == null)
                {
                    return string.Empty;
                }

                // Only a bool maps to "ON" or "OFF"; any other non-null value is handed back
                // unchanged.
                if (value is bool)
                {
                    if ((bool)value)
                    {
                        // Output is upper case, while Convert accepts any case, so "on" read in is
                        // written back as "ON".
                        return "ON";
                    }
                    else
                    {
                        return "OFF";
                    }
                }
            }
            catch (System.Exception)
            {
                ////Error in converting text to on/off
            }

            return value;
        }
    }
}
