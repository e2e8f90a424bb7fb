/*
 * Exposes program options to a bound view as properties. The two boolean properties map a toggle
 * value onto the static ApplicationOptions temperature unit and date format, so reads and writes
 * go straight to that application-wide state rather than to fields of this instance. Each setter
 * then raises change notification for its own property name. DLVersion is the only option kept in
 * an instance field.
 */
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.CommEngine;
using DravoVio.DomainObjects;
using DravoVio.OfflineServicesBase;
using Xamarin.Forms;

namespace DravoVio.BaseViewModelCode
{
    public class ProgramOptionsViewModelBase : Common.ViewModelBase
    {
        private DravoVio.CommonInterfaces.IMessageBoxService _messageService;
        private string _dlversion = string.Empty;

        public ProgramOptionsViewModelBase(IMessageBoxService messageBoxService)
        {
            _messageService = messageBoxService;
        }

        
        /// <summary>
        /// The setter calls NotifyPropertyChanged on every assignment, even when the value is
        /// unchanged.
        /// </summary>
        public string DLVersion
        {
            get { return _dlversion; }
            set { _dlversion = value; NotifyPropertyChanged(nameof(DLVersion)); }
        }

        /// <summary>
        /// True means Fahrenheit and false means Celsius; the getter returns true for any unit
        /// other than Celsius.
        /// </summary>
        public bool SelectedTemperatureUnits
        {
            get
            {
                if (DravoVio.Common.ApplicationOptions.TemperatureUnit == DravoVio.Common.TemperatureUnits.Celsius)
                    return false;
                else
                    return true;
            }
            set
            {
                if (value)
                    DravoVio.Common.ApplicationOptions.TemperatureUnit = DravoVio.Common.TemperatureUnits.Fahrenheit;
                else
                    DravoVio.Common.ApplicationOptions.TemperatureUnit = DravoVio.Common.TemperatureUnits.Celsius;
                NotifyPropertyChanged(nameof(SelectedTemperatureUnits));
            }
        }

        /// <summary>
        /// True means DayMonthYear and false means MonthDayYear; the getter returns true for any
        /// format other than MonthDayYear.
        /// </summary>
        public bool SelectedDateFormat
        {
            get
            {
                if (DravoVio.Common.ApplicationOptions.SelectedDateFormat == DravoVio.Common.DateFormat.MonthDayYear)
                    return false;
                else
                    return true;
            }
            set
            {
                if (value)
                    DravoVio.Common.ApplicationOptions.SelectedDateFormat = DravoVio.Common.DateFormat.DayMonthYear;
                else
                    DravoVio.Common.ApplicationOptions.SelectedDateFormat = DravoVio.Common.DateFormat.MonthDayYear;
                NotifyPropertyChanged(nameof(SelectedDateFormat));
            }
        }
    }
}
