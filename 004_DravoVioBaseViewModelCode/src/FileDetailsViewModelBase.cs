/*
 * Fills a file-details view from one data file. PopulateFileDetails parses the file header with
 * DCXParser and then sets each bound text property from that header; when parsing fails it sets
 * dash placeholders instead. Dates are shown as text in the user's chosen day/month order, and
 * three of them are also kept as DateTime values in public fields. The file service comes from
 * DependencyService in the constructor and is used only to read the file size.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.Utilities;
using Xamarin.Forms;

namespace DravoVio.BaseViewModelCode.DataManager
{
    public class FileDetailsViewModelBase : ViewModelBase
    {
        #region Private variables

        IFileOperations _fileOperations;
        string _Title;
        string _fileFullPath;
        long _fileSize;
        string _containerId;
        string _systemType;
        string _controllerSereialNumber;
        string _dataCorderSereialNumber;
        string _controllerVersion;
        string _dataCorderVersion;
        string _downloadedBy;
        string _firstRecordDate;
        string _lastRecordDate;
        string _downLoadDate;
        string _tripStartDate;
        string _importDate;
        string _interrogationComment;
        bool _enableViewData;

        /// <summary>
        /// These hold the raw header dates behind the download, first-record and last-record texts.
        /// PopulateFileDetails sets them only when parsing succeeds; otherwise they keep their
        /// earlier values.
        /// </summary>
        public DateTime DownloadDt,FirstRecordDt,LastRecordDt;

        #endregion

        #region Constructor

        /// <summary>
        /// Resolves the platform file service once, and every PopulateFileDetails call uses it to
        /// read the size.
        /// </summary>
        public FileDetailsViewModelBase()
        {            
            _fileOperations = DependencyService.Get<IFileOperations>();
        }
        #endregion

        #region Properties

        public string Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                NotifyPropertyChanged("Title");
            }
        }

        public string FileFullPath
        {
            get { return _fileFullPath; }
            set
            {
                _fileFullPath = value;
                NotifyPropertyChanged("FileFullPath");
            }
        }

        /// <summary>
        /// Holds whatever GetFileSize returns for the path passed to PopulateFileDetails.
        /// </summary>
        public long FileSize
        {
            get { return _fileSize; }
            set
            {
                _fileSize = value;
                NotifyPropertyChanged("FileSize");
            }
        }

        public string ContainerID
        {
            get { return _containerId; }
            set
            {
                _containerId = value;
                NotifyPropertyChanged("ContainerID");
            }
        }

        public string SystemType
        {
            get { return _systemType; }
            set
            {
                _systemType = value;
                NotifyPropertyChanged("SystemType");
            }
        }

        public string ControllerSereialNumber
        {
            get { return _controllerSereialNumber; }
            set
            {
                _controllerSereialNumber = value;
                NotifyPropertyChanged("ControllerSereialNumber");
            }
        }

        public string DataCorderSereialNumber
        {
            get { return _dataCorderSereialNumber; }
            set
            {
                _dataCorderSereialNumber = value;
                NotifyPropertyChanged("DataCorderSereialNumber");
            }
        }

        public string ControllerVersion
        {
            get { return _controllerVersion; }
            set
            {
                _controllerVersion = value;
                NotifyPropertyChanged("ControllerVersion");
            }
        }

        public string DataCorderVersion
        {
            get { return _dataCorderVersion; }
            set
            {
                _dataCorderVersion = value;
                NotifyPropertyChanged("DataCorderVersion");
            }
        }

        public string DownloadedBy
        {
            get { return _downloadedBy; }
            set
            {
                _downloadedBy = value;
                NotifyPropertyChanged("DownloadedBy");
            }
        }

        public string FirstRecordDate
        {
            get { return _firstRecordDate; }
            set
            {
                _firstRecordDate = value;
                NotifyPropertyChanged("FirstRecordDate");
            }
        }

        public string LastRecordDate
        {
            get { return _lastRecordDate; }
            set
            {
                _lastRecordDate = value;
                NotifyPropertyChanged("LastRecordDate");
            }
        }

        public string DownLoadDate
        {
            get { return _downLoadDate; }
            set
            {
                _downLoadDate = value;
                NotifyPropertyChanged("DownLoadDate");
            }
        }

        public string TripStartDate
        {
            get { return _tripStartDate; }
            set
            {
                _tripStartDate = value;
                NotifyPropertyChanged("TripStartDate");
            }
        }

        public string ImportDate
        {
            get { return _importDate; }
            set
            {
                _importDate = value;
                NotifyPropertyChanged("ImportDate");
            }
        }

        public string InterrogationComment
        {
            get { return _interrogationComment; }
            set
            {
                _interrogationComment = value;
                NotifyPropertyChanged("InterrogationComment");
            }
        }       

        /// <summary>
        /// PopulateFileDetails does not set this flag, so it stays false until other code sets it.
        /// </summary>
        public bool EnableViewData
        {
            get { return _enableViewData; }
            set
            {
                _enableViewData = value;
                NotifyPropertyChanged("EnableViewData");
            }
        } 

        #endregion

        #region Methods

        /// <summary>
        /// Returns whether the header parsed. Parse errors are logged rather than thrown, but
        /// errors from GetFileSize still propagate. The same path is used for parsing and for the
        /// file size.
        /// </summary>
        public async Task<bool> PopulateFileDetails(string fileFullPath)
        {
            DCXParser dcxParser = DCXParser.GetInstance();
            bool isValidDcxFile = true;            
            try
            {
                // DoBasicParse fills dcxParser.HeaderFooter, and the valid branch reads it only
                // after the await has completed.
                await dcxParser.DoBasicParse(fileFullPath);
            }
            catch (DCXParsingException dcxException)
            {
                // Both catch blocks mark the file invalid so that the placeholder branch runs. DCX
                // parse errors go through HandleException with LoggingType.All, and any other
                // error is logged as text.
                isValidDcxFile = false;
                MessageLogger.HandleException(dcxException, LoggingType.All);
            }
            catch (Exception ex)
            {
                isValidDcxFile = false;
                MessageLogger.LogMessage(ex.ToString());
            }

            // The format puts argument {1}, the resource text, first, so for a path ending in
            // a.dcx the title reads "<resource text> - a.dcx".
            Title = string.Format("{1} - {0}", System.IO.Path.GetFileName(fileFullPath), MessageResource.DM_VFD_ViewFileDetails);
            // Only the file-name part is kept, e.g. "a.dcx", even though the property is called
            // FileFullPath.
            FileFullPath = Path.GetFileName(fileFullPath);
            // The size is read even when parsing failed, so invalid files still show their size.
            FileSize = _fileOperations.GetFileSize(fileFullPath);           

            if (isValidDcxFile)
            {
                ContainerID = dcxParser.HeaderFooter.ContainerID;
                SystemType = dcxParser.HeaderFooter.SysType.ToString();
                ControllerSereialNumber = dcxParser.HeaderFooter.ContSerNum;
                DataCorderSereialNumber = dcxParser.HeaderFooter.DCSerNum;
                ControllerVersion = dcxParser.HeaderFooter.ContSWVersion.ToString();
                DataCorderVersion = dcxParser.HeaderFooter.DCSWVersion.ToString();
                // Trim('\0') strips NUL characters from both ends of ExtractedBy, and a null or
                // empty value becomes an empty string.
                DownloadedBy = (!string.IsNullOrEmpty(dcxParser.HeaderFooter.ExtractedBy))
                                    ? dcxParser.HeaderFooter.ExtractedBy.Trim('\0') : string.Empty;

                // The day/month order follows ApplicationOptions.SelectedDateFormat: MMddyyyy puts
                // the month first, and every other setting puts the day first. In these custom
                // patterns '/' is replaced by the current culture's date separator.
                FirstRecordDate = ApplicationOptions.SelectedDateFormat == DateFormat.MMddyyyy
                    ? string.Format("{0:MM/dd/yyyy}", dcxParser.HeaderFooter.DateOfFirstRecord)
                    : string.Format("{0:dd/MM/yyyy}", dcxParser.HeaderFooter.DateOfFirstRecord);
                // The unformatted value is kept for callers that need a DateTime rather than
                // display text.
                FirstRecordDt = dcxParser.HeaderFooter.DateOfFirstRecord;

                LastRecordDate = ApplicationOptions.SelectedDateFormat == DateFormat.MMddyyyy
                    ? string.Format("{0:MM/dd/yyyy}", dcxParser.HeaderFooter.DateOfLastRecord)
                    : string.Format("{0:dd/MM/yyyy}", dcxParser.HeaderFooter.DateOfLastRecord);
                LastRecordDt = dcxParser.HeaderFooter.DateOfLastRecord;

                DownLoadDate = ApplicationOptions.SelectedDateFormat == DateFormat.MMddyyyy
                    ? string.Format("{0:MM/dd/yyyy}", dcxParser.HeaderFooter.InterrDate)
                    : string.Format("{0:dd/MM/yyyy}", dcxParser.HeaderFooter.InterrDate);
                DownloadDt = dcxParser.HeaderFooter.InterrDate;

                // Unlike the three dates above, the trip start date has no DateTime field kept
                // beside it.
                TripStartDate = ApplicationOptions.SelectedDateFormat == DateFormat.MMddyyyy
                    ? string.Format("{0:MM/dd/yyyy}", dcxParser.HeaderFooter.LastTripStartDate)
                    : string.Format("{0:dd/MM/yyyy}", dcxParser.HeaderFooter.LastTripStartDate);

                // The import date is formatted from the same InterrDate as the download date, so
                // the two texts are always equal.
                ImportDate = ApplicationOptions.SelectedDateFormat == DateFormat.MMddyyyy
                    ? string.Format("{0:MM/dd/yyyy}", dcxParser.HeaderFooter.InterrDate)
                    : string.Format("{0:dd/MM/yyyy}", dcxParser.HeaderFooter.InterrDate);

                // Uses the same NUL trimming and empty-string fallback as DownloadedBy.
                InterrogationComment = (!string.IsNullOrEmpty(dcxParser.HeaderFooter.InterrogationComment))
                                    ? dcxParser.HeaderFooter.InterrogationComment.Trim('\0') : string.Empty;
            }
            else
            {
                // Placeholders go into every header field. The title and size were already set
                // above, so the view still names the file.
                ContainerID = "----------";
                SystemType = "----------";
                ControllerSereialNumber = "----------";
                DataCorderSereialNumber = "----------";
                ControllerVersion = "----";
                DataCorderVersion = "----";
                DownloadedBy = "----------";
                FirstRecordDate = "----------";
                LastRecordDate = "----------";
                DownLoadDate = "----------";
                TripStartDate = "----------";
                ImportDate = "----------";
                InterrogationComment = "----------";
            }
            return isValidDcxFile;
        }

        #endregion
    }
}
