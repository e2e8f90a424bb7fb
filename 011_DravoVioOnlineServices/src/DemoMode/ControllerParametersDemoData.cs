using System;
using System.Collections.Generic;
using DravoVio.OnlineServices.ControllerParams;

namespace DravoVio.OnlineServices.DemoMode
{
    /// <summary>
    /// The controller parameters shown in demo mode, when no controller is read: one unit's
    /// parameter set with a current setting each. The option lists come from
    /// ControllerParams.ParamValues, so a ControllerParams must have been built first.
    /// </summary>
    public class ControllerParametersDemoData
    {
        private static ControllerParametersDemoData _intance;
        private static object _lock = new object();

        private ControllerParametersDemoData()
        {
        }

        public static ControllerParametersDemoData INSTANCE
        {
            get
            {
                if (_intance == null)
                {
                    lock (_lock)
                    {
                        if (_intance == null)
                        {
                            _intance = new ControllerParametersDemoData();
                        }
                    }
                }
                return _intance;
            }
        }

        /// <summary>
        /// Each call builds new parameters, so edits made on the screen are not kept.
        /// </summary>
        public List<ControllerParameter> GetControllerParameters()
        {
            return new List<ControllerParameter>
            {
                Parameter(190, "Defrost Interval", 3),
                Parameter(191, "Temperature Measurements", 0),
                Parameter(192, "Cool Unit", 0),
                Parameter(193, "Quick Pull Down", 1),
                Parameter(194, "Restart Delay", 2),
                Parameter(195, "Current Limit Set Point", 4),
                Parameter(196, "Manual High Speed Evap Fan", 0),
                Parameter(197, "High Speed Evap Fan", 0),
                Parameter(198, "Hot Gas Valve Selection", 0),
                Parameter(199, "Buzzer Alert Level", 0),
            };
        }

        /// <summary>
        /// The shown text is the option whose send value is the setting, as Read shows a value read
        /// from the controller.
        /// </summary>
        private static ControllerParameter Parameter(int attributeId, string name, int sendValue)
        {
            ControllerParameter parameter = new ControllerParameter(attributeId, name, null, string.Empty) { IsVisible = true };
            ParamValue value = parameter.Values?.Find(item => item.SendValue == sendValue);
            parameter.DisplayText = value?.DisplayText ?? Convert.ToString(sendValue);
            parameter.ControllerValue = sendValue;
            parameter.NewSendValue = new ParamValue { SendValue = sendValue, DisplayText = parameter.DisplayText };
            return parameter;
        }
    }
}
