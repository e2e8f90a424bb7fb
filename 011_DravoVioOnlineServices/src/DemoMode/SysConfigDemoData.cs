/*
 * Lazily builds one shared object with fixed demo container settings, whose setpoint, temperatures
 * and control mode are taken from the StatusPageDemoData singleton's current data at creation
 * time.
 */
using System;

namespace DravoVio.OnlineServices.DemoMode
{
    public class SysConfigDemoData
    {
        private static SysConfigDemoData _intance;
        private static object _lock = new object();
        /// <summary>
        /// Set once when the instance is built, so DCDateTime keeps that moment's time and does not
        /// advance, and StatusPageDemoData.INSTANCE is created first if needed.
        /// </summary>
        public ContainerInfo SysConfigContainerInfo { get; } = new ContainerInfo
        {
            ContainerId = "DEMO123456Z",
            Setpoint = (float)StatusPageDemoData.INSTANCE.CurrentData.SetPoint.Value,
            SupplyTemp = (float)StatusPageDemoData.INSTANCE.CurrentData.SupplyTemp.Value,
            ReturnTemp = (float)StatusPageDemoData.INSTANCE.CurrentData.ReturnTemp.Value,
            ControlMode = StatusPageDemoData.INSTANCE.CurrentData.ControlMode,
            CompressorHourMeter = 14372,
            DCDateTime = DateTime.Now,
            DCSensorConfig = "Custom",
            DCLoggingInterval = 60,
            ControllerName = "69NT40-571-101",
            ControllerSerialNumber = "3318W000136",
            ContainerConfiguration = "69NT40-571-101",
        };
        /// <summary>
        /// Private, so callers can only get the instance through INSTANCE.
        /// </summary>
        private SysConfigDemoData()
        {
        }
        public static SysConfigDemoData INSTANCE
        {
            get
            {
                if (_intance == null)
                {
                    lock (_lock)
                    {
                        // Rechecked under the lock so two threads that both saw null don't each
                        // create an instance.
                        if (_intance == null)
                        {
                            _intance = new SysConfigDemoData();
                        }
                    }
                }
                return _intance;
            }
        }
    }
}
