/*
 * Binding converters for the views. One maps ListSortDirection to bool, with Ascending as true.
 * The other formats a DateTime using the date order chosen in ApplicationOptions. Both catch cast
 * failures and return a fallback value instead of throwing.
 */
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DravoVio.Reports.Helpers
{
    public class BoolToListSortDirectionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A null or non-enum value makes the cast throw, and the catch then returns false,
                // the same as Descending.
                if (((ListSortDirection)value) == ListSortDirection.Ascending)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A null or non-bool value falls into the catch and gives Descending.
                if (((bool)value))
                {
                    return ListSortDirection.Ascending;
                }
                else
                {
                    return ListSortDirection.Descending;
                }
            }
            catch (Exception)
            {
            }

            return ListSortDirection.Descending;
        }
    }

    public class DateToStringFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                DateTime date = (DateTime)value;
                // MinValue marks an unknown date, such as the placeholder entries
                // DataManagerSyncHelper creates, and is shown as dashes.
                if (date != DateTime.MinValue)
                {
                    if (ApplicationOptions.SelectedDateFormat == DateFormat.DDMMYYYY)
                    {
                        // The invariant culture keeps "/" as the separator whatever the device
                        // locale; the two formats differ only in putting day or month first.
                        return date.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        return date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                else
                {
                    return "----------";
                }
            }
            catch (Exception)
            {
            }

            // Reached only when value is not a DateTime; its own text is shown, or null when value
            // is null.
            return value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // No parsing back: the bound source receives the displayed value unchanged.
            return value;
        }
    }
}
