/*
 * Drives a three-level sort picker in which each level has a column choice and a sort direction.
 * Choosing a column at one level enables the next level, and choosing "(None)" clears and disables
 * every level below it. All three choice lists are one collection instance, so each SortColumn
 * object and its IsSelected flag are shared by the three levels. The column setters cascade into
 * each other and into the Enable flags, and each change raises a notification for bound views. The
 * constructor must fill the list before it sets the columns, because the setters read index 0 of
 * the lists.
 */
using System.Collections.ObjectModel;
using DravoVio.Common;

namespace DravoVio.BaseViewModelCode.DataManager
{
    public class CustomSortViewModelBase : ViewModelBase
    {
        #region Class and DisplayName constants

        /// <summary>
        /// Each column name matches the DataManagerFileInfo property of the same meaning and is
        /// stored in SortColumn.ColumnName.
        /// </summary>
        public const string ContainerIdColumnName = "ContainerId";
        public const string DownloadDateColumnName = "DownloadDate";
        public const string FirstRecordDateColumnName = "FirstRecordDate";
        public const string LastRecordDateColumnName = "LastRecordDate";
        public const string FileNameColumnName = "FileName";

        /// <summary>
        /// Display names are the text the picker shows for the same five columns; the constructor
        /// pairs each one with its column name.
        /// </summary>
        public const string ContainerIdDisplayName = "Container Id";
        public const string DownloadDateDisplayName = "Download Date";
        public const string FirstRecordDateDisplayName = "First Record";
        public const string LastRecordDateDisplayName = "Last Record";
        public const string FileNameDisplayName = "File Name";
        #endregion

        #region private variables

        /// <summary>
        /// After construction all three fields point to one collection, so a change to one list
        /// shows in all three.
        /// </summary>
        ObservableCollection<SortColumn> _firstSortParameters;
        ObservableCollection<SortColumn> _secondSortParameters;
        ObservableCollection<SortColumn> _thirdSortParameters;
        bool _firstSortOptionEnable;
        bool _secondSortOptionEnable;
        bool _thirdSortOptionEnable;
        SortColumn _firstSortColumn;
        SortColumn _secondSortColumn;
        SortColumn _thirdSortColumn;
        /// <summary>
        /// These hold one ListSortDirection per level, whatever their names say, and they are not
        /// reset when a level goes back to "(None)".
        /// </summary>
        ListSortDirection _firstAscendingEnabled;
        ListSortDirection _secondAscendingEnabled;
        ListSortDirection _thirdAscendingEnabled;
        bool _secondSortCboEnable;
        bool _thirdSortCboEnable;
        /// <summary>
        /// Set to true only while the first level has a real column; changes at the lower levels
        /// never touch it.
        /// </summary>
        bool _okEnable;
        bool _isOkClicked;
        #endregion

        #region Properties

        /// <summary>
        /// Read-only because the collections are built once in the constructor and never replaced,
        /// so bindings keep the same instance.
        /// </summary>
        public ObservableCollection<SortColumn> FirstSortParameters
        {
            get { return _firstSortParameters; }
        }

        public ObservableCollection<SortColumn> SecondSortParameters
        {
            get { return _secondSortParameters; }
        }

        public ObservableCollection<SortColumn> ThirdSortParameters
        {
            get { return _thirdSortParameters; }
        }

        public bool OkEnable
        {
            get { return _okEnable; }
            set
            {
                _okEnable = value;
                NotifyPropertyChanged("OkEnable");
            }
        }

        public bool FirstSortOptionEnable
        {
            get { return _firstSortOptionEnable; }
            set
            {
                _firstSortOptionEnable = value;
                NotifyPropertyChanged("FirstSortOptionEnable");
            }          
        }

        public bool SecondSortOptionEnable
        {
            get { return _secondSortOptionEnable; }
            set
            {
                _secondSortOptionEnable = value;
                NotifyPropertyChanged("SecondSortOptionEnable");
            }
        }

        public bool ThirdSortOptionEnable
        {
            get { return _thirdSortOptionEnable; }
            set
            {
                _thirdSortOptionEnable = value;
                NotifyPropertyChanged("ThirdSortOptionEnable");
            }
        }

        /// <summary>
        /// The value must not be null, because both branches set its IsSelected. Index 0 of the
        /// list is the "(None)" entry.
        /// </summary>
        public SortColumn FirstSortColumn
        {
            get { return _firstSortColumn; }
            set
            {
                _firstSortColumn = value;               
                // A real column unlocks the second combo, this level's direction option and OK.
                // The second level itself is left as it is, so an existing lower choice survives.
                if (value != _firstSortParameters[0])
                {                    
                    SecondSortCboEnable = true;
                    FirstSortOptionEnable = true;
                    OkEnable = true;
                    value.IsSelected = true;
                }
                else
                {                    
                    // Going back to "(None)" resets levels two and three through their own
                    // setters, which run their own cascades, and then locks their combos. For
                    // example, with Download Date at level one and File Name at level two,
                    // choosing "(None)" at level one leaves both lower levels at "(None)" and
                    // disables OK.
                    value.IsSelected = false;
                    FirstSortOptionEnable = false;
                    OkEnable = false;
                    SecondSortColumn = _secondSortParameters[0];
                    SecondSortCboEnable = false;
                    SecondSortOptionEnable = false;
                    ThirdSortColumn = _thirdSortParameters[0];
                    ThirdSortOptionEnable = false;
                    ThirdSortCboEnable = false;                   
                }                
                NotifyPropertyChanged("FirstSortColumn");
            }
        }

        /// <summary>
        /// Follows the same pattern one level down: a real column unlocks the third combo and this
        /// level's direction option, and "(None)" resets and locks the third level. OK is not
        /// affected here.
        /// </summary>
        public SortColumn SecondSortColumn
        {
            get { return _secondSortColumn; }
            set
            {
                _secondSortColumn = value;           
                if (value != _secondSortParameters[0])
                {                    
                    ThirdSortCboEnable = true;
                    SecondSortOptionEnable = true;                                     
                    value.IsSelected = true;
                }
                else
                {
                    SecondSortOptionEnable = false;                    
                    value.IsSelected = false;
                    ThirdSortColumn = _thirdSortParameters[0];
                    ThirdSortOptionEnable = false;
                    ThirdSortCboEnable = false;                    
                }                
                NotifyPropertyChanged("SecondSortColumn");
            }
        }

        /// <summary>
        /// The last level only toggles its own direction option and the chosen entry's IsSelected;
        /// nothing cascades further.
        /// </summary>
        public SortColumn ThirdSortColumn
        {
            get { return _thirdSortColumn; }
            set
            {
                _thirdSortColumn = value;                
                if (value != _thirdSortParameters[0])
                {                    
                    ThirdSortOptionEnable = true;                   
                    value.IsSelected = true;
                }
                else
                {                    
                    ThirdSortOptionEnable = false;
                    value.IsSelected = false; 
                }                
                NotifyPropertyChanged("ThirdSortColumn");
            }
        }

        /// <summary>
        /// The direction properties only store a value and notify; nothing in this class reads
        /// them.
        /// </summary>
        public ListSortDirection FirstListSortDirection
        {
            get { return _firstAscendingEnabled; }
            set
            {
                _firstAscendingEnabled = value;
                NotifyPropertyChanged("FirstListSortDirection");
            }
        }

        public ListSortDirection SecondListSortDirection
        {
            get { return _secondAscendingEnabled; }
            set
            {
                _secondAscendingEnabled = value;
                NotifyPropertyChanged("SecondListSortDirection");
            }
        }

        public ListSortDirection ThirdListSortDirection
        {
            get { return _thirdAscendingEnabled; }
            set
            {
                _thirdAscendingEnabled = value;
                NotifyPropertyChanged("ThirdListSortDirection");
            }
        }

        /// <summary>
        /// Enable flags for the second and third combos; in this class only the column setters
        /// above change them.
        /// </summary>
        public bool SecondSortCboEnable
        {
            get { return _secondSortCboEnable; }
            set
            {
                _secondSortCboEnable = value;
                NotifyPropertyChanged("SecondSortCboEnable");
            }
        }

        public bool ThirdSortCboEnable
        {
            get { return _thirdSortCboEnable; }
            set
            {
                _thirdSortCboEnable = value;
                NotifyPropertyChanged("ThirdSortCboEnable");
            }
        }

        /// <summary>
        /// A plain flag with no change notification; nothing in this class sets or reads it.
        /// </summary>
        public bool IsOkClicked
        {
            get { return _isOkClicked; }
            set { _isOkClicked = value; }
        }

        #endregion

        #region Constructor

        public CustomSortViewModelBase()
        {
            // Entry 0 is the "(None)" placeholder that every setter tests against; the other five
            // pair each display name with its column name.
            _firstSortParameters = new ObservableCollection<SortColumn> 
            { 
               new SortColumn{DisplayName = "(None)", ColumnName = "(None)"},  
               new SortColumn{DisplayName = ContainerIdDisplayName, ColumnName = ContainerIdColumnName}, 
               new SortColumn{DisplayName = DownloadDateDisplayName, ColumnName = DownloadDateColumnName},
               new SortColumn{DisplayName = FirstRecordDateDisplayName, ColumnName = FirstRecordDateColumnName},
               new SortColumn{DisplayName = LastRecordDateDisplayName, ColumnName = LastRecordDateColumnName},
               new SortColumn{DisplayName = FileNameDisplayName, ColumnName = FileNameColumnName}
            };

            // Both lower levels share the first list. They must be assigned before FirstSortColumn
            // is set, because its "(None)" branch reads index 0 of the second and third lists.
            _secondSortParameters = _firstSortParameters;
            _thirdSortParameters = _firstSortParameters;
            // Setting "(None)" at level one runs the reset cascade, which leaves all three levels
            // at "(None)" with their options and OK disabled.
            FirstSortColumn = _firstSortParameters[0];
            SecondSortColumn = _secondSortParameters[0];
            ThirdSortColumn = _thirdSortParameters[0];
            FirstSortOptionEnable = false;        
        }
        #endregion
    }
}
