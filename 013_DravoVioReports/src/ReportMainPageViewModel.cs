/*
 * Backs a report screen with a view model. On construction it lists the DCX files in the download
 * folder, builds the report-type names and their mapping to ReportTypeTemplate values, and enables
 * reporting when at least one file was found. ReadDCXFileInformation has to run before either
 * report method. It parses the chosen file, collects the selected sensor configurations from its
 * daily records, and keeps the record list and the header dates. ProcessReportData and
 * ProcessTripwiseSummary then build their requests from Records and from the shared parser's
 * HeaderFooter. Graph-style reports are drawn through the handler the caller supplies, and all
 * other reports through a new ReportHandler.
 */
using DravoVio.Common;
using DravoVio.Common.ReportClass;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.ReportingEngine;
using DravoVio.Reports.ViewModel;
using DravoVio.Utilities;            
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DravoVio.Reports
{
    /// <summary>
    /// Setters that call NotifyPropertyChanged refresh bound views; Records, SelectedReportType and
    /// SelectedSensors raise no notification when replaced.
    /// </summary>
    public class ReportMainPageViewModel: ViewModelBase
    {
        #region Local
        /// <summary>
        /// Backing list for DCXFiles; GetDownloadFiles replaces it with a new list rather than
        /// adding to it.
        /// </summary>
        List<FileInformation> dcxFiles = new List<FileInformation>();
        List<string> reportTypeList = new List<string>();
        IFileOperations fileOperations;
        /// <summary>
        /// Shared parser instance from GetInstance; after a parse, both report methods read its
        /// HeaderFooter for dates, system type and container data.
        /// </summary>
        DCXParser dCXParser;
        /// <summary>
        /// Sensor configurations with distinct SensorID values, rebuilt by each call to
        /// ReadDCXFileInformation; the Sensors setter can swap in another list.
        /// </summary>
        List<DCXSensorCfg> _sensors;
        /// <summary>
        /// Resolves the ReportTemplate for a system type and report type in ProcessReportData.
        /// </summary>
        Template _standardTemplates;
        List<HeaderRecord> records = new List<HeaderRecord>();
        /// <summary>
        /// Keys must match the display names added in InitializeReportTypes exactly, so a view can
        /// look up the template for the chosen name.
        /// </summary>
        Dictionary<string, ReportTypeTemplate> reportTypeMappings = new Dictionary<string, ReportTypeTemplate>();
        IMessageBoxService messageBoxService;
        #endregion

        public ReportMainPageViewModel()
        {
            // GetDownloadFiles, which LoadInitialData calls at the end of this constructor,
            // depends on this service.
            this.fileOperations = DependencyService.Get<IFileOperations>();
            this.dCXParser = DCXParser.GetInstance();
            this._sensors = new List<DCXSensorCfg>();
            this._standardTemplates = new Template();
            // UWP resolves the message box through DependencyService; other platforms create the
            // helper directly.
            if (Device.RuntimePlatform != "UWP")
            {
                messageBoxService = new Helpers.MessageBoxService();
            }
            else
            {
                messageBoxService = DependencyService.Get<IMessageBoxService>();
            }
            // Runs last because it needs fileOperations, which is assigned above.
            this.LoadInitialData();
        }

        #region Getter and setter
        /// <summary>
        /// Nothing in this class assigns it; a view sets it.
        /// </summary>
        public string SelectedReportType
        {
            get;
            set;
        } = string.Empty;

        public List<DCXSensorCfg> SelectedSensors
        {
            get;
            set;
        } = new List<DCXSensorCfg>();

        public string DCXFileName
        {
            get
            {
                return this.dcxFileName;
            }
            set
            {
                this.dcxFileName = value;
                this.NotifyPropertyChanged("DCXFileName");
            }
        }

        public string ContainerID
        {
            get
            {
                return this.containerID;
            }
            set
            {
                this.containerID = value;
                this.NotifyPropertyChanged("ContainerID");
            }
        }

        string dcxFileName = string.Empty;
        string containerID = string.Empty;
        /// <summary>
        /// The initial value 8 is overwritten with 3 by LoadInitialData during construction.
        /// </summary>
        int reportIndex = 8;

        public List<FileInformation> DCXFiles
        {
            get
            {
                return this.dcxFiles;
            }
            set
            {
                this.dcxFiles = value;
                this.NotifyPropertyChanged("DCXFiles");
            }
        }

        public List<string> ReportTypes
        {
            get
            {
                return this.reportTypeList;
            }
            set
            {
                this.reportTypeList = value;
                this.NotifyPropertyChanged("ReportTypes");
            }
        }

        /// <summary>
        /// Read-only access so callers can reach the parser and its HeaderFooter after a file has
        /// been read.
        /// </summary>
        public DCXParser DCXParserInstance
        {
            get
            {
                return this.dCXParser;
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected report.
        /// </summary>
        /// <value>The index of the selected report.</value>
        public int SelectedReportIndex
        {
            get
            {
                return this.reportIndex;
            }
            set
            {
                this.reportIndex = value;
                this.NotifyPropertyChanged(nameof(this.SelectedReportIndex));
            }
        }

        public bool EnableReport
        {
            get
            {
                return this.enableReport;
            }
            set
            {
                this.enableReport = value;
                this.NotifyPropertyChanged("EnableReport");
            }
        }

        /// <summary>
        /// Set by LoadInitialData: true only when a DCX file name was found.
        /// </summary>
        bool enableReport;

        public List<DCXSensorCfg> Sensors
        {
            get
            {
                return this._sensors;
            }
            set
            {
                this._sensors = value;
                this.NotifyPropertyChanged("Sensors");
            }
        }

        public Dictionary<string,ReportTypeTemplate> ReportTypesMapping
        {
            get
            {
                return this.reportTypeMappings;
            }
            set
            {
                this.reportTypeMappings = value;
                this.NotifyPropertyChanged(nameof(this.ReportTypesMapping));
            }
        }

        public DateTime DateOfFirstRecord
        {
            get
            {
                return _dataOfFirstRecord;
            }
            set
            {
                _dataOfFirstRecord = value;
                this.NotifyPropertyChanged(nameof(this.DateOfFirstRecord));
            }
        }

        DateTime _dataOfFirstRecord;

        public DateTime DateOfLastRecord
        {
            get
            {
                return _dataOfLastRecord;
            }
            set
            {
                _dataOfLastRecord = value;
                this.NotifyPropertyChanged(nameof(this.DateOfLastRecord));
            }
        }

        DateTime _dataOfLastRecord;

        public DateTime LastTripStartDate
        {
            get
            {
                return lastTripStartDate;
            }
            set
            {
                lastTripStartDate = value;
                this.NotifyPropertyChanged(nameof (this.LastTripStartDate));
            }
        }

        DateTime lastTripStartDate;

        /// <summary>
        /// Set by ReadDCXFileInformation and passed as RecordsList to every report request.
        /// </summary>
        public List<HeaderRecord> Records
        {
            get
            {
                return records;
            }
            set
            {
                records = value;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// Reads the DCX file information.
        /// </summary>
        /// <returns>The file infomration.</returns>
        /// <param name="dcxFileName">Dcx file name.</param>
        /// <param name="showErrorMessage">If set to <c>true</c> show error message.</param>
        public async Task<bool> ReadDCXFileInformation(string dcxFileName, bool showErrorMessage = false)
        {
            // Cleared first so sensors from a previously read file do not remain; after a failed
            // read the list stays empty.
            this._sensors.Clear();
            // When no file has this name, item is null, and the dereference inside the try throws;
            // the catch turns that into a false result.
            var item = DCXFiles.Where(i => i.FileName == dcxFileName).FirstOrDefault();

            bool readFileInfoSuccess = false;

            try
            {
                DoBasicParseResponse basicParse = await this.dCXParser.DoBasicParse(item.FileFullName);

                // A null response or any status other than NOERROR returns false and leaves
                // Records and the dates from the last good read unchanged.
                if (basicParse != null && basicParse.StatusCode == InterrMgrErrCodes.NOERROR)
                {
                    // Only daily records carry a config record; the cast below depends on
                    // RecordType being DailyRec (a DCX daily record).
                    foreach (var record in basicParse.RecordList)
                    {
                        // Only DailyRec entries are cast to DailyRecordDCX; other record types are
                        // skipped here but still end up in Records.
                        if(record.RecordType == RecTypes.DailyRec)
                        {
                            var dailyRecordDCX = (DailyRecordDCX) record;
                            var sensorEventList = dailyRecordDCX.SensorEventList;
                            // Duplicates are removed by SensorID. If two daily records both select
                            // sensor 1, only the first record's config is kept. Configs that are
                            // not selected are ignored.
                            foreach (var Scfg in dailyRecordDCX.AssociatedConfigRecord.SensorConfigs)
                            {
                                if (Scfg.Selected)
                                {
                                    var sens = this._sensors.Find(x => x.SensorID == Scfg.SensorID);
                                    if (sens == null)
                                    {
                                        this._sensors.Add(Scfg);                                        
                                    }
                                }
                            }
                        }
                    }
                    // Keeps the full record list, not only the daily records, for later report
                    // requests.
                    Records = basicParse.RecordList;
                    // The dates and container ID come from the parser's HeaderFooter after
                    // DoBasicParse, not from the record list.
                    this.DateOfFirstRecord = this.dCXParser.HeaderFooter.DateOfFirstRecord;
                    this.DateOfLastRecord = this.dCXParser.HeaderFooter.DateOfLastRecord;
                    this.LastTripStartDate = this.dCXParser.HeaderFooter.LastTripStartDate;
                    this.ContainerID = this.dCXParser.HeaderFooter.ContainerID;
                    readFileInfoSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown during parsing, makes the method return
                // false.
                readFileInfoSuccess = false;
            }
            return readFileInfoSuccess;
        }

        /// <summary>
        /// Processes the report data.
        /// </summary>
        /// <returns>The report data.</returns>
        /// <param name="reportType">Report type.</param>
        /// <param name="dateOfFirstRecord">Date of first record.</param>
        /// <param name="dateOfLastRecord">Date of last record.</param>
        /// <param name="selectedSensorsList">Selected sensors list.</param>
        /// <param name="includeControllerSetPoint">If set to <c>true</c> include controller set point.</param>
        /// <param name="processResponse">Process response.</param>
        public async Task<DravoVio.Reports.ViewModel.GenereateReportProcessResponse> ProcessReportData(DravoVio.ReportingEngine.ReportTypeTemplate reportType, DateTime dateOfFirstRecord, DateTime dateOfLastRecord, List<DCXSensorCfg> selectedSensorsList, bool includeControllerSetPoint, DravoVio.Reports.ViewModel.GenereateReportProcessResponse processResponse)
        {
            DravoVio.Reports.ViewModel.GenereateReportProcessResponse reportProcessResponse;
           
                try
                {
                    
                    // The request's LastTripStartDateref receives the header's last trip start
                    // date, and Intrgdate receives its interrogation date.
                    DateTime dateOfInterrogation = this.dCXParser.HeaderFooter.LastTripStartDate;
                    DateTime interrType = this.dCXParser.HeaderFooter.InterrDate;
                    List<DravoVio.ReportingEngine.ReportTextViewObjects> textViewObjects = new List<DravoVio.ReportingEngine.ReportTextViewObjects>();
                    List<SensorList> sensorList = new List<SensorList>();
                    // The header, sensor list and text view list start empty; the handler fills
                    // them, and the caller's selected sensors travel in the request as
                    // SelecSenlist.
                    ReportHeader reportHeader = new ReportHeader();

                ReportTemplate template = null;
                    // The template depends on both the system type from the parsed header and the
                    // requested report type.
                    template = this._standardTemplates.GetTemplate(dCXParser.HeaderFooter.SysType, reportType);
                var grenerateReportRequest = new GrenerateReportRequest
                {
                    RecordsList = Records,
                    Rpttype = reportType,
                    Startrecord = dateOfFirstRecord,
                    Endrecord = dateOfLastRecord,
                    SelecSenlist = selectedSensorsList,
                    IncludeControllerSetPoint = includeControllerSetPoint,
                    LastTripStartDateref = dateOfInterrogation,
                    Intrgdate = interrType,
                    ReportHeaderFooterInfo = this.dCXParser.HeaderFooter,
                    ReportTemplate=template,
                    IsDocumentSaved = false
                };

                // The wrapper carries the request together with the output containers the handler
                // writes into.
                GenerateReportProcessRequest inputRequest = new GenerateReportProcessRequest();
                inputRequest.Request = grenerateReportRequest;
                inputRequest.Header = reportHeader;
                inputRequest.SelectedSensorsList = sensorList;

                // All three graph-style types take the same path. The caller's
                // ReportHandlerInstance draws the temperature graph from the request, and the same
                // processResponse object is returned with the header and request attached. No text
                // view objects are built. A null processResponse or handler throws, which the
                // catch turns into returning processResponse.
                if (reportType == ReportTypeTemplate.Graph)
                {
                    processResponse.ReportHandlerInstance.GenerateTemperatureGraph(inputRequest.Request);
                    processResponse.ReportHeaderInstance = reportHeader;
                    processResponse.Request = inputRequest.Request;
                    return processResponse;
                }                   
                else if (reportType == ReportTypeTemplate.LineraTrackingReport)
                {
                    processResponse.ReportHandlerInstance.GenerateTemperatureGraph(inputRequest.Request);
                    processResponse.ReportHeaderInstance = reportHeader;
                    processResponse.Request = inputRequest.Request;
                    return processResponse;
                }
                else if (reportType == ReportTypeTemplate.CircularTrackingReport)
                {
                    processResponse.ReportHandlerInstance.GenerateTemperatureGraph(inputRequest.Request);
                    processResponse.ReportHeaderInstance = reportHeader;
                    processResponse.Request = inputRequest.Request;
                    return processResponse;
                }

                // Every other report type gets a fresh handler and a fresh response object; the
                // processResponse passed in is not modified on this path.
                ReportHandler reportHandler = new ReportHandler();
                DravoVio.Reports.ViewModel.GenereateReportProcessResponse processResponseObj = new DravoVio.Reports.ViewModel.GenereateReportProcessResponse();
                inputRequest.TextViewObjetcs = textViewObjects;
               
                // The text view objects come from the awaited GenerateReport call, which receives
                // the whole input request with false as its second argument.
                List<DravoVio.ReportingEngine.ReportTextViewObjects> viewObjectsList = await reportHandler.GenerateReport(inputRequest, false);

                processResponseObj.ReportHandlerInstance = reportHandler;
                processResponseObj.ReportHeaderInstance = reportHeader;
                processResponseObj.ReportTextViewObjects = viewObjectsList;
                processResponseObj.Request = inputRequest.Request;
                reportProcessResponse = processResponseObj;
                    
                }
                catch (Exception e)
                {
                // On any failure the caller's processResponse is returned as it is, so callers
                // cannot tell success from failure by the returned object alone.
                reportProcessResponse = processResponse;
            }
            return reportProcessResponse;
        }

        /// <summary>
        /// Builds a trip-wise summary for the trip date chosen in the given view model and returns
        /// null when no trip can be used.
        /// </summary>
        public TripwiseReportProcessResponse ProcessTripwiseSummary(DravoVio.Reports.ViewModel.TripWiseReportViewModel tripWiseReportViewModel)
        {
            List<SensorList> sensorList = new List<SensorList>();
            List<ReportTextViewObjects> viewObjectsList = new List<ReportTextViewObjects>();
            ReportHeader headerObj = new ReportHeader();
            ReportHandler reportHandler = new ReportHandler();
            // Returns null when the selection was cancelled or no date was chosen, so callers must
            // check for null.
            if (tripWiseReportViewModel.Cancelled || tripWiseReportViewModel.SelectedDate == null)
            {
                return null;
            }
            // The trip fields are copied into the request and also passed separately to
            // GenerateTripWiseReport below.
            GrenerateReportRequest request = new GrenerateReportRequest
            {
                RecordsList = Records,
                Rpttype = ReportTypeTemplate.TRIPWIZE_SUMMARY_REPORT, 
                Intrgdate = dCXParser.HeaderFooter.InterrDate,
                ReportHeaderFooterInfo = this.dCXParser.HeaderFooter,
                IsDocumentSaved = false,
                TripWiseDateTime = tripWiseReportViewModel.SelectedDate.RecordDate + tripWiseReportViewModel.SelectedDate.TimeStamp.TimeOfDay,
                 TripWiseExpiration = tripWiseReportViewModel.SelectedDate.ExpirationDays,
                 TripselectedInstanceStatus = tripWiseReportViewModel.SelectedDate.Status,
                 TripvariantSelected = tripWiseReportViewModel.SelectedDate.VariantType,
                 TripWiseEventOrder = tripWiseReportViewModel.SelectedDate.EventOrder,
                 TripwiseRecordOrder = tripWiseReportViewModel.SelectedDate.RecordOrder
            
            };
            // Runs synchronously and fills the sensor list, header and text view list through ref
            // parameters, so the handler may replace these objects.
            reportHandler.GenerateTripWiseReport(Records, request, tripWiseReportViewModel.SelectedDate.RecordDate + tripWiseReportViewModel.SelectedDate.TimeStamp.TimeOfDay, tripWiseReportViewModel.SelectedDate.ExpirationDays, tripWiseReportViewModel.SelectedDate.Status, ref sensorList, ref headerObj, ref viewObjectsList, tripWiseReportViewModel.SelectedDate.VariantType );
            // Packages the header, text view objects and request built above.
            DravoVio.ReportingEngine.TripwiseReportProcessResponse tripwiseReportProcessResponse = new DravoVio.ReportingEngine.TripwiseReportProcessResponse
            {
                Header = headerObj,
                TextViewObjetcs = viewObjectsList,
                Request = request
            };
            return tripwiseReportProcessResponse;
        }

        /// <summary>
        /// Fills the display names of the report types; their order sets the index each type has in
        /// ReportTypes.
        /// </summary>
        private void InitializeReportTypes()
        {
            // The guard stops a second LoadInitialData call from adding the names again.
            if (this.reportTypeList.Count == 0)
            {
                this.reportTypeList.Add("Sensor");                
                this.reportTypeList.Add("Sensor Data");
                this.reportTypeList.Add("Event");
                this.reportTypeList.Add("Sensor and Event");
                this.reportTypeList.Add("Cold Treatment Summary");
                this.reportTypeList.Add("TripWise Summary");
                this.reportTypeList.Add("Controller Pretrips");
                this.reportTypeList.Add("Alarm Summary");
                this.reportTypeList.Add("Raw Data");
                this.reportTypeList.Add("Graph");

                this.reportTypeList.Add("Temperature Linear");
                this.reportTypeList.Add("Temperature Circular");
            }
        }

        /// <summary>
        /// Links each display name to its ReportTypeTemplate. Some names map to templates with
        /// different names: "Sensor Data" maps to RAW_DATA, "Raw Data" to RAW_DATA_SETPOINT,
        /// "Event" to SHUTTLE_ACTIVE, and "Alarm Summary" to ALARM_ACTIVE.
        /// </summary>
        void MappingReports()
        {
            // The indexer assignment overwrites existing keys, so running this again does not
            // throw on duplicates.
            this.reportTypeMappings["Sensor"] = ReportTypeTemplate.SENSOR;
            this.reportTypeMappings["Sensor Data"] = ReportTypeTemplate.RAW_DATA;
            this.reportTypeMappings["Sensor and Event"] = ReportTypeTemplate.SENSOR_AND_EVENT;
            this.reportTypeMappings["Event"] = ReportTypeTemplate.SHUTTLE_ACTIVE;
            this.reportTypeMappings["Cold Treatment Summary"] = ReportTypeTemplate.COLD_TREATMENT_SUMMARY;
            this.reportTypeMappings["TripWise Summary"] = ReportTypeTemplate.TRIPWIZE_SUMMARY_REPORT;

            this.reportTypeMappings["Controller Pretrips"] = ReportTypeTemplate.CONTROLLER_PRETRIP_SUMMARY;
            this.reportTypeMappings["Alarm Summary"] = ReportTypeTemplate.ALARM_ACTIVE;
            this.reportTypeMappings["Raw Data"] = ReportTypeTemplate.RAW_DATA_SETPOINT;
            this.reportTypeMappings["Graph"] = ReportTypeTemplate.Graph;

            this.reportTypeMappings["Temperature Linear"] = ReportTypeTemplate.LineraTrackingReport;
            this.reportTypeMappings["Temperature Circular"] = ReportTypeTemplate.CircularTrackingReport;
        }

        /// <summary>
        /// Gets the downloaded report files.
        /// </summary>
        public void GetDownloadFiles()
        {
            // Lists the DCX files in the download folder through the file service.
            var filesPath = this.fileOperations.GetDcxDownloadPath();
            // Replaces DCXFiles through its setter, which raises a change notification.
            DCXFiles = this.fileOperations.GetDCXFiles(filesPath, "*.dcx*");
            // The first listed file becomes the default selection. With no files, DCXFileName
            // keeps its earlier value, which is empty at startup.
            if (DCXFiles.Count > 0){
                DCXFileName = DCXFiles[0].FileName;
            }
        }

        /// <summary>
        /// Loads the initial data.
        /// </summary>
        public void LoadInitialData()
        {
            // Files are loaded first so that DCXFileName is known before EnableReport is decided
            // below.
            this.GetDownloadFiles();            
            this.InitializeReportTypes();
            this.MappingReports();

            // Index 3 selects "Sensor and Event": counting from zero, the list holds Sensor,
            // Sensor Data, Event, Sensor and Event.
            this.SelectedReportIndex = 3;

            // Reporting is enabled only when a DCX file name is present; with an empty download
            // folder at startup the name stays empty and reports are disabled.
            if (this.DCXFileName.Length > 0)
                this.EnableReport = true;
            else
                this.EnableReport = false;
        }
        #endregion
    }
}
