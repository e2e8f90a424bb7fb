using System;
using System.Collections.Generic;
using DravoVio.Common;

namespace DravoVio.OnlineServices.DemoMode
{
    /// <summary>
    /// What the status pages show in demo mode, with no controller: a frozen load cooling in range
    /// on its supply probe, with one alarm; temperatures in the unit the settings select.
    /// </summary>
    public class StatusPageDemoData
    {
        public static StatusPageDemoData INSTANCE { get; } = new StatusPageDemoData();

        public StatusPageData CurrentData => GetStatusPageData();

        public StatusPageData GetStatusPageData()
        {
            bool fahrenheit = ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit;
            Func<double, double?> temperature = celsius => Math.Round(fahrenheit ? celsius * 9 / 5 + 32 : celsius, 1);
            return new StatusPageData
            {
                SetPoint = temperature(-18.0),
                SupplyTemp = temperature(-18.3),
                ReturnTemp = temperature(-16.9),
                ControlMode = "Cooling",
                IsInRange = true,
                TemperatureUnits = fahrenheit ? "°F" : "°C",
                ContainerProbe = 0,
                AlarmsList = new List<AlarmModel>
                {
                    new AlarmModel { AlarmID = "AL020", AlarmDescription = "Control Circuit Fuse", AlarmType = "icon_alarm_red128.png" },
                },
            };
        }
    }

    public class StatusPageData
    {
        public double? SetPoint { get; set; }
        public double? SupplyTemp { get; set; }
        public double? ReturnTemp { get; set; }
        public string ControlMode { get; set; }
        public bool IsInRange { get; set; }
        public string TemperatureUnits { get; set; }
        /// <summary>
        /// The controlling probe: 0 supply, 1 return.
        /// </summary>
        public int ContainerProbe { get; set; }
        public bool IsTripWiseEnable { get; set; }
        public List<AlarmModel> AlarmsList { get; set; }
        public bool HasAlarms => AlarmsList != null && AlarmsList.Count > 0;
    }
}
