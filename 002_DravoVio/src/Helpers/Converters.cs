/*
 * Two binding converters: one maps ON/OFF text to a bool and back, the other maps a
 * ListSortDirection to a bool, where true means ascending, and back.
 */
using DravoVio.BaseViewModelCode.DataManager;
using System;
using System.Globalization;
using Xamarin.Forms;

namespace DravoVio.Helpers
{
    public class TextToOnOFFConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool tempval = false;
            if (value == null)
            {
                return false;
            }
            // The comparison ignores case, so "On" or "ON" gives true, while any other text, such
            // as "OFF" or "1", gives false.
            if (value.ToString().ToLower() == "on")
            {
                tempval = true;
            }
            return tempval;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if (value == null)
                {
                    return string.Empty;
                }
                if (value is bool)
                {
                    if ((bool)value)
                    {
                        // Writes uppercase text, which Convert reads back as true.
                        return "ON";

                    }
                    return "OFF";
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(LogType.ERROR, ex.Message, "Helpers/Converters.cs");
            }
            // A value that is neither null nor a bool is handed back unchanged.
            return value;

        }
    }

    public class BoolToListSortDirectionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A null or non-enum value makes this cast throw, and the empty catch then leads
                // to false.
                ListSortDirection listSortDirection = (ListSortDirection)value;

                if (listSortDirection == ListSortDirection.Ascending)
                {
                    return true;
                }

                return false;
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
                // A null or non-bool value throws here and ends as Descending, the same result as
                // false.
                bool listSortDirection = (bool)value;

                if (listSortDirection == true)
                {
                    return ListSortDirection.Ascending;
                }

                return ListSortDirection.Descending;
            }
            catch (Exception)
            {
            }

            return ListSortDirection.Descending;

        }
    }
}
