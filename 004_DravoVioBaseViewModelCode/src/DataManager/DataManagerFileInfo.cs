/*
 * Describes one stored data file as a data contract: its location, container and serial
 * identifiers, record date range, download date and selection state. DataManagerStorageHelper
 * serializes lists of these objects, and each property raises PropertyChanged so bound views
 * update when it is edited.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;

namespace DravoVio.BaseViewModelCode.DataManager
{
    /// <summary>
    /// Only members marked DataMember are written, so the PropertyChanged event is not part of the
    /// stored data.
    /// </summary>
    [DataContract]
    public class DataManagerFileInfo : INotifyPropertyChanged
    {
        #region Constructor

        /// <summary>
        /// DataContractSerializer does not run this constructor when it reads objects back, so do
        /// not put setup here that deserialized items would need.
        /// </summary>
        public DataManagerFileInfo()
        {
        }

        #endregion

        #region Property

        private string _filePath;
        [DataMember]
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                _filePath = value;
                NotifyPropertyChanged("FilePath");
            }
        }

        private string _fileName;
        [DataMember]
        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                NotifyPropertyChanged("FileName");
            }
        }

        private string _containerId;
        [DataMember]
        public string ContainerId
        {
            get { return _containerId; }
            set
            {
                _containerId = value;
                NotifyPropertyChanged("ContainerId");
            }
        }

        private string _dcSerial;
        [DataMember]
        public string DCSerial
        {
            get { return _dcSerial; }
            set
            {
                _dcSerial = value;
                NotifyPropertyChanged("DCSerial");
            }
        }

        /// <summary>
        /// A date that is never set stays at DateTime.MinValue, the default, and is serialized with
        /// that value.
        /// </summary>
        private DateTime _firstRecordDate;
        [DataMember]
        public DateTime FirstRecordDate
        {
            get { return _firstRecordDate; }
            set
            {
                _firstRecordDate = value;
                NotifyPropertyChanged("FirstRecordDate");
            }
        }

        private DateTime _lastRecordDate;
        [DataMember]
        public DateTime LastRecordDate
        {
            get { return _lastRecordDate; }
            set
            {
                _lastRecordDate = value;
                NotifyPropertyChanged("LastRecordDate");
            }
        }

        private DateTime _downloadDate;
        [DataMember]
        public DateTime DownloadDate
        {
            get { return _downloadDate; }
            set
            {
                _downloadDate = value;
                NotifyPropertyChanged("DownloadDate");
            }
        }

        /// <summary>
        /// This is a plain field rather than a property, so it is serialized but raises no change
        /// notification when it is set.
        /// </summary>
        [DataMember]
        public bool UpdateRequired;

        private bool _selected;
        [DataMember]
        public bool Selected
        {
            get
            {
                return _selected;
            }

            set
            {
                _selected = value;
                NotifyPropertyChanged("Selected");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Joins the folder and the name with the platform separator; for example, FilePath "Data"
        /// and FileName "a.dcx" give "Data/a.dcx" where '/' is the separator. Path.Combine throws
        /// if either part is null.
        /// </summary>
        public string GetFullPath()
        {
            return Path.Combine(FilePath, FileName);
        } 

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising the event when nothing is subscribed.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
