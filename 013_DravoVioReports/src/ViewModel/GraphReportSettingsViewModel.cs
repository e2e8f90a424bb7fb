using System;
using System.Collections.Generic;

using DravoVio.Common;
using DravoVio.OfflineServicesBase;
using DravoVio.ReportingEngine;

namespace DravoVio.Reports.ViewModel
{
    /// <summary>
    /// GraphReportSettingsViewModel
    /// </summary>
    /// <seealso cref="DravoVio.Reports.ViewModel.ReportFilterViewModel" />
    public class GraphReportSettingsViewModel : ReportFilterViewModel
    {
        /// <summary>
        /// The report type template
        /// </summary>
        ReportTypeTemplate reportTypeTemplate;
        /// <summary>
        /// The report index
        /// </summary>
        int reportIndex;
        /// <summary>
        /// The trip wise report view model
        /// </summary>
        TripWiseReportViewModel tripWiseReportViewModel;
        /// <summary>
        /// The instance
        /// </summary>
        private static GraphReportSettingsViewModel instance;
        /// <summary>
        /// The report type list
        /// </summary>
        List<string> reportTypeList = new List<string>();
        /// <summary>
        /// The report type mappings
        /// </summary>
        Dictionary<string, ReportTypeTemplate> reportTypeMappings = new Dictionary<string, ReportTypeTemplate>();
        /// <summary>
        /// The sensors
        /// </summary>
        List<DCXSensorCfg> _sensors = new List<DCXSensorCfg>();
        /// <summary>
        /// All records list
        /// </summary>
        List<HeaderRecord> allRecords = new List<HeaderRecord>();

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphReportSettingsViewModel"/> class.
        /// </summary>
        public GraphReportSettingsViewModel()
        {
            // Events are shown and values hidden by default; any other default for a fresh graph
            // settings screen starts here.
            IsEventsToggled = true;
            IsValuesToggled = false;
            // The type list is built before the mappings, but the two are independent: the mapping
            // also holds "Temperature Circular", which never appears in the list, so the picker
            // cannot offer it while a lookup by that name still succeeds.
            InitializeGraphReportTypes();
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
                // Replacing the dictionary raises no change notice, so a bound view keeps the old
                // mappings until it reads the property again.
                reportTypeMappings = value;
            }
        }

        /// <summary>
        /// Gets or sets the graph report types.
        /// </summary>
        /// <value>
        /// The graph report types.
        /// </value>
        public List<string> GraphReportTypes
        {
            get { return reportTypeList; }
            set
            {
                reportTypeList = value;
                NotifyPropertyChanged("GraphReportTypes");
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
        /// Gets or sets the selected report template.
        /// </summary>
        /// <value>
        /// The selected report template.
        /// </value>
        public ReportTypeTemplate SelectedReportTemplate
        {
            get { return reportTypeTemplate; }
            // No change notice is raised here; a view bound to this property will not see updates
            // made from code.
            set { reportTypeTemplate = value; }
        }

        /// <summary>
        /// Gets or sets the index of the selected report.
        /// </summary>
        /// <value>
        /// The index of the selected report.
        /// </value>
        public int SelectedReportIndex
        {
            get { return reportIndex; }

            set
            {
                // The notice is raised only when the index actually changes, so setting the same
                // index again never re-triggers bound handlers.
                if (reportIndex != value)
                {
                    reportIndex = value;
                    NotifyPropertyChanged("SelectedReportIndex");
                }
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
            set { tripWiseReportViewModel = value; }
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
        public static GraphReportSettingsViewModel GetInstance()
        {
            // Lazy single instance shared by every caller; settings made on one screen persist for
            // the life of the process because no clear method exists here.
            if (instance == null)
            {
                instance = new GraphReportSettingsViewModel();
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
        /// Initializes the graph report types.
        /// </summary>
        void InitializeGraphReportTypes()
        {
            // The guard keeps a second call from adding duplicates; the order of entries sets the
            // picker indices that SelectedReportIndex refers to.
            if (reportTypeList.Count == 0)
            {
                reportTypeList.Add("Graph");
                reportTypeList.Add("Temperature Linear");
            }
        }

        /// <summary>
        /// Mappings the reports.
        /// </summary>
        void MappingReports()
        {
            reportTypeMappings["Graph"] = ReportTypeTemplate.Graph;
            reportTypeMappings["Temperature Linear"] = ReportTypeTemplate.Temprature;
            reportTypeMappings["Temperature Circular"] = ReportTypeTemplate.TemperatureCircular;
        }
        /// <summary>
        /// Loads the default sensors to selected list.
        /// </summary>
        public void LoadDefaultSensorsToSelectedList()
        {
            // Defaults are applied only until the user has accepted a selection, so an accepted
            // choice is never overwritten.
            if (!IsAcceptedByUser)
            {
                SelectedSensors.Clear();
                // The counter is incremented before the check, so i runs 1, 2, 3 ... and i < 6
                // admits the first five sensors; with three sensors all three are taken.
                int i = 0;
                foreach (var item in SensorsList)
                {
                    //Only first 5 sensors will be default selected.
                    i++;
                    if (i < 6)
                    {
                        // Deep copies are added, so edits to the selection never change the
                        // entries in SensorsList.
                        SelectedSensors.Add(item.DeepCopy());
                    }
                }
            }
        }
    }
}
