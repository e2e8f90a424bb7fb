using DravoVio.Common;
using System.Collections.ObjectModel;

namespace DravoVio.Reports.ViewModel
{
    /// <summary>
    /// TimeScaleViewModel
    /// </summary>
    public class TimeScaleViewModel : ViewModelBase
    {
        /// <summary>
        /// The scale types list
        /// </summary>
        ObservableCollection<ScaleInfo> scaleTypesList;
        /// <summary>
        /// The instance
        /// </summary>
        private static TimeScaleViewModel instance;
        /// <summary>
        /// The selected scaletype
        /// </summary>
        private ScaleInfo selectedScaletype;
        /// <summary>
        /// The is user input selected
        /// </summary>
        private bool isUserInputSelected = false;
        /// <summary>
        /// The is user scale selected
        /// </summary>
        private bool isUserScaleSelected = true;
        /// <summary>
        /// The selected value
        /// </summary>
        private int selectedValue = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeScaleViewModel"/> class.
        /// </summary>
        public TimeScaleViewModel()
        {
            // The collection must exist before LoadInitialData, which reads its Count.
            scaleTypesList = new ObservableCollection<ScaleInfo>();
            LoadInitialData();
        }
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <returns></returns>
        public static TimeScaleViewModel GetInstance()
        {
            // Lazy single instance; the chosen window survives until ClearInstance.
            if (instance == null)
            {
                instance = new TimeScaleViewModel();
            }
            return instance;
        }
        /// <summary>
        /// Clears the instance.
        /// </summary>
        public static void ClearInstance()
        {
            // After clearing, the next GetInstance rebuilds the list and restores the two-month
            // default.
            if (instance != null)
            {
                instance = null;
            }
        }
        /// <summary>
        /// Gets or sets the scale types list.
        /// </summary>
        /// <value>
        /// The scale types list.
        /// </value>
        public ObservableCollection<ScaleInfo> ScaleTypesList
        {
            get { return scaleTypesList; }
            set
            {
                scaleTypesList = value;
                NotifyPropertyChanged("ScaleTypesList");
            }
        }

        /// <summary>
        /// Gets or sets the type of the selected scale.
        /// </summary>
        /// <value>
        /// The type of the selected scale.
        /// </value>
        public ScaleInfo SelectedScaleType
        {
            get { return selectedScaletype; }
            set
            {
                selectedScaletype = value;
                NotifyPropertyChanged("SelectedScaleType");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is user scale selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is user scale selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsUserScaleSelected
        {
            get { return isUserScaleSelected; }
            // True by default and paired with IsUserInputSelected, which starts false, so the
            // preset window list is the starting mode.
            set
            {
                isUserScaleSelected = value;
                NotifyPropertyChanged("IsUserScaleSelected");
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is user input selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is user input selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsUserInputSelected
        {
            get { return isUserInputSelected; }
            set
            {
                isUserInputSelected = value;
                NotifyPropertyChanged("IsUserInputSelected");
            }
        }
        /// <summary>
        /// Gets or sets the selected value.
        /// </summary>
        /// <value>
        /// The selected value.
        /// </value>
        public int SelectedValue
        {
            // Starts at 1; its meaning and range are set by the view that binds it.
            get { return selectedValue; }
            set
            {
                selectedValue = value;
                NotifyPropertyChanged("SelectedValue");
            }
        }
        #region Private Methods
        /// <summary>
        /// Loads the initial data.
        /// </summary>
        void LoadInitialData()
        {
            // The guard keeps a repeat call from duplicating the eight window choices.
            if (scaleTypesList.Count == 0)
            {
                scaleTypesList.Add(new ScaleInfo() { ScaleType = "1 Day/Window" });
                scaleTypesList.Add(new ScaleInfo() { ScaleType = "7 Days/Window" });
                scaleTypesList.Add(new ScaleInfo() { ScaleType = "15 Days/Window" });
                scaleTypesList.Add(new ScaleInfo() { ScaleType = "30 Days/Window" });
                scaleTypesList.Add(new ScaleInfo() { ScaleType = "2 Mons/Window" });
                scaleTypesList.Add(new ScaleInfo() { ScaleType = "3 Mons/Window" });
                scaleTypesList.Add(new ScaleInfo() { ScaleType = "6 Mons/Window" });
                scaleTypesList.Add(new ScaleInfo() { ScaleType = "12 Mons/Window" });

                //set default selected scale type
                selectedScaletype = new ScaleInfo() { ScaleType = "2 Mons/Window" };
            }
        }
        #endregion
    }
    /// <summary>
    /// Display row for one time window; the name string is the only identity, and IsSelected is
    /// left for the view to manage.
    /// </summary>
    public class ScaleInfo
    {
        /// <summary>
        /// Gets or sets the type of the scale.
        /// </summary>
        /// <value>
        /// The type of the scale.
        /// </value>
        public string ScaleType { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected { get; set; }
    }
}
