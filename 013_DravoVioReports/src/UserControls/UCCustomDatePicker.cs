using System;
using DravoVio.Common;
using DravoVio.Utilities;
using Xamarin.Forms;

namespace DravoVio.Reports.UserControls
{
    /// <summary>
    ///     Custom control for datepicker
    /// </summary>
    /// <seealso cref="Xamarin.Forms.StackLayout" />
    public class UCCustomDatePicker : UCDatePickerStackLayout
    {
        #region Data members

        /// <summary>
        ///     datePicker
        /// </summary>
        private DatePicker datePicker;

        /// <summary>
        ///     Date format
        /// </summary>
        private static DateFormat _previousDateFormat;

        /// <summary>
        ///     The date value property
        /// </summary>
        public static BindableProperty DateValueProperty =
            BindableProperty.Create("DateValue", typeof(DateTime), typeof(UCCustomDatePicker),
                new DateTime(), BindingMode.TwoWay, propertyChanged: OnValuePropertyChange);

        /// <summary>
        ///     The is date value modified property
        /// </summary>
        public static readonly BindableProperty IsDateValueModifiedProperty = BindableProperty.Create<UCCustomDatePicker, bool>(o => o.IsDateValueModified, false,
            BindingMode.OneWay);

        /// <summary>
        ///     Is Enable property
        /// </summary>
        public static BindableProperty IsEnableProperty = BindableProperty.Create("IsEnable", typeof(bool),
            typeof(UCCustomDatePicker),
            true,
            BindingMode.TwoWay,
            propertyChanged: OnIsEnabledPropertyChange);

        /// <summary>
        ///     The value binding property
        /// </summary>
        public string ValueBindingProperty;

        /// <summary>
        ///     The is enabled binding property
        /// </summary>
        public string IsEnabledBindigProperty;

        /// <summary>
        /// The is value modified property
        /// </summary>
        public string IsValueModifiedProperty;

        #endregion Data members

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="UCCustomDatePicker" /> class.
        /// </summary>
        public UCCustomDatePicker()
        {
            datePicker = new DatePicker();
            Children.Add(datePicker);
            // This field is static, so every instance overwrites one shared value with the format
            // current at its creation.
            _previousDateFormat = ApplicationOptions.SelectedDateFormat;
            // Subscribing after the picker is added means only selections made from here on reach
            // DateValue.
            datePicker.DateSelected += DatePicker_DateSelected;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        ///     Font size
        /// </summary>
        public double FontSize
        {
            get
            {
                // The picker is created in the constructor, so null is not expected; -1 marks "no
                // picker" to callers instead of throwing.
                if (datePicker == null)
                {
                    return -1;
                }
                return datePicker.FontSize;
            }

            set
            {
                if (datePicker == null)
                {
                    return;
                }
                datePicker.FontSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the date value.
        /// </summary>
        /// <value>  The value.</value>
        public DateTime DateValue
        {
            get { return (DateTime)GetValue(DateValueProperty); }
            set
            {
                SetValue(DateValueProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the is date value modified
        /// </summary>
        /// <value>  The is date value modified.</value>
        public bool IsDateValueModified
        {
            get { return (bool)GetValue(IsDateValueModifiedProperty); }
            set
            {
                SetValue(IsDateValueModifiedProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="UCCustomDatePicker" /> is enable.
        /// </summary>
        /// <value><c>true</c> if enable; otherwise, <c>false</c>.</value>
        public bool IsEnable
        {
            get { return (bool)GetValue(IsEnableProperty); }
            set
            {
                SetValue(IsEnableProperty, value);
            }
        }

        #endregion Properties

        #region Events

        /// <summary>
        /// Handles the DateSelected event of the datePicker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DateChangedEventArgs"/> instance containing the event data.</param>
        private void DatePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            // IsFocused separates a pick made through the picker from a date pushed in by the
            // DateValue binding, so only a user pick raises IsDateValueModified; a programmatic
            // change leaves the flag as it was.
            if (datePicker.IsFocused)
            {
                IsDateValueModified = true;
            }
            // Writing DateValue calls OnValuePropertyChange, which writes the same date back to
            // the picker; a date equal to the current one does not raise DateSelected again.
            DateValue = datePicker.Date;
        }

        #endregion Events

        #region Methods
        /// <summary>
        /// Called when [value property change].
        /// </summary>
        /// <param name="bindable">The bindable.</param>
        /// <param name="oldvalue">The oldvalue.</param>
        /// <param name="newvalue">The newvalue.</param>
        private static void OnValuePropertyChange(BindableObject bindable, object oldvalue, object newvalue)
        {
            try
            {
                // DateTime.MinValue is also the default of DateValueProperty, so an unset or
                // cleared binding leaves the picker showing its own date instead of 01/01/0001.
                if (newvalue != null && (DateTime)newvalue != DateTime.MinValue)
                {
                    UCCustomDatePicker customDatetimePicker = (UCCustomDatePicker)bindable;
                    customDatetimePicker.datePicker.Date = (DateTime)newvalue;
                    // The format is read again on every value change, so a date format chosen
                    // after the control was built shows up on the next date set.
                    customDatetimePicker.datePicker.Format = GetFormatedDate((DateTime)newvalue);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so a bad bound value, such as a non-DateTime,
                // cannot crash the page during binding.
                MessageLogger.HandleException(ex);
            }
        }

        /// <summary>
        /// Called when [is enabled property change].
        /// </summary>
        /// <param name="bindable">The bindable.</param>
        /// <param name="oldvalue">The oldvalue.</param>
        /// <param name="newvalue">The newvalue.</param>
        private static void OnIsEnabledPropertyChange(BindableObject bindable, object oldvalue, object newvalue)
        {
            try
            {
                // The values arrive boxed, so this compares references and not the flags; an equal
                // value in a new box still passes, which only repeats the same assignment.
                if (oldvalue != newvalue && newvalue != null)
                {
                    UCCustomDatePicker customDatetimePicker = (UCCustomDatePicker)bindable;
                    customDatetimePicker.datePicker.IsEnabled = (bool)newvalue;
                }
            }
            catch (Exception ex)
            {
                // As with the date handler, a failed cast or a bindable of another type is logged
                // rather than thrown.
                MessageLogger.HandleException(ex);
            }
        }

        /// <summary>
        /// Gets the formated date.
        /// </summary>
        /// <param name="datetime">The datetime.</param>
        /// <returns>string</returns>
        private static string GetFormatedDate(DateTime datetime)
        {
            string dt;
            // Only DDMMYYYY gives day-first; every other DateFormat value falls back to
            // month-first, e.g. 7 March 2024 shows as 03/07/2024.
            if (ApplicationOptions.SelectedDateFormat == DateFormat.DDMMYYYY)
            {
                // The parameter is unused; the pattern depends only on the app-wide setting, not
                // on the date.
                dt = "dd/MM/yyyy";
            }
            else
            {
                dt = "MM/dd/yyyy";
            }
            return dt;
        }

        #endregion Methods
    }
}
