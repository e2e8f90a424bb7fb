/*
 * Exposes application settings to a bound view as four properties with no state of their own: each
 * getter reads ApplicationOptions and each setter writes to it, then raises a change notification
 * for that property, so the view and ApplicationOptions stay in step.
 */
using DravoVio.Common;


namespace DravoVio.ViewModel
{
    public class SettingsPageViewModel : ViewModelBase
    {
        public bool IsEnableLogging
        {
            get
            {
                return ApplicationOptions.EnableLog;
            }

            set
            {
                ApplicationOptions.EnableLog = value;
                // Notification comes after the write, so a listener that re-reads the property
                // sees the new value.
                NotifyPropertyChanged(nameof(IsEnableLogging));
            }
        }

        /// <summary>
        /// True means Celsius and false means Fahrenheit; any stored unit other than Fahrenheit
        /// also reads as true.
        /// </summary>
        public bool SelectedTemperatureUnits
        {
            get
            {
                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                if (value == true)
                {
                    ApplicationOptions.TemperatureUnit = TemperatureUnits.Celsius;
                }
                else
                {
                    ApplicationOptions.TemperatureUnit = TemperatureUnits.Fahrenheit;
                }

                NotifyPropertyChanged(nameof(SelectedTemperatureUnits));
            }
        }

        public string DeviceIP
        {
            get
            {
                return ApplicationOptions.IPToCommunicate;
            }
            set
            {
                ApplicationOptions.IPToCommunicate = value;
                NotifyPropertyChanged(nameof(DeviceIP));
            }
        }

        public int DevicePort
        {
            get
            {
                return ApplicationOptions.PortNumberToCommunicate;
            }
            set
            {
                ApplicationOptions.PortNumberToCommunicate = value;
                NotifyPropertyChanged(nameof(DevicePort));
            }
        }
    }
}
