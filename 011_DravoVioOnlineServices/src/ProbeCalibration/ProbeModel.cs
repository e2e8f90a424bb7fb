/*
 * A bindable row for one probe, filled by CalibrationData during each read pass. Name, IsSelected,
 * the three temperature values and Result call NotifyPropertyChanged with their own name on every
 * set, even when the value is unchanged. IsEnabled, TempUnits, Isstartcaldone and Position are
 * plain properties that send no such notice. The internal attributes are the controller attributes
 * that CalibrationData reads for this probe.
 */
using DravoVio.CommEngine;
using DravoVio.DomainObjects;
using DravoVio.Common;

namespace DravoVio.OnlineServices.ProbeCalibration
{
    public class ProbeModel : ViewModelBase
    {
        string name = string.Empty;
        bool isSelected;
        /// <summary>
        /// A null value means no value was read; ReadProbeData sets all three to null before each
        /// read.
        /// </summary>
        float? calibrated;
        float? unCalibrated;
        string _result;
        float? offset;

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }

        public bool IsEnabled { get; set; }

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }
        public string TempUnits { get; set; }
        public float? Calibrated
        {
            get { return calibrated; }
            set
            {
                calibrated = value;
                NotifyPropertyChanged("Calibrated");
            }
        }

        public float? UnCalibrated
        {
            get { return unCalibrated; }
            set
            {
                unCalibrated = value;
                NotifyPropertyChanged("UnCalibrated");
            }
        }

        public string Result
        {
            get { return _result; }
            set
            {
                _result = value;
                NotifyPropertyChanged("Result");
            }
        }

        /// <summary>
        /// ReadProbeData shows the flag-based result texts only while this is true.
        /// </summary>
        public bool Isstartcaldone { get; set; }

        public float? Offset
        {
            get { return offset; }
            set
            {
                offset = value;
                NotifyPropertyChanged("Offset");
            }
        }
        public ProbePosition Position { get; set; }

        internal MLAttribute ProbeFlagAttr { get; set; }
        internal MLAttribute ProbeOffSetAttr { get; set; }
        internal MLAttribute ProbeTempAttr { get; set; }
        internal MLAttribute ProbeResultAttr { get; set; }
    }
}
