/*
 * Serves fixed demo readings for the monitor screen through one lazily created shared instance.
 * Four getters each return a fresh list: analog points go through Analog, which picks units from
 * ApplicationOptions, converts the value and formats its text, and discrete points go through
 * Discrete, which sets fixed ON/OFF labels. The values are constants in the code, so every call
 * shows the same readings apart from unit conversion.
 */
using System.Collections.Generic;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.OnlineServices.DemoMode
{
    /// <summary>
    /// The monitor screen's values in demo mode, when no controller is read: a few points of each
    /// kind, named as in MonitorSensorInfo, with temperatures and pressures in the units the user
    /// chose. Each call builds new sensors, so the units in force at that time apply.
    /// </summary>
    public class MonitorPageDemoData
    {
        /// <summary>
        /// The single shared instance, created on the first INSTANCE read.
        /// </summary>
        private static MonitorPageDemoData _intance;
        /// <summary>
        /// Guards the first creation of the instance across threads.
        /// </summary>
        private static object _lock = new object();

        /// <summary>
        /// Private, so INSTANCE is the only way to get an object.
        /// </summary>
        private MonitorPageDemoData()
        {
        }

        public static MonitorPageDemoData INSTANCE
        {
            get
            {
                // Checking outside the lock first avoids taking the lock on every read once the
                // instance exists.
                if (_intance == null)
                {
                    lock (_lock)
                    {
                        // Checked again inside the lock so two threads that both saw null do not
                        // each create an instance.
                        if (_intance == null)
                        {
                            _intance = new MonitorPageDemoData();
                        }
                    }
                }
                return _intance;
            }
        }

        public List<MonitorSensor> GetAnalogInputs()
        {
            return new List<MonitorSensor>
            {
                Analog(SensorType.AI, "Ambient Temp", 24.6f, UnitType.Temperature),
                Analog(SensorType.AI, "Comp Dsch Temp", 71.3f, UnitType.Temperature),
                Analog(SensorType.AI, "Comp Suct Temp", -6.2f, UnitType.Temperature),
                Analog(SensorType.AI, "Disch Press", 176.4f, UnitType.Pressure),
                Analog(SensorType.AI, "Humidity", 87.0f, UnitType.Percent, "%"),
                Analog(SensorType.AI, "Phase A", 7.8f, UnitType.Any, "A"),
                Analog(SensorType.AI, "RTS", 3.1f, UnitType.Temperature),
                Analog(SensorType.AI, "STS", 1.9f, UnitType.Temperature),
                Analog(SensorType.AI, "Suct Press", 28.9f, UnitType.Pressure),
                Analog(SensorType.AI, "Sup Line Freq", 60.0f, UnitType.Any, "HZ"),
                Analog(SensorType.AI, "Sup Line Volts", 462.0f, UnitType.Any, "V"),
            };
        }

        public List<MonitorSensor> GetDiscreteInputs()
        {
            return new List<MonitorSensor>
            {
                Discrete(SensorType.DI, "Comp HPS", false),
                Discrete(SensorType.DI, "Comp IP", true),
                Discrete(SensorType.DI, "Cond IP", true),
                Discrete(SensorType.DI, "Evap IP", true),
                Discrete(SensorType.DI, "HTT", false),
            };
        }

        public List<MonitorSensor> GetAnalogOutputs()
        {
            return new List<MonitorSensor>
            {
                Analog(SensorType.AO, "Humid Pump Spd", 0.0f, UnitType.Percent, "%"),
                Analog(SensorType.AO, "Setpoint", 2.0f, UnitType.Temperature),
                Analog(SensorType.AO, "SMV/DUV Percent", 46.0f, UnitType.Percent, "%"),
            };
        }

        public List<MonitorSensor> GetDiscreteOutputs()
        {
            return new List<MonitorSensor>
            {
                Discrete(SensorType.DO, "Comp Hi/1 Spd", true),
                Discrete(SensorType.DO, "Cond Fan", true),
                Discrete(SensorType.DO, "Defrost Relay", false),
                Discrete(SensorType.DO, "Electric Heat", false),
                Discrete(SensorType.DO, "Evap Fan Hi", true),
                Discrete(SensorType.DO, "Evap Fan Low", false),
                Discrete(SensorType.DO, "In-Rng Relay", true),
            };
        }

        /// <summary>
        /// value is in °C or PSI for those families; it is shown with two decimals, as the monitor
        /// shows a read value.
        /// </summary>
        private static MonitorSensor Analog(SensorType type, string acronym, float value, UnitType unitsType, string units = "")
        {
            if (unitsType == UnitType.Temperature)
            {
                // Values are given in °C, so Celsius keeps them as written and any other unit
                // converts them.
                bool celsius = ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius;
                value = celsius ? value : (float)DataConversion.ConvertCtoF(value);
                // For temperature and pressure the unit text here replaces the units argument;
                // that argument only counts for the other families.
                units = celsius ? "°C" : "°F";
            }
            else if (unitsType == UnitType.Pressure)
            {
                bool psi = ApplicationOptions.PressureUnit == PressureUnits.Psi;
                value = psi ? value : (float)DataConversion.ConvertPsitoBar(value);
                units = psi ? "PSI" : "Bar";
            }
            // Formatting uses the current culture, so the decimal separator follows the machine's
            // settings; 60.0f becomes "60.00".
            string text = value.ToString("0.00");
            // DisplayText and InitialDisplayText start equal, so the point begins with no pending
            // change.
            return new MonitorSensor { TypeofSensor = type, Acronym = acronym, UnitsType = unitsType, Units = units, DisplayText = text, InitialDisplayText = text };
        }

        private static MonitorSensor Discrete(SensorType type, string acronym, bool on)
        {
            string text = on ? "ON" : "OFF";
            // Text_0 and Text_1 are the labels for the off and on states; the on argument only
            // chooses which one is shown first.
            return new MonitorSensor { TypeofSensor = type, Acronym = acronym, Text_0 = "OFF", Text_1 = "ON", Units = string.Empty, DisplayText = text, InitialDisplayText = text };
        }
    }
}
