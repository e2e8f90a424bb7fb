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
        static List<SystemType> _dcxSysTypeList;
    }
}
