using DravoVio.Common;
using DravoVio.DomainObjects;
using System.Collections.Generic;
using DravoVio.Utilities;

namespace DravoVio.DataPlugin
{
    public partial class DCXDataPlugin
    {
        /// <summary>
        /// Static lists are shared by every DCXDataPlugin instance, so one instance's changes are
        /// seen by all.
        /// </summary>
        static List<EventAcronym> eventList;
        static List<Sensor> sensorList;
        static List<DCXAlarm> alarmList;

        /// <summary>
        /// The recorder sensors of each DCX system type (the codes 5 to 7 and 10 to 13), built
        /// once from the sensor-property rows of GetSensorFormat; where one sensor number has
        /// several rows the first one wins, as it does for the property lookup by number.
        /// </summary>
        public static List<Sensor> GetSensorList()
        {
            if (sensorList == null)
            {
                sensorList = new List<Sensor>();
                foreach (CommEngine.DCXChartData.SystemType sysCode in System.Enum.GetValues(typeof(CommEngine.DCXChartData.SystemType)))
                {
                    List<byte> listed = new List<byte>();
                    foreach (SensorProperties row in GetSensorFormat(SystemType.Unknown))
                    {
                        if (listed.Contains(row.SensorNum))
                            continue;
                        listed.Add(row.SensorNum);
                        sensorList.Add(new Sensor((int)sysCode, row.SensorNum, row.Desc, row.Acronym, row.DisplayOrder, row.ValueType,
                            row.NormalResFormatKey, row.NLogMult, row.SensorType, row.HighResFormatKey, row.HLogMult));
                    }
                }
            }
            return sensorList;
        }
    }
}
