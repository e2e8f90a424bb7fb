using System;
using System.Globalization;
using Xamarin.Forms;

namespace Telvovel.DataLinePhone.Helpers
{
    /// <summary>
    /// Convert List Sort Direction to Boolean
    /// </summary>
    public class BoolToListSortDirectionConverter : IValueConverter
    {
        /// <summary>
        /// Convert List Sort Direction to Boolean
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns>true or false</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A null or non-ListSortDirection value makes the cast throw; the catch below
                // turns that into false.
                if ((System.ComponentModel.ListSortDirection)value == System.ComponentModel.ListSortDirection.Descending)
                {
                    // Descending maps to true and Ascending to false; ConvertBack uses the same
                    // mapping in reverse.
                    return true;
                }
                return false;
            }
            catch (System.Exception)
            {
                // Error in Converting  SortDirection
            }

            return false;
        }

        /// <summary>
        /// Convert Boolean to List Sort Direction
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="targetType">targetType</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns>Descending or Ascending</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A null or non-bool value makes the cast throw, and the catch falls through to
                // Ascending.
                if ((bool)value == true)
                {
                    return System.ComponentModel.ListSortDirection.Descending;
                }
                else
                {
                    return System.ComponentModel.ListSortDirection.Ascending;
                }
            }
            catch (System.Exception)
            {
                //// Error in Converting Sort Direction
            }

            // Reached only when the cast failed, so any unreadable input means Ascending.
            return System.ComponentModel.ListSortDirection.Ascending;
        }
    }
}
