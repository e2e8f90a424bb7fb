/*
 * One selectable sort column: its key, its display text, and an IsSelected flag that notifies
 * bound views when it changes.
 */
using DravoVio.Common;

namespace DravoVio.BaseViewModelCode.DataManager
{
    public class SortColumn : ViewModelBase
    {
        #region Properties

        public string ColumnName { get; set; }
        public string DisplayName { get; set; }

        bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }
        #endregion
    }
}
