/*
 * Holds a report dialog's filter settings as bindable properties and keeps them consistent with
 * the chosen report type. PopulateCreateReport loads the date range and the input sensors. It
 * stores the full set in SensorsInput and de-duplicated deep copies in SensorsList.
 * EnableViewContentOnReportType and RefreshSensorList then set the enable and visibility flags and
 * narrow SensorsList for the report type. Several setters cascade into others (ViewAllData,
 * IsAllSensorsToggled, StandardReport), so the order of assignments decides the final flags.
 * GetSelectedSensorsList hands the chosen sensors to the caller, and the date-range preset index
 * rewrites StartDate from EndDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DravoVio.Common;
using DravoVio.ReportingEngine;
using DravoVio.OfflineServicesBase;
using System.Collections.ObjectModel;

namespace DravoVio.Reports
{
    /// <summary>
    /// Each flag setter shown stores its value and then raises NotifyPropertyChanged with its own
    /// name, so a bound view refreshes; SensorsList itself is an ObservableCollection and notifies
    /// on Add, RemoveAt and Clear.
    /// </summary>
    public class ReportFilterViewModel : ViewModelBase
    {
        #region Private Memebers

        /// <summary>
        /// Backing field of SensorsList; the fatal-report branch of RefreshSensorList adds to this
        /// field directly, which is the same collection.
        /// </summary>
        private ObservableCollection<DCXSensorCfg> sensorList = new ObservableCollection<DCXSensorCfg>();
        private bool _viewAllData;
        private bool _enableStartAndEndDates;
        private bool _isCustomDatesChecked;
        private bool _isDatesVisible;
        private DateTime _startDate;
        private DateTime _endDate;
        private bool _enableSensorToView;
        private bool _standardReport;
        private bool _enableStandardReport;
        private bool _includeControllerSetPoint;
        private bool _enableIncludeControllerSetPoint;
        private bool _enableSensorsList;
        private bool _enableLastTripStart;
        private bool _overrideColdTreatmentInitialization;
        private DateTime _lastTripStartDate;
        private bool _showSensorToView;
        private bool _isAllSensorsToggled;
        private bool _isSensorsListVisible;
        private bool _isSensorsSwitchVisible;
        private bool _isEventsToggled;
        private bool _isValuesToggled;
        private bool _isTripWiseVisible;
        /// <summary>
        /// GetSelectedSensorsList returns deep copies of this list when StandardReport is on, and
        /// for non-event types returns this list instance itself.
        /// </summary>
        public List<DCXSensorCfg> SelectedSensors { get; set; } = new List<DCXSensorCfg>();
        #endregion
        /// <summary>
        /// Starts with the whole data range and all sensors: ViewAllData true disables the start
        /// and end date inputs, and IsAllSensorsToggled true hides the individual sensor list.
        /// </summary>
        public ReportFilterViewModel()
        {
            ViewAllData = true;
            IsAllSensorsToggled = true;
        }


        #region Proeprties

        public ObservableCollection<DCXSensorCfg> SensorsList
        {
            get { return sensorList; }
            set
            {
                sensorList = value;
            }

        }
        public bool IsAcceptedByUser { get; set; }
        public bool ViewAllData
        {
            get
            {
                return _viewAllData;
            }
            set
            {

                _viewAllData = value;
                // Start and end dates are editable only when not viewing all data, so
                // EnableStartAndEndDates always holds the inverse of this flag.
                EnableStartAndEndDates = !value;
                NotifyPropertyChanged("ViewAllData");
            }
        }
        public bool EnableStartAndEndDates
        {
            get { return _enableStartAndEndDates; }
            set
            {
                _enableStartAndEndDates = value;
                NotifyPropertyChanged("EnableStartAndEndDates");
            }
        }
        public bool IsCustomDatesChecked
        {
            get
            {
                return _isCustomDatesChecked;
            }
            set
            {
                _isCustomDatesChecked = value;
                // Checking or unchecking custom dates shows or hides the date inputs. Either way
                // it reapplies the preset range, which rewrites StartDate when a preset index is
                // chosen.
                IsDatesVisible = value;
                NotifyPropertyChanged("IsCustomDatesChecked");
                UpdateStartAndEndDates();
            }
        }
        public bool IsDatesVisible
        {
            get { return _isDatesVisible; }
            set
            {
                _isDatesVisible = value;
                NotifyPropertyChanged("IsDatesVisible");
            }
        }
        /// <summary>
        /// -1 means no preset, and UpdateStartAndEndDates ignores it; values 0 to 3 select the
        /// ranges computed there.
        /// </summary>
        private int _segmentationDateRangeIndex = -1;
        public int SegmentationDateRangeIndex
        {
            get
            {
                return _segmentationDateRangeIndex;
            }
            set
            {
                _segmentationDateRangeIndex = value;
                NotifyPropertyChanged("SegmentationDateRangeIndex");
                // Choosing a preset recomputes StartDate at once from the current EndDate, so
                // EndDate has to be set before the index for the range to be right.
                UpdateStartAndEndDates();
            }
        }
        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
                NotifyPropertyChanged("StartDate");
            }
        }
        public DateTime EndDate
        {
            get
            {
                return _endDate;
            }
            set
            {
                _endDate = value;
                NotifyPropertyChanged("EndDate");
            }
        }
        public bool EnableSensorToView
        {
            get { return _enableSensorToView; }
            set
            {
                _enableSensorToView = value;
                NotifyPropertyChanged("EnableSensorToView");
            }
        }

        public bool StandardReport
        {
            get { return _standardReport; }
            set
            {
                _standardReport = value;
                // Turning standard report off enables the sensor list only for EventMonthly,
                // Standard, Detail and PowerBI, and turning it on always disables it. The check
                // reads SelectedReportTypeTemplate, so that field has to be set before this
                // property. Any later assignment to EnableSensorsList overrides what this setter
                // chose.
                if (!value)
                {
                    if (SelectedReportTypeTemplate == ReportTypeTemplate.EventMonthly || SelectedReportTypeTemplate == ReportTypeTemplate.Standard || SelectedReportTypeTemplate == ReportTypeTemplate.Detail || SelectedReportTypeTemplate == ReportTypeTemplate.PowerBI)
                    {
                        EnableSensorsList = true;
                    }
                    else
                    {
                        EnableSensorsList = false;
                    }

                }
                else
                {
                    EnableSensorsList = false;
                }
                NotifyPropertyChanged("StandardReport");
            }
        }
        public bool EnableStandardReport
        {
            get { return _enableStandardReport; }
            set
            {
                _enableStandardReport = value;
                NotifyPropertyChanged("EnableStandardReport");
            }
        }
        public bool IncludeControllerSetPoint
        {
            get { return _includeControllerSetPoint; }
            set
            {
                _includeControllerSetPoint = value;
                NotifyPropertyChanged("IncludeControllerSetPoint");
            }
        }
        public bool EnableIncludeControllerSetPoint
        {
            get { return _enableIncludeControllerSetPoint; }
            set
            {
                _enableIncludeControllerSetPoint = value;
                NotifyPropertyChanged("EnableIncludeControllerSetPoint");
            }
        }
        public bool EnableSensorsList
        {
            get { return _enableSensorsList; }
            set
            {
                _enableSensorsList = value;
                NotifyPropertyChanged("EnableSensorsList");
            }
        }
        public bool EnableLastTripStart
        {
            get { return _enableLastTripStart; }
            set
            {
                _enableLastTripStart = value;
                NotifyPropertyChanged("EnableLastTripStart");
            }
        }
        public bool OverrideColdTreatmentInitialization
        {
            get { return _overrideColdTreatmentInitialization; }
            set
            {
                _overrideColdTreatmentInitialization = value;
                NotifyPropertyChanged("OverrideColdTreatmentInitialization");
            }
        }
        public DateTime LastTripStartDate
        {
            get { return _lastTripStartDate; }
            set
            {
                _lastTripStartDate = value;
                NotifyPropertyChanged("LastTripStartDate");
            }
        }
        public bool ShowSensorToView
        {
            get { return _showSensorToView; }
            set
            {
                _showSensorToView = value;
                NotifyPropertyChanged("ShowSensorToView");
            }
        }
        /// <summary>
        /// Plain field without change notification; PopulateCreateReport sets it, and the
        /// StandardReport setter and GetSelectedSensorsList read it.
        /// </summary>
        public ReportTypeTemplate SelectedReportTypeTemplate;
        public string SelectedReportTypeString 
        { get; set; }


        public bool IsAllSensorsToggled
        {
            get
            {
                return _isAllSensorsToggled;
            }
            set
            {
                _isAllSensorsToggled = value;
                // The per-sensor list is visible only while the all-sensors switch is off.
                IsSensorsListVisible = !value;
                NotifyPropertyChanged("IsAllSensorsToggled");

            }
        }
        public bool IsSensorsListVisible
        {
            get
            {
                return _isSensorsListVisible;
            }
            set
            {
                _isSensorsListVisible = value;
                NotifyPropertyChanged("IsSensorsListVisible");
            }
        }
        public bool IsSensorsSwitchVisible
        {
            get
            {
                return _isSensorsSwitchVisible;
            }
            set
            {
                _isSensorsSwitchVisible = value;
                NotifyPropertyChanged("IsSensorsSwitchVisible");
            }
        }
        public bool IsEventsToggled
        {
            get
            {
                return _isEventsToggled;
            }
            set
            {
                _isEventsToggled = value;
                NotifyPropertyChanged("IsEventsToggled");
            }
        }
        public bool IsValuesToggled
        {
            get
            {
                return _isValuesToggled;
            }
            set
            {
                _isValuesToggled = value;
                NotifyPropertyChanged("IsValuesToggled");
            }
        }
        public bool IsTripWiseVisible
        {
            get
            {
                return _isTripWiseVisible;
            }
            set
            {
                _isTripWiseVisible = value;
                NotifyPropertyChanged("IsTripWiseVisible");
            }
        }

        /// <summary>
        /// The unfiltered sensors last given to PopulateCreateReport. RefreshSensorList rebuilds
        /// SensorsList from it, and the PowerBI and fatal-report pruning decides removals by its
        /// IDs. Unlike SensorsList after loading, it may hold duplicate IDs.
        /// </summary>
        public List<DCXSensorCfg> SensorsInput = new List<DCXSensorCfg>();
        #endregion
        /// <summary>
        /// Loads dates and sensors for a report type along one of three paths. With isNewFile false
        /// and isAcceptedByUser true, only the template is stored, so the earlier choices stay.
        /// With isNewFile false and not accepted, the dates are replaced, SensorsList is rebuilt
        /// and the type-specific flags are applied. With isNewFile true, the dates are replaced and
        /// SensorsList is merged into rather than cleared; neither EnableViewContentOnReportType
        /// nor isForCustom is applied.
        /// </summary>
        public void PopulateCreateReport(bool isForCustom, List<DCXSensorCfg> sensors, ReportTypeTemplate reportType, DateTime DateOfFirstRecord, DateTime DateOfLastRecord, DateTime lastTripStartDate, bool isNewFile = false, bool isAcceptedByUser = false, bool isCallEnableContent = true)
        {
            try
            {
                // Stored first because the StandardReport setter, reached through
                // EnableViewContentOnReportType, reads it.
                SelectedReportTypeTemplate = reportType;
                if (!isNewFile)
                {
                    if (!isAcceptedByUser)
                    {
                        this.StartDate = DateOfFirstRecord;
                        this.EndDate = DateOfLastRecord;
                        LastTripStartDate = lastTripStartDate;

                        // A null or empty sensors list leaves both SensorsInput and SensorsList as
                        // they were.
                        if (sensors != null && sensors.Count() > 0)
                        {
                            SensorsList.Clear();
                            // SensorsInput gets a new list holding the same sensor objects,
                            // duplicates included, while SensorsList receives DeepCopy results.
                            SensorsInput = new List<DCXSensorCfg>(sensors);
                            foreach (DCXSensorCfg sensor in sensors)
                            {

                                // Keeps only the first sensor of each SensorID: input IDs 5, 7, 5
                                // give a list of 5 and 7, while SensorsInput keeps all three.
                                if (!SensorsList.ToList().Exists(x => x.SensorID == sensor.SensorID))
                                {
                                    SensorsList.Add(sensor.DeepCopy());
                                }
                            }
                        }
                        // Sensor selection is shown by default; EnableViewContentOnReportType may
                        // then hide it for event types, and a custom report hides it regardless
                        // because that check comes last.
                        this.ShowSensorToView = true;
                        if (isCallEnableContent)
                        {
                            this.EnableViewContentOnReportType(SelectedReportTypeTemplate);
                        }
                        if (isForCustom)
                        {
                            ShowSensorToView = false;
                        }
                    }
                }
                else
                {
                    this.StartDate = DateOfFirstRecord; ;
                    this.EndDate = DateOfLastRecord;
                    LastTripStartDate = lastTripStartDate;

                    // Unlike the other path, SensorsList is not cleared, so entries already listed
                    // stay and only sensors with new IDs are appended.
                    if (sensors != null && sensors.Count() > 0)
                    {
                        SensorsInput = new List<DCXSensorCfg>(sensors);
                        foreach (DCXSensorCfg sensor in sensors)
                        {
                            if (!SensorsList.ToList().Exists(x => x.SensorID == sensor.SensorID))
                            {
                                SensorsList.Add(sensor.DeepCopy());
                            }
                        }
                    }
                    this.ShowSensorToView = true;

                }
            }
            catch (Exception)
            {         
            }
        }

        /// <summary>
        /// Rebuilds SensorsList from SensorsInput for a newly chosen report type. The list is
        /// cleared first, so S2Report leaves it empty; the Data Manager's report types (sensor,
        /// event, graph ...), which are not listed below, offer every input sensor.
        /// </summary>
        public void RefreshSensorList(ReportTypeTemplate ReportType, bool AcceptedByUser)
        {
            SensorsList.Clear();
            switch (ReportType)
            {
                default:
                case ReportTypeTemplate.Standard:

                case ReportTypeTemplate.Event:
                case ReportTypeTemplate.EventInterval:
                case ReportTypeTemplate.EventProximity:
                case ReportTypeTemplate.EventPullDown:
                case ReportTypeTemplate.EventMonthly:
                case ReportTypeTemplate.Detail:
                    // These types copy SensorsInput as is, without the SensorID de-duplication
                    // that PopulateCreateReport applies, so duplicate input IDs appear twice.
                    foreach (DCXSensorCfg s in SensorsInput)
                    {
                        SensorsList.Add(s.DeepCopy());
                    }
                    break;
                case ReportTypeTemplate.PowerBI:
                    // The list was cleared above, so no index is found and the removal loop leaves
                    // it empty. The count check below therefore succeeds, and PowerBI gets exactly
                    // the four fixed entries 202, 203, 204 and 209.
                    foreach (DCXSensorCfg sensor in SensorsInput)
                    {
                        if (sensor.SensorID != 202 && sensor.SensorID != 203 && sensor.SensorID != 204 && sensor.SensorID != 209)
                        {
                            if (SensorsList.ToList().FindIndex(x => x.SensorID == sensor.SensorID) != -1)
                            {
                                SensorsList.RemoveAt(SensorsList.ToList().FindIndex(x => x.SensorID == sensor.SensorID));
                            }
                        }
                    }
                    if (SensorsList.Count == 0)
                    {
                        // The fixed entries are built fresh rather than copied from SensorsInput,
                        // with DispOrder 3 to 6 in the order they are added.
                        DCXSensorCfg UCM1SN = new DCXSensorCfg()
                        {
                            IsTemp = false,
                            SensorID = 202,
                            Acronym = "USDA1",
                            Desc = "USDA1",
                            DispOrder = 3
                        };
                        DCXSensorCfg UCM2SN = new DCXSensorCfg()
                        {
                            IsTemp = false,
                            SensorID = 203,
                            Acronym = "USDA2",
                            Desc = "USDA2",
                            DispOrder = 4
                        };
                        DCXSensorCfg UCM3SN = new DCXSensorCfg()
                        {
                            IsTemp = false,
                            SensorID = 204,
                            Acronym = "USDA3",
                            Desc = "USDA3",
                            DispOrder = 5
                        };
                        DCXSensorCfg CargoSN = new DCXSensorCfg()
                        {
                            IsTemp = false,
                            SensorID = 209,
                            Acronym = "Cargo",
                            Desc = "Cargo",
                            DispOrder = 6
                        };
                        SensorsList.Add(UCM1SN);
                        SensorsList.Add(UCM2SN);
                        SensorsList.Add(UCM3SN);
                        SensorsList.Add(CargoSN);
                    }
                    break;
                case ReportTypeTemplate.ULReport:
                    // When AcceptedByUser is set, the flag resets are skipped so a confirmed
                    // dialog keeps its choices; the sensor list is rebuilt either way.
                    if (!AcceptedByUser)
                    {
                        // StandardReport is set false before EnableSensorsList because the
                        // StandardReport setter writes EnableSensorsList (false for this type),
                        // and the later true must win.
                        StandardReport = EnableStandardReport = false;
                        EnableSensorsList = EnableSensorToView = true;
                        IncludeControllerSetPoint = true;
                        EnableIncludeControllerSetPoint = true;
                    }
                    foreach (DCXSensorCfg sensor in SensorsInput)
                    {
                        SensorsList.Add(sensor.DeepCopy());
                    }

                    break;
                case ReportTypeTemplate.FatalReport:
                case ReportTypeTemplate.FatalReportAlone:
                    if (!AcceptedByUser)
                    {
                        EnableIncludeControllerSetPoint = StandardReport = EnableStandardReport = false;
                        EnableSensorsList = EnableSensorToView = true;

                    }
                    
                    // Only sensors 200 and 201 are offered for fatal reports, copied without
                    // de-duplication; IncludeControllerSetPoint is then forced on whether or not
                    // the user accepted.
                    foreach (DCXSensorCfg sensor in SensorsInput)
                    {
                        if (sensor.SensorID == 200 || sensor.SensorID == 201)
                        {
                            sensorList.Add(sensor.DeepCopy());
                        }
                    }
                    IncludeControllerSetPoint = true;

                    break;
                case ReportTypeTemplate.S2Report:
                    break;

            }
        }
        /// <summary>
        /// Sets the enable and visibility flags for a report type. For PowerBI and the fatal types,
        /// it also removes from SensorsList the input sensors that type does not use.
        /// isFromDCXManager skips that pruning and leaves SensorsList as it is. S2Report and any
        /// type not listed change nothing.
        /// </summary>
        public void EnableViewContentOnReportType(ReportTypeTemplate ReportType, bool isFromDCXManager = false)
        {
            switch (ReportType)
            {
                case ReportTypeTemplate.Event:
                case ReportTypeTemplate.EventInterval:
                case ReportTypeTemplate.EventPullDown:
                case ReportTypeTemplate.EventProximity:
                    // Event reports hide the sensor picker and disable the last-trip-start option;
                    // the sensor list is left as loaded.
                    EnableLastTripStart = EnableSensorToView = ShowSensorToView = false;

                    break;
                case ReportTypeTemplate.Standard:

                case ReportTypeTemplate.EventMonthly:
                case ReportTypeTemplate.Detail:
                    // Setting StandardReport true makes its setter disable the sensor list.
                    IncludeControllerSetPoint = EnableSensorToView = true;
                    StandardReport = EnableStandardReport = true;
                    break;
                case ReportTypeTemplate.PowerBI:
                    // Chained assignments run right to left, so EnableSensorToView and
                    // EnableStandardReport are set before StandardReport; EnableLastTripStart then
                    // reads the new StandardReport value, true.
                    StandardReport = EnableStandardReport = EnableSensorToView = true;
                    EnableLastTripStart = StandardReport;
                    EnableIncludeControllerSetPoint = IncludeControllerSetPoint = false;
                    if (!isFromDCXManager)
                    {
                        // Removes each SensorsList entry whose ID appears in SensorsInput and is
                        // not 202, 203, 204 or 209; entries absent from SensorsInput stay. With
                        // input IDs 1 and 202 and a list of 1 and 202, the list ends as 202 alone.
                        // With input 1 and 2, the list empties and the four fixed entries below
                        // are added.
                        foreach (DCXSensorCfg sensor in SensorsInput)
                        {
                            if (sensor.SensorID != 202 && sensor.SensorID != 203 && sensor.SensorID != 204 && sensor.SensorID != 209)
                            {
                                if (SensorsList.ToList().FindIndex(x => x.SensorID == sensor.SensorID) != -1)
                                {
                                    SensorsList.RemoveAt(SensorsList.ToList().FindIndex(x => x.SensorID == sensor.SensorID));
                                }
                            }
                        }
                        // Falls back to the same four fixed entries that RefreshSensorList builds,
                        // so this pruning never leaves a PowerBI list empty.
                        if (SensorsList.Count == 0)
                        {
                            DCXSensorCfg UCM1SN = new DCXSensorCfg()
                            {
                                IsTemp = false,
                                SensorID = 202,
                                Acronym = "USDA1",
                                Desc = "USDA1",
                                DispOrder = 3
                            };
                            DCXSensorCfg UCM2SN = new DCXSensorCfg()
                            {
                                IsTemp = false,
                                SensorID = 203,
                                Acronym = "USDA2",
                                Desc = "USDA2",
                                DispOrder = 4
                            };
                            DCXSensorCfg UCM3SN = new DCXSensorCfg()
                            {
                                IsTemp = false,
                                SensorID = 204,
                                Acronym = "USDA3",
                                Desc = "USDA3",
                                DispOrder = 5
                            };
                            DCXSensorCfg CargoSN = new DCXSensorCfg()
                            {
                                IsTemp = false,
                                SensorID = 209,
                                Acronym = "Cargo",
                                Desc = "Cargo",
                                DispOrder = 6
                            };
                            SensorsList.Add(UCM1SN);
                            SensorsList.Add(UCM2SN);
                            SensorsList.Add(UCM3SN);
                            SensorsList.Add(CargoSN);
                        }
                    }
                    break;
                case ReportTypeTemplate.ULReport:
                    StandardReport = EnableStandardReport = false;
                    EnableSensorToView = true;
                    // Assigned after StandardReport so the true value survives the StandardReport
                    // setter.
                    EnableSensorsList = true;

                    IncludeControllerSetPoint = true;
                    EnableIncludeControllerSetPoint = true;

                    break;
                case ReportTypeTemplate.FatalReport:

                case ReportTypeTemplate.FatalReportAlone:
                    // Same ordering as for ULReport: StandardReport goes false first, then the
                    // sensor list is enabled.
                    EnableStandardReport = false;
                    StandardReport = false;
                    EnableIncludeControllerSetPoint = false;
                    EnableSensorToView = true;
                    EnableSensorsList = true;
                    if (!isFromDCXManager)
                    {
                        // Keeps only sensors 200 and 201 among those that appear in SensorsInput;
                        // each pass removes at most one entry, the first with that ID.
                        foreach (DCXSensorCfg sensor in SensorsInput)
                        {
                            if (sensor.SensorID != 200 && sensor.SensorID != 201)
                            {
                                if (SensorsList.ToList().FindIndex(x => x.SensorID == sensor.SensorID) != -1)
                                {
                                    SensorsList.RemoveAt(SensorsList.ToList().FindIndex(x => x.SensorID == sensor.SensorID));
                                }
                            }
                        }
                        // Set only on this path; with isFromDCXManager, the set-point flag keeps
                        // its previous value while its checkbox is disabled.
                        IncludeControllerSetPoint = true;

                    }
                    break;
                case ReportTypeTemplate.S2Report:
                    break;

            }
        }


        /// <summary>
        /// With StandardReport on, returns deep copies of SelectedSensors. For the four event types
        /// (EventMonthly excluded), returns deep copies of every sensor in SensorsInput, ignoring
        /// the selection. Otherwise it returns the SelectedSensors list itself, so a caller that
        /// changes it changes this view model's list.
        /// </summary>
        public List<DCXSensorCfg> GetSelectedSensorsList()
        {
            if (StandardReport)
            {
                List<DCXSensorCfg> allDeepCopiedList = new List<DCXSensorCfg>();
                foreach (DCXSensorCfg item in this.SelectedSensors)
                {
                    allDeepCopiedList.Add(item.DeepCopy());

                }
                return allDeepCopiedList;
            }
            else
            {
                if (SelectedReportTypeTemplate == ReportTypeTemplate.Event || SelectedReportTypeTemplate == ReportTypeTemplate.EventPullDown || SelectedReportTypeTemplate == ReportTypeTemplate.EventProximity || SelectedReportTypeTemplate == ReportTypeTemplate.EventInterval)
                {
                    List<DCXSensorCfg> allDeepCopiedList = new List<DCXSensorCfg>();

                    foreach (DCXSensorCfg sensor in SensorsInput)
                    {
                        allDeepCopiedList.Add(sensor.DeepCopy());

                    }
                    return allDeepCopiedList;
                }

                else
                {
                    return this.SelectedSensors;
                }
            }
        }

        /// <summary>
        /// Moves StartDate back from the current EndDate by the preset range, and EndDate itself is
        /// never changed. With index 1 and EndDate at noon, StartDate becomes noon seven days
        /// earlier, keeping the time of day. Index -1 or any index above 3 leaves StartDate
        /// unchanged.
        /// </summary>
        private void UpdateStartAndEndDates()
        {
            if (SegmentationDateRangeIndex > -1)
            {
                DateTime end = EndDate;
                if (SegmentationDateRangeIndex == 0)
                {
                    // Index 0 gives a single-point range, with start equal to end.
                    StartDate = end;
                }
                else if (SegmentationDateRangeIndex == 1)
                {
                    StartDate = end.AddDays(-7);
                }
                else if (SegmentationDateRangeIndex == 2)
                {
                    // AddMonths clamps to the last valid day: an EndDate on day 31 of a month that
                    // follows a 30-day month gives day 30.
                    StartDate = end.AddMonths(-1);
                }
                else if (SegmentationDateRangeIndex == 3)
                {
                    StartDate = end.AddMonths(-6);
                }
            }
        }
    }
}
