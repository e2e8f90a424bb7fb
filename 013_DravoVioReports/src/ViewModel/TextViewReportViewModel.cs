using DravoVio.Common;
using System.Collections.Generic;

namespace DravoVio.Reports.ViewModel
{
    public class TextViewReportViewModel : ViewModelBase
    {
        //Text report types
        List<string> _textReportTypeList;

        /// <summary>
        /// The selected report index
        /// </summary>
        int _selectedReportTypeIndex;

        /// <summary>
        /// The list is filled before the index is set so index 0 refers to "Sensor".
        /// </summary>
        public TextViewReportViewModel()
        {
            InitializeTextReportTypes();
            SelectedReportTypeIndex = 0;
        }
        /// <summary>
        /// Gets or sets the text report types.
        /// </summary>
        /// <value>
        /// The text report types.
        /// </value>
        public List<string> TextReportTypes
        {
            get { return _textReportTypeList; }
            set
            {
                _textReportTypeList = value;
                NotifyPropertyChanged("TextReportTypes");
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected report type.
        /// </summary>
        /// <value>
        /// The index of the selected report type.
        /// </value>
        public int SelectedReportTypeIndex
        {
            get { return _selectedReportTypeIndex; }
            set
            {
                _selectedReportTypeIndex = value;
                NotifyPropertyChanged("SelectedReportTypeIndex");
            }
        }
        #region Private Methods

        /// <summary>
        /// Initializes the text report types.
        /// </summary>
        private void InitializeTextReportTypes()
        {
            // The list is cleared and refilled on every call, so repeated initialisation never
            // duplicates entries, unlike the guarded versions in the settings view models.
            if (_textReportTypeList == null)
            {
                _textReportTypeList = new List<string>();
            }
            _textReportTypeList.Clear();
            _textReportTypeList.Add("Sensor");
            _textReportTypeList.Add("Sensor Data");
            _textReportTypeList.Add("Event");
            _textReportTypeList.Add("Sensor and Event");
            _textReportTypeList.Add("Cold Treatment Summary");
            _textReportTypeList.Add("TripWise Summary");
            _textReportTypeList.Add("Controller Pretrips");
            _textReportTypeList.Add("Alarm Summary");
            _textReportTypeList.Add("Raw Data");
        }
        #endregion
    }
}
