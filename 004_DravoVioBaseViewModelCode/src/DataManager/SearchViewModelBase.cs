/*
 * Backs the Data Manager search dialog. The user picks one of four columns, a criterion that suits
 * that column, and either a text or a date, while OkEnable says whether the search may be
 * confirmed. Choosing Container Id fills the criteria list with Begins With and Equals and shows
 * the text box. Moving from it to a date column fills Equals, Greater Than Or Equal and Less Than
 * Or Equal, shows the date picker and resets the date to now. SearchCriteria and the Criteria enum
 * below are the types Serach takes.
 */
using DravoVio.Common;
using System;
using System.Collections.ObjectModel;

namespace DravoVio.BaseViewModelCode.DataManager
{
    public class SearchViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Labels shown in the criteria list for each criterion.
        /// </summary>
        private const string BeginsWith = "Begins With";
        private const string Equals = "Equals";
        private const string GreaterThanEqual = "Greater Than Or Equal";
        private const string LessThanEqual = "Less Than Or Equal";

        private ObservableCollection<SortColumn> _sortColumns;
        private ObservableCollection<SearchCriteria> _sortCriteria;
        private bool _okEnable;
        private bool _isOkClicked;
        private SortColumn _selectedSortColumn;
        private SearchCriteria _selectedCriteria;
        private string _searchString;
        private DateTime _selectedDate;
        private bool _searchTextVisible;
        private bool _dtpVisible;

        /// <summary>
        /// The criteria list must exist before SelectedSortColumn is set, because that setter fills
        /// the list and reads its first entry. Starting on Container Id runs the text branch, so
        /// the dialog opens with text criteria and the text box shown, and OK stays disabled while
        /// SearchString is empty.
        /// </summary>
        public SearchViewModelBase()
        {

            // These ColumnName values lowercase to the names Serach switches on, and they match
            // the case-sensitive names GetOrderBy accepts.
            _sortColumns = new ObservableCollection<SortColumn>()
            {
                new SortColumn(){DisplayName = "Container Id", ColumnName = "ContainerId"},
                new SortColumn(){DisplayName = "Download Date" , ColumnName = "DownloadDate"},
                new SortColumn(){DisplayName = "First Record" , ColumnName = "FirstRecordDate"},
                new SortColumn(){DisplayName = "Last Record" , ColumnName = "LastRecordDate"}
            };
            _sortCriteria = new ObservableCollection<SearchCriteria>();
            SelectedSortColumn = _sortColumns[0];
        }

        public ObservableCollection<SortColumn> SortColumns
        {
            get
            {
                return _sortColumns;
            }
        }

        public ObservableCollection<SearchCriteria> SortCriteria
        {
            get
            {
                return _sortCriteria;
            }
        }

        public bool OkEnable
        {
            get
            {
                return _okEnable;
            }
            set
            {
                _okEnable = value;
                NotifyPropertyChanged(nameof(OkEnable));
            }
        }

        /// <summary>
        /// Plain flag with no change notification.
        /// </summary>
        public bool IsOkClicked
        {
            get
            {
                return _isOkClicked;
            }
            set
            {
                _isOkClicked = value;
            }
        }

        public SortColumn SelectedSortColumn
        {
            get
            {
                return _selectedSortColumn;
            }
            // tempSelectedColumn keeps the previous column so that a move away from Container Id
            // can be detected. The date branch reads the previous column; the constructor selects
            // Container Id first, so that column is filled by the time a later change happens.
            // Choosing one date column after another keeps the date criteria list as it is and
            // only resets the selected criterion to its first entry.
            set
            {
                var tempSelectedColumn = _selectedSortColumn;
                _selectedSortColumn = value;

                if (value != null)
                {
                    if (_selectedSortColumn.ColumnName.ToLower() == "ContainerId".ToLower())
                    {
                        PopupateStringCriteria();
                        SearchTextVisible = true;
                        DTPVisible = false;

                        // Returning to Container Id keeps any text already typed, and OK is
                        // disabled only when there is none.
                        if (string.IsNullOrEmpty(SearchString))
                        {
                            OkEnable = false;
                        }
                    }
                    else if (tempSelectedColumn.ColumnName.ToLower() == "ContainerId".ToLower())
                    {
                        PopulateDateCriteria();
                        SearchTextVisible = false;
                        DTPVisible = true;
                    }

                    // The property is set, so the view is told of the change.
                    // If the list is empty, indexing throws.
                    SelectedCriteria = _sortCriteria[0];


                }
                NotifyPropertyChanged(nameof(SelectedSortColumn));
            }
        }

        public SearchCriteria SelectedCriteria
        {
            get { return _selectedCriteria; }
            set
            {
                this._selectedCriteria = value;
                NotifyPropertyChanged(nameof(SelectedCriteria));
            }
        }


        /// <summary>
        /// OK is enabled exactly when the text is non-empty. The date criteria path enables OK
        /// itself, because no text is needed there.
        /// </summary>
        public string SearchString
        {
            get { return _searchString; }
            set
            {
                _searchString = value;
                OkEnable = !string.IsNullOrEmpty(_searchString);
                NotifyPropertyChanged(nameof(SearchString));
            }
        }

        public DateTime SelectedDate
        {
            get { return _selectedDate; }
            set
            {
                _selectedDate = value;
                NotifyPropertyChanged(nameof(SelectedDate));
            }
        }

        public bool SearchTextVisible
        {
            get { return _searchTextVisible; }
            set
            {
                _searchTextVisible = value;
                NotifyPropertyChanged(nameof(SearchTextVisible));
            }
        }

        public bool DTPVisible
        {
            get { return _dtpVisible; }
            set
            {
                _dtpVisible = value;
                NotifyPropertyChanged(nameof(DTPVisible));
            }
        }


        /// <summary>
        /// Clearing and refilling the same collection keeps the view bound to SortCriteria. The
        /// setter call then selects the first entry, Begins With.
        /// </summary>
        private void PopupateStringCriteria()
        {
            _sortCriteria.Clear();
            _sortCriteria.Add(new SearchCriteria { DisplayName = SearchViewModelBase.BeginsWith, Criteria = Criteria.BeginsWith });
            _sortCriteria.Add(new SearchCriteria { DisplayName = SearchViewModelBase.Equals, Criteria = Criteria.Equals });
            SelectedCriteria = _sortCriteria[0];
        }

        /// <summary>
        /// Resets the date to the current time, and Serach later compares only its day part. OK is
        /// enabled because a date is always present.
        /// </summary>
        private void PopulateDateCriteria()
        {
            _sortCriteria.Clear();
            _sortCriteria.Add(new SearchCriteria { DisplayName = SearchViewModelBase.Equals, Criteria = Criteria.Equals });
            _sortCriteria.Add(new SearchCriteria { DisplayName = SearchViewModelBase.GreaterThanEqual, Criteria = Criteria.GreaterThanOrEqual });
            _sortCriteria.Add(new SearchCriteria { DisplayName = SearchViewModelBase.LessThanEqual, Criteria = Criteria.LessThanOrEqual });
            SelectedCriteria = _sortCriteria[0];
            SelectedDate = DateTime.Now;
            OkEnable = true;
        }

    }

    /// <summary>
    /// Pairs the label shown in the list with the enum value the search logic tests.
    /// </summary>
    public class SearchCriteria
    {
        public string DisplayName { get; set; }
        public Criteria Criteria { get; set; }
    }

    /// <summary>
    /// BeginsWith applies only to text and the other three values to dates, with Equals serving
    /// both.
    /// </summary>
    public enum Criteria
    {
        BeginsWith = 0,
        Equals = 1,
        GreaterThanOrEqual = 2,
        LessThanOrEqual = 3
    }


}
