/*
 * Splits a batch of file import or delete results into a success list and a failure list for
 * display. It also sets a visibility flag for each list and a header text for the success group.
 * PopulateResults is the only code that fills the lists, and the lists are created once and
 * exposed read-only so bindings keep the same instances.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DravoVio.Common;
using DravoVio.Common.Resources;

namespace DravoVio.BaseViewModelCode.DataManager
{
    public class FileImportResultViewModelBase : ViewModelBase
    {
        #region Private Variables

        ObservableCollection<FileImportStatus> _successList;
        ObservableCollection<FileImportStatus> _failureList;
        bool _successResultVisibility;
        bool _failureResultVisibility;
        string _successGroupHeader;
        #endregion

        #region Constructor
        public FileImportResultViewModelBase()
        {
            _successList = new ObservableCollection<FileImportStatus>();
            _failureList = new ObservableCollection<FileImportStatus>();
        }
        #endregion

        #region Properties
        public ObservableCollection<FileImportStatus> SuccessList
        {
            get { return _successList; }
        }

        public ObservableCollection<FileImportStatus> FailureList
        {
            get { return _failureList; }
        }

        public bool SuccessResultVisibility
        {
            get { return _successResultVisibility; }
            set
            {
                _successResultVisibility = value;
                NotifyPropertyChanged("SuccessResultVisibility");
            }
        }

        /// <summary>
        /// The change notification uses this exact spelling, so bindings must use
        /// FilureResultVisibility.
        /// </summary>
        public bool FilureResultVisibility
        {
            get { return _failureResultVisibility; }
            set
            {
                _failureResultVisibility = value;
                NotifyPropertyChanged("FilureResultVisibility");
            }
        }

        public string SuccessGroupHeader
        {
            get { return _successGroupHeader; }
            set
            {
                _successGroupHeader = value;
                NotifyPropertyChanged("SuccessGroupHeader");
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Items are appended and never cleared, so a second call adds to the earlier results. A
        /// null list throws when it is enumerated, and an empty list on a fresh instance sets both
        /// visibility flags to false.
        /// </summary>
        public void PopulateResults(List<FileImportStatus> statusList)
        {
            foreach (FileImportStatus item in statusList)
            {
                // Both imported and deleted count as success, and any other status goes to the
                // failure list.
                if (item.Status == ImportStatus.SuccessFullyImported || item.Status == ImportStatus.SuccessFullyDeleted)
                {
                    // The header is rewritten for each success item, so the last one decides. For
                    // example, a batch with an imported file followed by a deleted one shows the
                    // deleted header.
                    if (item.Status == ImportStatus.SuccessFullyImported)
                    {
                        SuccessGroupHeader = MessageResource.FIR_Followingfilesweresuccessfullyimported;
                    }
                    else if (item.Status == ImportStatus.SuccessFullyDeleted)
                    {
                        SuccessGroupHeader = MessageResource.FIR_Followingfilesweresuccessfullydeleted;
                    }
                    _successList.Add(item);
                }
                else
                {
                    _failureList.Add(item);
                }
            }

            // Visibility follows the list counts after the loop, and those counts include items
            // from earlier calls.
            if (_successList.Count > 0)
                SuccessResultVisibility = true;
            else
                SuccessResultVisibility = false;

            if (_failureList.Count > 0)
                FilureResultVisibility = true;
            else
                FilureResultVisibility = false;
        }
        #endregion
    }
}
