/*
 * Describes one sensor's configuration and settings as a bindable object. The main constructor
 * turns integer codes into enum values and assigns starting settings. ResetToDefault sets Enabled,
 * Resolution and Alarms to fixed values, and DeepCopy builds a separate object with the same
 * property values. Acronym, Enabled, SampleType, Resolution and Alarms raise PropertyChanged when
 * set, while the other properties don't notify. A few sensor IDs also get a bit position at
 * construction, and two of them also get an alarm level.
 */
using System;
using System.ComponentModel;
using DravoVio.Common;

namespace DravoVio.DomainObjects
{
    public class DataCoderSensor : INotifyPropertyChanged
    {
        /// <summary>
        /// These are the bit positions the constructor gives to specific sensor IDs. A sensor whose
        /// ID is not listed keeps BitPosition 0, the same value BIT_POS_USDA3 assigns.
        /// </summary>
        private const int BIT_POS_SRS = 8;
        private const int BIT_POS_RRS = 10;
        private const int BIT_POS_USDA1 = 12;
        private const int BIT_POS_USDA2 = 14;
        private const int BIT_POS_USDA3 = 0;
        private const int BIT_POS_CARGO = 2;
        private const int BIT_POS_LOC5 = -1;
        private const int BIT_POS_LOC6 = -1;

        public SystemType SysType { get; set; }
        public byte SensorID { get; set; }
        public string SensorName { get; set; }
        private string _acronym;
        public string Acronym
        {
            get { return _acronym; }
            set
            {
                _acronym = value;
                OnPropertyChanged("Acronym");
            }
        }
        public byte DispOrder { get; set; }
        public byte ValueType { get; set; }
        public byte NormalResFormat { get; set; }
        public byte LogOfMult { get; set; }
        public SensorTypes SensorType { get; set; }
        public byte HighResFormat { get; set; }
        public byte HighResLogOfMult { get; set; }
        public byte BitPosition { get; set; }
        private bool _enabled;
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                OnPropertyChanged("Enabled");
            }
        }
        private SensorSampleType _sampleType;
        public SensorSampleType SampleType
        {
            get { return _sampleType; }
            set
            {
                _sampleType = value;
                OnPropertyChanged("SampleType");
            }
        }
        private SensorResolution _resolution;
        public SensorResolution Resolution
        {
            get { return _resolution; }
            set
            {
                _resolution = value;
                OnPropertyChanged("Resolution");
            }
        }
        private AlarmLogging _alarms;
        public AlarmLogging Alarms
        {
            get { return _alarms; }
            set
            {
                _alarms = value;
                OnPropertyChanged("Alarms");
            }
        }
        public DataCoderSensor(int sysType, int sensorID, string sensorName, string acronym, int dispOrder, int valueType,
            int normalResFormat, int logOfMult, int sensorType, int highResFormat, int highResLogOfMult)
        {
            #region SysType

            // Maps a SensorCaptionIndex value to SystemType. A value that matches none of the
            // cases leaves SysType at the enum's default, numeric zero.
            switch (sysType)
            {
                case (int)SensorCaptionIndex.INDEX_Supply:
                    this.SysType = SystemType.Supply;
                    break;
                case (int)SensorCaptionIndex.INDEX_Return:
                    this.SysType = SystemType.Return;
                    break;
                case (int)SensorCaptionIndex.INDEX_Mixed:
                    this.SysType = SystemType.Mixed;
                    break;
                case (int)SensorCaptionIndex.INDEX_Pseudo:
                    this.SysType = SystemType.Pseudo;
                    break;
                case (int)SensorCaptionIndex.INDEX_Spare:
                    this.SysType = SystemType.Spare;
                    break;
                case (int)SensorCaptionIndex.INDEX_None:
                    this.SysType = SystemType.None;
                    break;
                case (int)SensorCaptionIndex.INDEX_Generic:
                    this.SysType = SystemType.Generic;
                    break;
            }

            #endregion
            // The byte casts truncate: in an unchecked context an ID of 300 is stored as 44. The
            // bit-position switch below still compares the original int, so that ID gets no bit
            // position.
            this.SensorID = (byte)sensorID;
            this.SensorName = sensorName;
            this.Acronym = acronym;
            this.DispOrder = (byte)dispOrder;
            this.ValueType = (byte)valueType;
            this.NormalResFormat = (byte)normalResFormat;
            this.LogOfMult = (byte)logOfMult;
            // This goes through the setter, so PropertyChanged is raised, but no outside handler
            // can be attached while the constructor runs.
            this.Enabled = false;

            #region BitPosition
            this.Resolution = SensorResolution.Normal;
            // Only IDs 200 and 201 also get an alarm level here. Every other ID leaves Alarms at
            // numeric zero, whereas ResetToDefault sets No_Logging explicitly.
            switch (sensorID)
            {
                case 200: this.BitPosition = BIT_POS_SRS; this.Alarms = AlarmLogging.Warning_and_Critical; break;
                case 201: this.BitPosition = BIT_POS_RRS; this.Alarms = AlarmLogging.Warning_and_Critical; break;
                case 202: this.BitPosition = BIT_POS_USDA1; break;
                case 203: this.BitPosition = BIT_POS_USDA2; break;
                case 204: this.BitPosition = BIT_POS_USDA3; break;
                case 209: this.BitPosition = BIT_POS_CARGO; break;
            }

            #endregion
            #region SensorType


            // Sensor type codes use the SensorCaptionIndex numbering. An unmatched code leaves
            // SensorType at numeric zero.
            switch (sensorType)
            {
                case (int)SensorCaptionIndex.INDEX_Temperature:
                    this.SensorType = SensorTypes.Temperature;
                    break;
                case (int)SensorCaptionIndex.INDEX_Humidity:
                    this.SensorType = SensorTypes.Humidity;
                    break;
                case (int)SensorCaptionIndex.INDEX_CO2:
                    this.SensorType = SensorTypes.CO2;
                    break;
            }
            #endregion
            this.HighResFormat = (byte)highResFormat;
            this.HighResLogOfMult = (byte)highResLogOfMult;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when at least one handler is attached, passing the property name
        /// exactly as given.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Resets only Enabled, Resolution and Alarms, each raising PropertyChanged. SampleType,
        /// the identity fields and the format fields are untouched. For IDs 200 and 201, Alarms
        /// ends at No_Logging instead of its constructor value.
        /// </summary>
        public void ResetToDefault()
        {
            this.Enabled = false;
            this.Resolution = SensorResolution.Normal;
            this.Alarms = AlarmLogging.No_Logging;
        }

        /// <summary>
        /// DeepCopy uses this constructor and fills every property through an initializer. Used on
        /// its own, it leaves all properties at their defaults, including Resolution.
        /// </summary>
        public DataCoderSensor()
        {
        }

        /// <summary>
        /// Copies each property value, so later assignments on either object don't affect the
        /// other. The string properties refer to the same string instances. The copy starts with no
        /// PropertyChanged subscribers, so the notifying setters in the initializer reach no
        /// handler.
        /// </summary>
        public DataCoderSensor DeepCopy()
        {
            DataCoderSensor copy = new DataCoderSensor
            {
                SysType = SysType,
                SensorID = SensorID,
                SensorName = SensorName,
                Acronym = Acronym,
                DispOrder = DispOrder,
                ValueType = ValueType,
                NormalResFormat = NormalResFormat,
                LogOfMult = LogOfMult,
                SensorType = SensorType,
                HighResFormat = HighResFormat,
                HighResLogOfMult = HighResLogOfMult,
                BitPosition = BitPosition,
                Enabled = Enabled,
                SampleType = SampleType,
                Resolution = Resolution,
                Alarms = Alarms
            };
            return copy;
        }

    }
}
