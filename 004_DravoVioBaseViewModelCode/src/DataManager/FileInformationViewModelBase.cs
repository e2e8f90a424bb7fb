/*
 * Holds the Data Manager's list of file records and the state of its Details, View Data, Delete,
 * Search, Custom Sort and Share buttons, and runs search and multi-column sorting over that list.
 * Each ...Enable setter drives a pair of ActiveVisible and InActiveVisible flags, so the view
 * shows exactly one of two looks for a button. The constructor starts every button disabled.
 * Serach marks matching records in place through their Selected flag and shows a message when
 * nothing matches. CustomSort builds an ordered query through GetOrderBy and GetOrderTenBy, then
 * replaces the whole list with the sorted copy.
 */
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace DravoVio.BaseViewModelCode.DataManager
{
    public class FileInformationViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Backing list for the grid. Serach changes the items inside it, while CustomSort swaps in
        /// a new collection, so a view bound to the old instance depends on the
        /// DataManagerFileInfoList change notification to pick up the new one.
        /// </summary>
        private ObservableCollection<DataManagerFileInfo> _dataManagerFileInfoList;

        /// <summary>
        /// In this class it is used only by Serach, to report that no record matched.
        /// </summary>
        private IMessageBoxService _messageService;
        private const string DATA_MGR_FILE_INFO_FILE = "DATA_MGR_FILE_INFO.DMGR";

        /// <summary>
        /// Each button has one enable flag plus an active/inactive visibility pair, and the enable
        /// setter keeps the two flags of the pair opposite to each other.
        /// </summary>
        private bool _detailsButtonEnable;
        private bool _viewDataButtonEnable;
        private bool _deleteButtonEnable;
        private bool _searchButtonEnable;

        private bool _viewDataButtonActiveVisible;
        private bool _viewDataButtonInActiveVisible;

        private bool _detailsButtonInActiveVisible;
        private bool _detailsButtonActiveVisible;

        private bool _deleteButtonInActiveVisible;
        private bool _deleteButtonActiveVisible;

        private bool _searchButtonActiveVisible;
        private bool _searchButtonInActiveVisible;

        private bool _customSortButtonActiveVisible;
        private bool _customSortButtonInActiveVisible;
        private bool _customSortButtonEnable;
        private bool _shareButtonActiveVisible;
        private bool _shareButtonInActiveVisible;
        private bool _shareButtonEnable;

        /// <summary>
        /// Creates an empty list, then routes every button through its Enable setter with false.
        /// That leaves each InActiveVisible flag true and each ActiveVisible flag false from the
        /// start.
        /// </summary>
        public FileInformationViewModelBase(IMessageBoxService messageService)
        {
            _messageService = messageService;
            DataManagerFileInfoList = new ObservableCollection<DataManagerFileInfo>();

            DetailsButtonEnable = false;
            DeleteButtonEnable = false;
            SearchButtonEnable = false;
            CustomSortButtonEnable = false;
            ViewDataButtonEnable = false;
            ShareButtonEnable = false;
        }

        /// <summary>
        /// True shows the active look and hides the inactive one; false does the reverse. The
        /// setter notifies the pair and then itself on every set, even when the value has not
        /// changed.
        /// </summary>
        public bool DetailsButtonEnable
        {
            get { return _detailsButtonEnable; }
            set
            {
                _detailsButtonEnable = value;

                if (value)
                {
                    DetailsButtonActiveVisible = true;
                    DetailsButtonInActiveVisible = false;
                }
                else
                {
                    DetailsButtonInActiveVisible = true;
                    DetailsButtonActiveVisible = false;
                }

                NotifyPropertyChanged(nameof(DetailsButtonEnable));
            }
        }

        /// <summary>
        /// Same pairing as DetailsButtonEnable, applied to the View Data button's active and
        /// inactive flags.
        /// </summary>
        public bool ViewDataButtonEnable
        {
            get { return _viewDataButtonEnable; }
            set
            {
                _viewDataButtonEnable = value;

                if (value)
                {
                    ViewDataButtonActiveVisible = true;
                    ViewDataButtonInActiveVisible = false;
                }
                else
                {
                    ViewDataButtonInActiveVisible = true;
                    ViewDataButtonActiveVisible = false;
                }

                NotifyPropertyChanged(nameof(ViewDataButtonEnable));
            }
        }

        /// <summary>
        /// Set only by ViewDataButtonEnable in this class. Setting it directly can leave both looks
        /// visible or both hidden, because its partner flag is not updated.
        /// </summary>
        public bool ViewDataButtonActiveVisible
        {
            get { return _viewDataButtonActiveVisible; }
            set
            {
                _viewDataButtonActiveVisible = value;
                NotifyPropertyChanged(nameof(ViewDataButtonActiveVisible));
            }
        }

        public bool ViewDataButtonInActiveVisible
        {
            get { return _viewDataButtonInActiveVisible; }
            set
            {
                _viewDataButtonInActiveVisible = value;
                NotifyPropertyChanged(nameof(ViewDataButtonInActiveVisible));
            }
        }

        /// <summary>
        /// Same pairing as DetailsButtonEnable, applied to the Delete button.
        /// </summary>
        public bool DeleteButtonEnable
        {
            get { return _deleteButtonEnable; }
            set
            {
                _deleteButtonEnable = value;

                if (value)
                {
                    DeleteButtonActiveVisible = true;
                    DeleteButtonInActiveVisible = false;
                }
                else
                {
                    DeleteButtonInActiveVisible = true;
                    DeleteButtonActiveVisible = false;
                }

                NotifyPropertyChanged(nameof(DeleteButtonEnable));
            }
        }

        public bool DeleteButtonActiveVisible
        {
            get { return _deleteButtonActiveVisible; }
            set
            {
                _deleteButtonActiveVisible = value;
                NotifyPropertyChanged(nameof(DeleteButtonActiveVisible));
            }
        }

        public bool DeleteButtonInActiveVisible
        {
            get { return _deleteButtonInActiveVisible; }
            set
            {
                _deleteButtonInActiveVisible = value;
                NotifyPropertyChanged(nameof(DeleteButtonInActiveVisible));
            }
        }

        public bool DetailsButtonActiveVisible
        {
            get { return _detailsButtonActiveVisible; }
            set
            {
                _detailsButtonActiveVisible = value;
                NotifyPropertyChanged(nameof(DetailsButtonActiveVisible));
            }
        }

        public bool DetailsButtonInActiveVisible
        {
            get { return _detailsButtonInActiveVisible; }
            set
            {
                _detailsButtonInActiveVisible = value;
                NotifyPropertyChanged(nameof(DetailsButtonInActiveVisible));
            }
        }

        /// <summary>
        /// Same pairing as DetailsButtonEnable, applied to the Search button.
        /// </summary>
        public bool SearchButtonEnable
        {
            get { return _searchButtonEnable; }
            set
            {
                _searchButtonEnable = value;

                if (value)
                {
                    SearchButtonActiveVisible = true;
                    SearchButtonInActiveVisible = false;
                }
                else
                {
                    SearchButtonInActiveVisible = true;
                    SearchButtonActiveVisible = false;
                }

                NotifyPropertyChanged(nameof(SearchButtonEnable));
            }
        }

        public bool SearchButtonActiveVisible
        {
            get { return _searchButtonActiveVisible; }
            set
            {
                _searchButtonActiveVisible = value;
                NotifyPropertyChanged(nameof(SearchButtonActiveVisible));
            }
        }

        public bool SearchButtonInActiveVisible
        {
            get { return _searchButtonInActiveVisible; }
            set
            {
                _searchButtonInActiveVisible = value;
                NotifyPropertyChanged(nameof(SearchButtonInActiveVisible));
            }
        }

        /// <summary>
        /// Same pairing as DetailsButtonEnable, applied to the Custom Sort button.
        /// </summary>
        public bool CustomSortButtonEnable
        {
            get { return _customSortButtonEnable; }
            set
            {
                _customSortButtonEnable = value;

                if (value)
                {
                    CustomSortButtonActiveVisible = true;
                    CustomSortButtonInActiveVisible = false;
                }
                else
                {
                    CustomSortButtonInActiveVisible = true;
                    CustomSortButtonActiveVisible = false;
                }
                NotifyPropertyChanged(nameof(CustomSortButtonEnable));
            }
        }

        public bool CustomSortButtonActiveVisible
        {
            get { return _customSortButtonActiveVisible; }
            set
            {
                _customSortButtonActiveVisible = value;
                NotifyPropertyChanged(nameof(CustomSortButtonActiveVisible));
            }
        }

        public bool CustomSortButtonInActiveVisible
        {
            get { return _customSortButtonInActiveVisible; }
            set
            {
                _customSortButtonInActiveVisible = value;
                NotifyPropertyChanged(nameof(CustomSortButtonInActiveVisible));
            }
        }


        public bool ShareButtonActiveVisible
        {
            get { return _shareButtonActiveVisible; }
            set
            {
                _shareButtonActiveVisible = value;
                NotifyPropertyChanged(nameof(ShareButtonActiveVisible));
            }
        }

        public bool ShareButtonInActiveVisible
        {
            get { return _shareButtonInActiveVisible; }
            set
            {
                _shareButtonInActiveVisible = value;
                NotifyPropertyChanged(nameof(ShareButtonInActiveVisible));
            }
        }

        /// <summary>
        /// Same pairing as DetailsButtonEnable, applied to the Share button.
        /// </summary>
        public bool ShareButtonEnable
        {
            get { return _shareButtonEnable; }
            set
            {
                _shareButtonEnable = value;

                if (value)
                {
                    ShareButtonActiveVisible = true;
                    ShareButtonInActiveVisible = false;
                }
                else
                {
                    ShareButtonInActiveVisible = true;
                    ShareButtonActiveVisible = false;
                }

                NotifyPropertyChanged(nameof(ShareButtonEnable));
            }
        }

        /// <summary>
        /// Replacing the collection raises a notification for this property. Additions and removals
        /// inside the collection are reported by ObservableCollection itself.
        /// </summary>
        public ObservableCollection<DataManagerFileInfo> DataManagerFileInfoList
        {
            get
            {
                return _dataManagerFileInfoList;
            }
            set
            {
                _dataManagerFileInfoList = value;
                NotifyPropertyChanged(nameof(DataManagerFileInfoList));
            }
        }

        /// <summary>
        /// Sets Selected on every record that matches the chosen column and criterion, and returns
        /// whether any did. Column names are compared case-insensitively, and only the four names
        /// below are handled, so any other column, such as FileName, matches nothing and ends in
        /// the no-results message.
        /// </summary>
        public async Task<bool> Serach(string searchString, DateTime searchDate, SearchCriteria selectedCriteria, string selectedSortColumnName)
        {
            bool searchFound = false;
            // A null search string becomes empty, so the ToLower calls below never run on null.
            searchString = string.IsNullOrEmpty(searchString) ? string.Empty : searchString;

            // Earlier selections are cleared first, so after the call only records matching this
            // search stay selected.
            foreach (var item in DataManagerFileInfoList)
            {
                item.Selected = false;
            }

            foreach (DataManagerFileInfo item in DataManagerFileInfoList)
            {
                // The column name is lowered on every pass, so it must not be null.
                switch (selectedSortColumnName.ToLower())
                {
                    case "containerid":
                        {
                            // Begins With on an empty string selects nothing; without that guard
                            // every id would match. Any criterion other than BeginsWith falls
                            // through to an exact, case-insensitive match. Example: searching "ab"
                            // matches "ABC1" under Begins With, but matches only "AB" under
                            // Equals.
                            if (selectedCriteria.Criteria == Criteria.BeginsWith)
                            {
                                if (searchString != string.Empty && item.ContainerId.ToLower().StartsWith(searchString.ToLower()))
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            else
                            {
                                if (item.ContainerId.ToLower() == searchString.ToLower())
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            break;
                        }

                    // Dates are compared by calendar day only, so a record downloaded at 17:45
                    // equals a search date of 00:00 on that same day. BeginsWith, the one
                    // criterion not tested here, selects nothing.
                    case "downloaddate":
                        {
                            if (selectedCriteria.Criteria == Criteria.Equals)
                            {
                                if (item.DownloadDate.Date == searchDate.Date)
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            else if (selectedCriteria.Criteria == Criteria.LessThanOrEqual)
                            {
                                if (item.DownloadDate.Date <= searchDate.Date)
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            else if (selectedCriteria.Criteria == Criteria.GreaterThanOrEqual)
                            {
                                if (item.DownloadDate.Date >= searchDate.Date)
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            break;
                        }

                    // Same day-only comparison as the download date case, applied to the first
                    // record's date.
                    case "firstrecorddate":
                        {
                            if (selectedCriteria.Criteria == Criteria.Equals)
                            {
                                if (item.FirstRecordDate.Date == searchDate.Date)
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            else if (selectedCriteria.Criteria == Criteria.LessThanOrEqual)
                            {
                                if (item.FirstRecordDate.Date <= searchDate.Date)
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            else if (selectedCriteria.Criteria == Criteria.GreaterThanOrEqual)
                            {
                                if (item.FirstRecordDate.Date >= searchDate.Date)
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            break;
                        }

                    // Same day-only comparison as the download date case, applied to the last
                    // record's date.
                    case "lastrecorddate":
                        {
                            if (selectedCriteria.Criteria == Criteria.Equals)
                            {
                                if (item.LastRecordDate.Date == searchDate.Date)
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            else if (selectedCriteria.Criteria == Criteria.LessThanOrEqual)
                            {
                                if (item.LastRecordDate.Date <= searchDate.Date)
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            else if (selectedCriteria.Criteria == Criteria.GreaterThanOrEqual)
                            {
                                if (item.LastRecordDate.Date >= searchDate.Date)
                                {
                                    item.Selected = true;
                                    searchFound = true;
                                }
                            }
                            break;
                        }
                }
            }
            // The message box call is awaited before false is returned.
            if (!searchFound)
            {
                await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.DM_NoSearchResultsFoundMessage, IconType.Information, MessageBoxButtons.OK);
            }

            return searchFound;


        }

        /// <summary>
        /// Sorts by up to three columns. The first column uses OrderBy, and each further selected
        /// column uses ThenBy, so it only breaks ties left by the columns before it. A later column
        /// counts only if every earlier one is selected, and nothing happens when the first is not
        /// selected. Example: Download Date descending, then Container Id ascending, puts the
        /// newest downloads first and orders records with the same download time by id.
        /// </summary>
        public void CustomSort(SortColumn FirstSortColumn, SortColumn SecondSortColumn, SortColumn ThirdSortColumn, ListSortDirection FirstListSortDirection, ListSortDirection SecondListSortDirection, ListSortDirection ThirdListSortDirection)
        {
            if (FirstSortColumn.IsSelected)
            {
                IOrderedEnumerable<DataManagerFileInfo> orderedCollection = GetOrderBy(FirstSortColumn.ColumnName, FirstListSortDirection);
                if (orderedCollection != null && SecondSortColumn.IsSelected)
                {
                    orderedCollection = GetOrderTenBy(orderedCollection, SecondSortColumn.ColumnName, SecondListSortDirection);
                    if (orderedCollection != null && ThirdSortColumn.IsSelected)
                    {
                        orderedCollection = GetOrderTenBy(orderedCollection, ThirdSortColumn.ColumnName, ThirdListSortDirection);
                    }
                }

                // The query is lazy and reads the current list, so it is enumerated into a new
                // collection before the property is replaced. The old collection is left
                // unchanged, and the view receives one notification instead of one per moved item.
                var result = new ObservableCollection<DataManagerFileInfo>();

                foreach (var item in orderedCollection)
                    result.Add(item);

                DataManagerFileInfoList = result;
            }
        }

        /// <summary>
        /// Maps a column name to an OrderBy or OrderByDescending key on the current list. Names
        /// match case-sensitively here, unlike in Serach, and an unknown name returns null.
        /// FileName can be sorted even though Serach cannot search it. LINQ ordering is stable, so
        /// records with equal keys keep their list order.
        /// </summary>
        private IOrderedEnumerable<DataManagerFileInfo> GetOrderBy(string column, ListSortDirection listSortDirection)
        {
            switch (column)
            {
                // Strings are ordered by the default string comparer, which is culture-sensitive
                // rather than ordinal.
                case "ContainerId":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            return DataManagerFileInfoList.OrderBy(x => x.ContainerId);
                        }
                        else
                        {
                            return DataManagerFileInfoList.OrderByDescending(x => x.ContainerId);
                        }
                    }
                case "DownloadDate":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            // The sort uses the full DateTime, including the time of day, whereas
                            // Serach compares only the date part.
                            return DataManagerFileInfoList.OrderBy(x => x.DownloadDate);
                        }
                        else
                        {
                            return DataManagerFileInfoList.OrderByDescending(x => x.DownloadDate);
                        }
                    }

                case "FirstRecordDate":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            return DataManagerFileInfoList.OrderBy(x => x.FirstRecordDate);
                        }
                        else
                        {
                            return DataManagerFileInfoList.OrderByDescending(x => x.FirstRecordDate);
                        }
                    }

                case "LastRecordDate":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            return DataManagerFileInfoList.OrderBy(x => x.LastRecordDate);
                        }
                        else
                        {
                            return DataManagerFileInfoList.OrderByDescending(x => x.LastRecordDate);
                        }
                    }


                case "FileName":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            return DataManagerFileInfoList.OrderBy(x => x.FileName);
                        }
                        else
                        {
                            return DataManagerFileInfoList.OrderByDescending(x => x.FileName);
                        }
                    }
            }

            return null;
        }

        /// <summary>
        /// Adds a secondary key to an ordering that is already built, using the same column names
        /// as GetOrderBy. An unknown name returns null instead of the ordering passed in.
        /// </summary>
        private IOrderedEnumerable<DataManagerFileInfo> GetOrderTenBy(IOrderedEnumerable<DataManagerFileInfo> observableCollection, string column, ListSortDirection listSortDirection)
        {
            switch (column)
            {
                case "ContainerId":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            return observableCollection.ThenBy(x => x.ContainerId);
                        }
                        else
                        {
                            return observableCollection.ThenByDescending(x => x.ContainerId);
                        }
                    }
                case "DownloadDate":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            return observableCollection.ThenBy(x => x.DownloadDate);
                        }
                        else
                        {
                            return observableCollection.ThenByDescending(x => x.DownloadDate);
                        }
                    }

                case "FirstRecordDate":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            return observableCollection.ThenBy(x => x.FirstRecordDate);
                        }
                        else
                        {
                            return observableCollection.ThenByDescending(x => x.FirstRecordDate);
                        }
                    }

                case "LastRecordDate":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            return observableCollection.ThenBy(x => x.LastRecordDate);
                        }
                        else
                        {
                            return observableCollection.ThenByDescending(x => x.LastRecordDate);
                        }
                    }


                case "FileName":
                    {
                        if (listSortDirection == ListSortDirection.Ascending)
                        {
                            return observableCollection.ThenBy(x => x.FileName);
                        }
                        else
                        {
                            return observableCollection.ThenByDescending(x => x.FileName);
                        }
                    }
            }

            return null;
        }
    }
}
