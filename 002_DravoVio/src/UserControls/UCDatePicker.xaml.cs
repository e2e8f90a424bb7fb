/*
 * Wraps an inner datePicker behind bindable properties, so callers can bind the date, the enabled
 * state and a "user changed it" flag. Changes to DateValue and IsEnable are pushed into the inner
 * picker by static property-changed callbacks. IsDateValueModified is raised only when a date is
 * picked while the inner picker has focus. The display pattern comes from the application's
 * selected date format.
 */
using DravoVio.Common;
using DravoVio.Utilities;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.UserControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UCDatePicker : StackLayout
    {
        /// <summary>
        /// The default value, new DateTime(), equals DateTime.MinValue, so it is filtered out in
        /// OnValuePropertyChange and never reaches the inner picker.
        /// </summary>
        public static BindableProperty DateValueProperty =
       BindableProperty.Create<UCDatePicker, DateTime>(o => o.DateValue, new DateTime(), defaultValueCreator: null, propertyChanged: OnValuePropertyChange);
      
        public static readonly BindableProperty IsDateValueModifiedProperty =
        BindableProperty.Create<UCDatePicker, bool>(o => o.IsDateValueModified, false);

        /// <summary>
        /// The default is true and the binding is two-way, so a bound source can receive the value
        /// back.
        /// </summary>
        public static BindableProperty IsEnableProperty =
        BindableProperty.Create(nameof(IsEnable), typeof(bool), typeof(UCDatePicker), true, defaultBindingMode: BindingMode.TwoWay, defaultValueCreator: null, propertyChanged: OnIsEnabledPropertyChange);

        /// <summary>
        /// This field is static, so it is shared by all instances and overwritten by each
        /// constructor with the option current at that moment.
        /// </summary>
        static DateFormat _previousDateFormat;
        public UCDatePicker()
        {
            InitializeComponent();
            _previousDateFormat = ApplicationOptions.SelectedDateFormat;
            datePicker.DateSelected += DatePicker_DateSelected;
        }

        /// <summary>
        /// The focus check separates a user pick from a Date assigned in code. The flag is only
        /// ever set to true here.
        /// </summary>
        private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            if (datePicker.IsFocused)
            {
                IsDateValueModified = true;
            }
        }

        private static void OnValuePropertyChange(BindableObject bindable, DateTime oldvalue, DateTime newvalue)
        {
            try
            {
                // Skipping MinValue keeps an unset or default binding from overwriting what the
                // inner picker already shows.
                if (newvalue != DateTime.MinValue)
                {
                    var uc = (UCDatePicker)bindable;
                    uc.datePicker.Date = newvalue;
                    uc.datePicker.Format = UCDatePicker.GetFormatedDate(newvalue);
                }
            }
            catch (Exception exception)
            {
                MessageLogger.HandleException(exception);
               

            }
        }


        public DateTime DateValue
        {
            get { return (DateTime)GetValue(DateValueProperty); }
            set { SetValue(DateValueProperty, value); }
        }

        public bool IsDateValueModified
        {
            get { return (bool)GetValue(IsDateValueModifiedProperty); }
            set { SetValue(IsDateValueModifiedProperty, value); }
        }

        private static void OnIsEnabledPropertyChange(BindableObject bindable, Object oldvalue, Object newvalue)
        {
            try
            {
                // Both values arrive as objects. The check only guards the forward into the inner
                // picker, and a null new value leaves that picker as it is.
                if (oldvalue != newvalue)
                {
                    if (newvalue != null)
                    {
                        var uc = (UCDatePicker)bindable;
                        uc.datePicker.IsEnabled = (bool)newvalue;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageLogger.HandleException(exception);


            }
        }

        public bool IsEnable
        {
            get { return (bool)GetValue(IsEnableProperty); }
            set { SetValue(IsEnableProperty, value); }
        }

        /// <summary>
        /// Returns a format pattern rather than a formatted date. With DayMonthYear, day 5 of month
        /// 3 shows as 05/03 followed by the year; with any other option it shows as 03/05.
        /// </summary>
        private static string GetFormatedDate(DateTime datetime)
        {
            string format;
            if (ApplicationOptions.SelectedDateFormat == DateFormat.DayMonthYear)
                format = "dd/MM/yyyy";
            else
                format = "MM/dd/yyyy";

            return format;
        }
    }
    public class UnderLineLabel:Label
    {
        public UnderLineLabel()
        {
           
        }
    }
}
