/*
 * Holds the report selection choices that a user interface binds to: the all-data and
 * standard-report flags, start and end dates, a list of sensor integers, a CTI override flag and a
 * trip start date. Each setter stores the value and then raises PropertyChanged with the
 * property's name, so bound views refresh. The private constructor and GetReportFilter make every
 * caller share one lazily created instance. Values set through one reference are therefore visible
 * through every other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DravoVio.ReportingEngine
{
    /// <summary>
    /// User interface Bindings
    /// </summary>
    /// 

    public class ReportFilter : INotifyPropertyChanged
    {
        /// <summary>
        /// Property change notification
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // When no handler is subscribed, the event is null, and invoking it would throw a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Nullable, so null means no choice has been made yet, which is distinct from false.
        /// </summary>
        private bool? _isAllDataSelected;
        public bool? IsAllDataSelected
        {
            get
            {
                return _isAllDataSelected;
            }
            set
            {
                _isAllDataSelected = value;
                // The string must match the property name exactly, or listeners filtering on that
                // name will not refresh.
                OnPropertyChanged("IsAllDataSelected");
            }
        }

        private DateTime? _startDate;
        public DateTime? StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// Nothing here keeps EndDate after StartDate, so callers must keep the order themselves.
        /// </summary>
        private DateTime? _endDate;
        public DateTime? EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
                OnPropertyChanged("EndDate");
            }
        }

        
        private bool? _isStandardReportSelected;
        public bool? IsStandardReportSelected
        {
            get
            {
                return _isStandardReportSelected;
            }
            set
            {
                _isStandardReportSelected = value;
                OnPropertyChanged("IsStandardReportSelected");
            }
        }

        private List<int> _sensorList;
        public List<int> SensorList
        {
            get
            {
                return _sensorList;
            }
            set
            {
                // Only the list reference is stored and announced; adding to or removing from that
                // same list later raises no notification.
                _sensorList = value;
                OnPropertyChanged("SensorList");
            }
        }

        private bool? _isOverrideCTISelected;
        public bool? IsOverrideCTISelected
        {
            get
            {
                return _isOverrideCTISelected;
            }
            set
            {
                _isOverrideCTISelected = value;
                OnPropertyChanged("IsOverrideCTISelected");
            }
        }

        /// <summary>
        /// Not nullable, so it reads as DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _tripStartDate;
        public DateTime TripStartDate
        {
            get
            {
                return _tripStartDate;
            }
            set
            {
                _tripStartDate = value;
                OnPropertyChanged("TripStartDate");
            }
        }

        /// <summary>
        /// Private, so instances come only from GetReportFilter.
        /// </summary>
        private ReportFilter() {}

        private static ReportFilter _reportFilterInstance;

        /// <summary>
        /// This method ensures that there is one instance of the report filter class
        /// </summary>
        /// <returns></returns>
        public static ReportFilter GetReportFilter()
        {
            // Created on the first call and reused on later calls, so the same object holds every
            // setting.
            if (_reportFilterInstance == null)
            {
                _reportFilterInstance = new ReportFilter();
            }
            return _reportFilterInstance;
        }
    }
}
