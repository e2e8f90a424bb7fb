/*
 * Holds one alarm's identity, type, system, description and name as a bindable object. The
 * constructor turns integer codes into enum values, and setting Selected raises a change
 * notification.
 */
using System;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.DomainObjects
{
    public class DCXAlarm : NotifyPropertyChangedBase
    {
        private bool _selected;

        /// <summary>
        /// Notifies on every assignment, including one that leaves the value unchanged.
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                OnPropertyChanged("Selected");
            }
        }

        public int AlarmID { get; set; }
        public MLComponents AlarmType { get; set; }
        public SystemType SysType { get; set; }
        public String Desc { get; set; }
        public DateTime TimeStamp { get; set; }
        public String AlarmName { get; set; }

        /// <summary>
        /// An alarmType other than the three handled codes leaves AlarmType at numeric zero.
        /// TimeStamp is not set here and stays at DateTime's default.
        /// </summary>
        public DCXAlarm(int alarmId, int alarmType, int sysType, string desc, string alarmName)
        {
            this.AlarmID = alarmId;
            switch (alarmType)
            {
                case (int)MLComponents.MachineryAlarm:
                    this.AlarmType = MLComponents.MachineryAlarm;
                    break;
                case (int)MLComponents.ParameterAlarm:
                    this.AlarmType = MLComponents.ParameterAlarm;
                    break;
                case (int)MLComponents.Sensor:
                    this.AlarmType = MLComponents.Sensor;
                    break;
            }
            this.SysType = CommonData.GetSystemType(sysType);
            this.Desc = desc;
            this.AlarmName = alarmName;
        }

        /// <summary>
        /// Rebuilds the alarm through the constructor, so the copy starts with Selected false and a
        /// default TimeStamp rather than this alarm's values.
        /// </summary>
        public DCXAlarm DeepCopy()
        {
            return new DCXAlarm(this.AlarmID, (int)this.AlarmType, (int)this.SysType, this.Desc, this.AlarmName);
        }
    }
}
