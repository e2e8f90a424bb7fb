/*
 * Backs a numeric keypad dialog. Each key press arrives through NumberCommand as a string and
 * edits the text in ControlValue. After each edit the entry is trimmed to two decimals,
 * range-checked to enable OK, and capped at eight characters. The caller supplies a
 * TaskCompletionSource and awaits it: OK completes it with the parsed float, and Cancel completes
 * it with a null value. The accepted range is -30 to +30, converted through
 * DataConversion.ConvertCtoF when the app's temperature unit is Fahrenheit, and is shown in
 * ValidationMessage.
 */
using DravoVio.Common;
using DravoVio.Utilities;
using System;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DravoVio.ViewModel
{
    public class NumberControlViewModel : ViewModelBase
    {
        float _minValue;
        float _maxValue;
        /// <summary>
        /// Completed by the OK or Cancel key, and the caller awaits its Task to get the dialog's
        /// result.
        /// </summary>
        private TaskCompletionSource<NumberControlResponse> TskCompletionSource;
        string _controlValue;
        string _myTextcolor;
        string _myTtile;
        string _ValidationMessage;
        bool _enableOk;
        public NumberControlViewModel(TaskCompletionSource<NumberControlResponse> tskCompletionSource)
        {
            TskCompletionSource = tskCompletionSource;
            _minValue = -30;
            _maxValue = +30;
            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
            {
                _minValue = (float)DataConversion.ConvertCtoF(_minValue);
                _maxValue = (float)DataConversion.ConvertCtoF(_maxValue);
            }
            // The message uses the possibly converted bounds, so it states the same range the OK
            // check uses.
            ValidationMessage = $"Range: MinValue: {_minValue}, MaxValue: {_maxValue}";
        }

        public string ControlValue
        {
            get { return _controlValue; }
            set
            {
                _controlValue = value;
                NotifyPropertyChanged("ControlValue");
            }
        }

        public string MyTextColor
        {
            get { return _myTextcolor; }
            set
            {
                _myTextcolor = value;
                NotifyPropertyChanged("MyTextColor");
            }
        }

        public string Title
        {
            get { return _myTtile; }
            set
            {
                _myTtile = value;
                NotifyPropertyChanged("Title");
            }
        }

        public string ValidationMessage
        {
            get { return _ValidationMessage; }
            set
            {
                _ValidationMessage = value;
                NotifyPropertyChanged("ValidationMessage");

            }
        }

        public bool IsEnableOk
        {
            get { return _enableOk; }
            set
            {
                _enableOk = value;
                NotifyPropertyChanged("IsEnableOk");
            }
        }

        public ICommand NumberCommand
        {
            // A new command object is created on every read of this property.
            get { return new DelegateCommand(OnNumberCommand); }
        }

        private void OnNumberCommand(object context)
        {
            // Digit keys append to the entry. An unrecognised key changes nothing but still runs
            // the checks after the switch.
            switch (context.ToString())
            {
                case "1":
                    ControlValue = ControlValue + "1";
                    break;
                case "2":
                    ControlValue = ControlValue + "2";
                    break;
                case "3":
                    ControlValue = ControlValue + "3";
                    break;
                case "4":
                    ControlValue = ControlValue + "4";
                    break;
                case "5":
                    ControlValue = ControlValue + "5";
                    break;
                case "6":
                    ControlValue = ControlValue + "6";
                    break;
                case "7":
                    ControlValue = ControlValue + "7";
                    break;
                case "8":
                    ControlValue = ControlValue + "8";
                    break;
                case "9":
                    ControlValue = ControlValue + "9";
                    break;
                case "0":
                    ControlValue = ControlValue + "0";
                    break;
                case ".":
                    // A point is added only once and only to a non-null entry. On a null entry it
                    // is ignored, while after C the entry is empty and accepts it.
                    if (ControlValue != null && !ControlValue.Contains("."))
                    {
                        ControlValue = ControlValue + ".";
                    }

                    break;
                case "C":
                    ControlValue = "";
                    break;
                case "LT":
                    if (ControlValue != null && ControlValue.Length > 0)
                    {
                        ControlValue = ControlValue.Remove(ControlValue.Length - 1);
                    }
                    break;
                // Toggles the sign: '12' becomes '-12' and '-12' becomes '12'.
                case "+":
                    if (ControlValue != null && ControlValue.Contains("-"))
                    {
                        ControlValue = ControlValue.Replace("-", string.Empty);
                    }
                    else
                    {
                        // A null entry becomes just the sign, since the first branch only handles
                        // a non-null value.
                        ControlValue = "-" + ControlValue;
                    }
                    break;
                case "OK":
                    // Parses with the invariant culture, so the keypad point is the decimal
                    // separator; OK is enabled only after a successful TryParse within range.
                    TskCompletionSource.SetResult(new NumberControlResponse { IsOkClicked = true, Value = float.Parse(ControlValue, NumberStyles.Float, CultureInfo.InvariantCulture) });
                    // Returning here skips the trimming and range checks below, since the dialog
                    // is finished.
                    return;
                case "Cancel":
                    TskCompletionSource.SetResult(new NumberControlResponse { IsOkClicked = false, Value = null });
                    return;
            }

            // Allows at most two decimals. For '1.234' the part from the point is '.234', which
            // has length 4, so the last digit is dropped to give '1.23'.
            if (!String.IsNullOrEmpty(ControlValue) && ControlValue.Contains(".") && ControlValue.Substring(ControlValue.IndexOf('.')).Length > 3)
            {
                if (ControlValue != null && ControlValue.Length > 0)
                {
                    ControlValue = ControlValue.Remove(ControlValue.Length - 1);
                }
            }

            // OK is enabled only when the whole entry parses and lies within the bounds inclusive.
            // An empty or partial entry such as '-' disables it.
            if (!String.IsNullOrEmpty(ControlValue) && (float.TryParse(ControlValue, NumberStyles.Float, CultureInfo.InvariantCulture, out float modeAbsolute)))
            {
                if (modeAbsolute >= _minValue && modeAbsolute <= _maxValue)
                {
                    IsEnableOk = true;
                }
                else
                {
                    IsEnableOk = false;
                }
            }
            else
            {
                IsEnableOk = false;
            }

            // Caps the entry at eight characters by dropping the last one. For example, a ninth
            // digit typed onto '12345678' is removed again.
            if (ControlValue != null && ControlValue.Length > 8)
            {
                ControlValue = ControlValue.Remove(ControlValue.Length - 1);
            }

        }
    }

    /// <summary>
    /// Result handed back through the task; Value is null whenever IsOkClicked is false.
    /// </summary>
    public class NumberControlResponse
    {
        public bool IsOkClicked { get; set; }

        public float? Value { get; set; }
    }
}
