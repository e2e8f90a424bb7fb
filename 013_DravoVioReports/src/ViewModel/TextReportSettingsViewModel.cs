using System;
using System.Collections.Generic;

using DravoVio.OfflineServicesBase;
using DravoVio.ReportingEngine;

namespace DravoVio.Reports.ViewModel
{
    /// <summary>
    /// TextReportSettingsViewModel
    /// </summary>
    /// <seealso cref="DravoVio.Reports.ViewModel.ReportFilterViewModel" />
    public class TextReportSettingsViewModel : ReportFilterViewModel
    {
        /// <summary>
        /// The report index
        /// </summary>
        int reportIndex = 0;
        /// <summary>
        /// The trip wise report view model
        /// </summary>
        private TripWiseReportViewModel tripWiseReportViewModel;

        /// <summary>
        /// The instance
        /// </summary>
        private static TextReportSettingsViewModel instance;
        /// <summary>
        /// The text report type list
        /// </summary>
        List<string> textReportTypeList = new List<string>();
        /// <summary>
        /// The report type mappings
        /// </summary>
        Dictionary<string, ReportTypeTemplate> reportTypeMappings = new Dictionary<string, ReportTypeTemplate>();

        /// <summary>
        /// The sensors
        /// </summary>
        List<DCXSensorCfg> _sensors = new List<DCXSensorCfg>();

        /// <summary>
        /// All records
        /// </summary>
        List<HeaderRecord> allRecords = new List<HeaderRecord>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TextReportSettingsViewModel"/> class.
        /// </summary>
        public TextReportSettingsViewModel()
        {
            // The type list must exist before SelectedReportIndex is read, because that getter
            // indexes into it.
            InitializeTextReportTypes();
            MappingReports();
        }

        /// <summary>
        /// Gets or sets the report mappings.
        /// </summary>
        /// <value>
        /// The report mappings.
        /// </value>
        public Dictionary<string, ReportTypeTemplate> ReportMappings
        {
            get { return reportTypeMappings; }
            set
            {
                // No change notice is raised on replacement, unlike the list and sensor
                // properties.
                reportTypeMappings = value;
            }
        }

        /// <summary>
        /// Gets or sets the text report types.
        /// </summary>
        /// <value>
        /// The text report types.
        /// </value>
        public List<string> TextReportTypes
        {
            get { return textReportTypeList; }
            set
            {
                textReportTypeList = value;
                NotifyPropertyChanged("TextReportTypes");
            }
        }

        /// <summary>
        /// Gets or sets the sensors.
        /// </summary>
        /// <value>
        /// The sensors.
        /// </value>
        public List<DCXSensorCfg> Sensors
        {
            get { return _sensors; }
            set
            {
                _sensors = value;
                NotifyPropertyChanged("Sensors");
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected report.
        /// </summary>
        /// <value>
        /// The index of the selected report.
        /// </value>
        public int SelectedReportIndex
        {
            // Reading the index also stores the matching type name in SelectedReportTypeString, so
            // the name stays in step with the index when the view reads the binding on close. An
            // index outside 0 to 8 throws here rather than in the setter.
            get
            {
                //Need to set the selected string value before view shuts
                SelectedReportTypeString = textReportTypeList[reportIndex];
                return reportIndex;
            }

            set
            {
                // No range check is made; an invalid index is only caught when the getter next
                // runs.
                reportIndex = value;
                NotifyPropertyChanged("SelectedReportIndex");
            }
        }

        /// <summary>
        /// Gets or sets the trip wise report view model.
        /// </summary>
        /// <value>
        /// The trip wise report view model.
        /// </value>
        public TripWiseReportViewModel TripWiseReportViewModel
        {
            get { return tripWiseReportViewModel; }
            set
            {
                tripWiseReportViewModel = value;
                // The trip-wise view model is replaced wholesale and announced so bound views pick
                // up the new event list.
                NotifyPropertyChanged("TripWiseReportViewModel");
            }
        }

        /// <summary>
        /// Gets or sets all records.
        /// </summary>
        /// <value>
        /// All records.
        /// </value>
        public List<HeaderRecord> AllRecords
        {
            get { return allRecords; }
            set { allRecords = value; }
        }

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <returns></returns>
        public static TextReportSettingsViewModel GetInstance()
        {
            // Lazy single instance shared across the app; there is no clear method, so selections
            // persist for the process lifetime.
            if (instance == null)
            {
                instance = new TextReportSettingsViewModel();
            }
            return instance;
        }

        /// <summary>
        /// Gets or sets the date of last record.
        /// </summary>
        /// <value>
        /// The date of last record.
        /// </value>
        public DateTime DateOfLastRecord { get; set; }
        /// <summary>
        /// Gets or sets the date of first record.
        /// </summary>
        /// <value>
        /// The date of first record.
        /// </value>
        public DateTime DateOfFirstRecord { get; set; }

        /// <summary>
        /// Initializes the text report types.
        /// </summary>
        void InitializeTextReportTypes()
        {
            // The guard prevents duplicates on a repeat call. The order here defines the index
            // used by SelectedReportIndex, so inserting or reordering entries shifts every stored
            // index.
            if (textReportTypeList.Count == 0)
            {
                textReportTypeList.Add("Sensor");
                textReportTypeList.Add("Sensor Data");
                textReportTypeList.Add("Event");
                textReportTypeList.Add("Sensor and Event");
                textReportTypeList.Add("Cold Treatment Summary");
                textReportTypeList.Add("TripWise Summary");
                textReportTypeList.Add("Controller Pretrips");
                textReportTypeList.Add("Alarm Summary");
                textReportTypeList.Add("Raw Data");
            }
        }

        /// <summary>
        /// Mappings the reports.
        /// </summary>
        void MappingReports()
        {
            // Keys must match the list strings exactly, since lookups are by the displayed name; a
            // renamed list entry without a matching key would have no template.
            reportTypeMappings["Sensor"] = ReportTypeTemplate.Sensor;
            reportTypeMappings["Sensor Data"] = ReportTypeTemplate.SensorData;
            reportTypeMappings["Sensor and Event"] = ReportTypeTemplate.SensorAndEvent;
            reportTypeMappings["Event"] = ReportTypeTemplate.Event;
            reportTypeMappings["Cold Treatment Summary"] = ReportTypeTemplate.ColdTreatmentSummary;
            reportTypeMappings["TripWise Summary"] = ReportTypeTemplate.TripWiseSummary;
            reportTypeMappings["Controller Pretrips"] = ReportTypeTemplate.ControllerPretrips;
            reportTypeMappings["Alarm Summary"] = ReportTypeTemplate.AlarmSummary;
            reportTypeMappings["Raw Data"] = ReportTypeTemplate.RawData;
        }
        /// <summary>
        /// Loads the default sensors to selected list.
        /// </summary>
        public void LoadDefaultSensorsToSelectedList()
        {
            // Unlike the graph settings, text reports select every sensor by default, with no
            // five-sensor cap.
            if (!IsAcceptedByUser)
            {
                SelectedSensors.Clear();
                foreach (var item in SensorsList)
                {
                    // Deep copies keep selection edits from touching the master sensor list.
                    SelectedSensors.Add(item.DeepCopy());
                }
            }
        }

    }
}
