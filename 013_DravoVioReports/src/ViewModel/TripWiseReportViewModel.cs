using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Input;
using DravoVio.Common;
using DravoVio.OfflineServicesBase;
using DravoVio.ReportingEngine;
using DravoVio.Utilities;
using Xamarin.Essentials;

namespace DravoVio.Reports.ViewModel
{
    /// <summary>
    /// TripWiseReportViewModel
    /// </summary>
    /// <seealso cref="DravoVio.Common.ViewModelBase" />
    public class TripWiseReportViewModel : ViewModelBase
    {
        /// <summary>
        /// The eventdata
        /// </summary>
        List<EventInstance> Eventdata;
        /// <summary>
        /// The enable ok button
        /// </summary>
        private bool _enableOkButton = false;
        /// <summary>
        /// The enable RTD status list
        /// </summary>
        private bool _enableRTDStatusList = false;
        /// <summary>
        /// The enable RTD to view
        /// </summary>
        private bool _enableRTDToView = false;
        /// <summary>
        /// The cancelled
        /// </summary>
        private bool _cancelled = false;
        /// <summary>
        /// The selected date
        /// </summary>
        RTDEvents _selectedDate;
        /// <summary>
        /// The rtdeventlist
        /// </summary>
        private ObservableCollection<RTDEvents> _rtdeventlist;
        /// <summary>
        /// The ok clicked
        /// </summary>
        private bool _okClicked;
        /// <summary>
        /// Initializes a new instance of the <see cref="TripWiseReportViewModel"/> class.
        /// </summary>
        public TripWiseReportViewModel()
        {
            // The list is created once and then cleared and refilled by PopulateCreateReport, so
            // bindings to this instance stay valid.
            _rtdeventlist = new ObservableCollection<RTDEvents>();
        }
        /// <summary>
        /// Gets or sets a value indicating whether [enable ok button].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable ok button]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableOkButton
        {
            get { return _enableOkButton; }
            set
            {
                _enableOkButton = value;
                NotifyPropertyChanged("EnableOkButton");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [enable RTD status list].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable RTD status list]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableRTDStatusList
        {
            get { return _enableRTDStatusList; }
            set
            {
                _enableRTDStatusList = value;
                NotifyPropertyChanged("EnableRTDStatusList");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [enable RTD to view].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [enable RTD to view]; otherwise, <c>false</c>.
        /// </value>
        public bool EnableRTDToView
        {
            get { return _enableRTDToView; }
            set
            {
                _enableRTDToView = value;
                NotifyPropertyChanged("EnableRTDToView");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="TripWiseReportViewModel"/> is cancelled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if cancelled; otherwise, <c>false</c>.
        /// </value>
        public bool Cancelled
        {
            get { return _cancelled; }
            set
            {
                _cancelled = value;
                NotifyPropertyChanged("Cancelled");
            }
        }

        /// <summary>
        /// Gets or sets the name of the selected.
        /// </summary>
        /// <value>
        /// The name of the selected.
        /// </value>
        public RTDEvents SelectedDate
        {
            get { return _selectedDate; }
            set
            {
                _selectedDate = value;
                // Any selection, including the placeholder row, enables OK.
                EnableOkButton = true;
                NotifyPropertyChanged("SelectedDate");
            }
        }
        /// <summary>
        /// Gets or sets the RTD events list.
        /// </summary>
        /// <value>
        /// The RTD events list.
        /// </value>
        public ObservableCollection<RTDEvents> RTDEventsList
        {
            get { return _rtdeventlist; }
            set
            {
                _rtdeventlist = value;
                NotifyPropertyChanged("RTDEventsList");
            }
        }
        /// <summary>
        /// Gets the okcommand.
        /// </summary>
        /// <value>
        /// The okcommand.
        /// </value>
        public ICommand OkCommand => new DelegateCommand(OnOkCommand);
        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        /// <value>
        /// The cancel command.
        /// </value>
        public ICommand CancelCommand => new DelegateCommand(OnCancelCommand);
        /// <summary>
        /// Called when [cancel command].
        /// </summary>
        /// <param name="context">The context.</param>
        #region Events
        void OnCancelCommand(object context)
        {
            Cancelled = true;
        }
        /// <summary>
        /// Called when [ok command].
        /// </summary>
        /// <param name="context">The context.</param>
        void OnOkCommand(object context)
        {
            // The flag is only stored here; nothing in this class reads it.
            _okClicked = true;
        }
        #endregion

        /// <summary>
        /// Populates the create report.
        /// </summary>
        /// <param name="ReportType">Type of the report.</param>
        /// <param name="recordsList">The records list.</param>
        public void PopulateCreateReport(ReportTemplateTypes ReportType, List<HeaderRecord> recordsList)
        {
            try
            {
                // Previous results are removed first so each call reflects only the records passed
                // in.
                RTDEventsList.Clear();
                HeaderRecord record = null;
                int id = 1;
                // Records and their events are walked from last to first, so the newest entries
                // get the lowest Id values, with Id 1 for the most recent.
                for (int counter = recordsList.Count - 1; counter >= 0; counter--)
                {
                    record = recordsList[counter];
                    // Only daily records carry the event lists scanned here; other record types
                    // are skipped.
                    if (record.RecordType == RecTypes.DailyRec)
                    {
                        DailyRecordDCX dailyRecord = (DailyRecordDCX)record;
                        Eventdata = dailyRecord.EventList;
                        EventInstance eventInstance = null;

                        for (int innerCounter = Eventdata.Count - 1; innerCounter >= 0; innerCounter--)
                            {
                            eventInstance = Eventdata[innerCounter];
                            if (eventInstance.ID == 124)
                            {
                                byte[] data = eventInstance.Data;
                                StringBuilder output = new StringBuilder();
                                StringBuilder output1 = new StringBuilder();
                                // The first byte of the event data is read as a count, and only
                                // events whose count is 32 are listed.
                                int lInstantSensorCount = DravoVio.EventParser.CommonEventParsing.GetValue(data, 1, 0, 8, false);
                                if (lInstantSensorCount == 32)
                                {
                                    EnableRTDStatusList = true;
                                    EnableRTDToView = true;
                                    // Columns are fixed width: 3 spaces, the date in 8, 3 spaces,
                                    // the time in 5, then 7 spaces, so the rows line up in a list.
                                    // A date is 10 characters, which overflows its 8-character
                                    // column.
                                    output.Append(string.Format("{0,-3}{1,-8}{2,-3}{3,-5}{4,-7}",
                                        "", string.Format("{0:MM/dd/yyyy}", record.RecordDate), "", string.Format("{0:HH:mm}", eventInstance.TimeStamp), ""));
                                    // The status text is appended after the date and time columns
                                    // and, trimmed, is also kept as the Status value.
                                    DravoVio.EventParser.CommonEventParsing.GetData(data, 0, 0, 8, DravoVio.EventParser.DataFormats.Int, ref output1, 0, @"0= OFF ,1= Expired ,2= Check ,3= Pass ", false, true, true, false, false);

                                    // Bytes 2 and 4 of the event data fill the expiration days and
                                    // the unit variant, so the data must hold at least five bytes;
                                    // a shorter array throws and is handled by the catch below.
                                    RTDEventsList.Add(new RTDEvents() { Id = id++, FormattedString = output.ToString() + output1.ToString() , RecordDate = record.RecordDate.Date,
                                        TimeStamp = eventInstance.TimeStamp, ExpirationDays = data[2], VariantType = (DravoVio.EventParser.UnitVariant)data[4],Status = output1.ToString().Trim(), EventOrder = eventInstance.EventOrder, RecordOrder = record.RecordNumber});
                                }
                            }
                        }

                    }
                }
                // A placeholder row with Id 0 and no date keeps the list from being empty; callers
                // must tell it apart from real events.
                if (RTDEventsList.Count == 0)
                {
                    RTDEventsList.Add(new RTDEvents() { FormattedString = "No TripWise Data Logged" });
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the list may be left partly filled.
                MessageLogger.LogMessage("PopulateCreateReport : Error occured opening report");
                MessageLogger.HandleException(ex, Common.LoggingType.Debug | Common.LoggingType.Error | Common.LoggingType.Information | Common.LoggingType.Intermediate | Common.LoggingType.Log | Common.LoggingType.Trace | Common.LoggingType.Warning | Common.LoggingType.Debug);
            }
        }

        private void _window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }

    public class RTDEvents:ViewModelBase
    {
        /// <summary>
        /// Position in newest-first order, starting at 1; 0 only on the placeholder row.
        /// </summary>
        public int Id { get; set; }
        public DateTime RecordDate { get; set; }
        public DateTime TimeStamp { get; set; }
        private string _formattedString;
        public string FormattedString { get { return _formattedString; } set { _formattedString = value; NotifyPropertyChanged("FormattedString"); } }
        public int ExpirationDays { get; set; }
        public string Status { get; set; }
        public DravoVio.EventParser.UnitVariant VariantType { get; set; }
        public int EventOrder { get; set; }
        /// <summary>
        /// Event and record order are kept so a selected row can be located back in the source
        /// records.
        /// </summary>
        public int RecordOrder { get; set; }
    }
}
