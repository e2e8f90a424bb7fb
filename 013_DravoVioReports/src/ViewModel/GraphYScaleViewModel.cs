using DravoVio.Common;

namespace DravoVio.Reports.ViewModel
{
    /// <summary>
    /// GraphYScaleViewModel
    /// </summary>
    public class GraphYScaleViewModel : ViewModelBase
    {
        /// <summary>
        /// The instance
        /// </summary>
        private static GraphYScaleViewModel instance;
        /// <summary>
        /// The is user scale selected
        /// </summary>
        private bool isUserScaleSelected = false;
        /// <summary>
        /// The upper limit
        /// </summary>
        private string upperLimit = string.Empty;
        /// <summary>
        /// The lower limit
        /// </summary>
        private string lowerLimit = string.Empty;

        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <returns></returns>
        public static GraphYScaleViewModel GetInstance()
        {
            // Lazy single instance; it stays until ClearInstance drops it, after which the next
            // call builds a fresh one with empty limits.
            if (instance == null)
            {
                instance = new GraphYScaleViewModel();
            }
            return instance;
        }
        /// <summary>
        /// Clears the instance.
        /// </summary>
        public static void ClearInstance()
        {
            // Dropping the reference resets the Y scale to its defaults on the next GetInstance;
            // views already holding the old object keep it.
            if (instance != null)
            {
                instance = null;
            }
        }
        /// <summary>
        /// Gets or sets the upper limit.
        /// </summary>
        /// <value>
        /// The upper limit.
        /// </value>
        public string UpperLimit
        {
            // Limits are kept as the raw text the user typed; an empty string means no limit was
            // entered, and parsing is left to the consumer.
            get { return upperLimit; }
            set
            {
                upperLimit = value;
                NotifyPropertyChanged("UpperLimit");
            }
        }

        /// <summary>
        /// Gets or sets the lower limit.
        /// </summary>
        /// <value>
        /// The lower limit.
        /// </value>
        public string LowerLimit
        {
            get { return lowerLimit; }
            set
            {
                lowerLimit = value;
                NotifyPropertyChanged("LowerLimit");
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
            // False by default, meaning the graph uses its own scale rather than the entered
            // limits.
            get { return isUserScaleSelected; }
            set
            {
                isUserScaleSelected = value;
                NotifyPropertyChanged("IsUserScaleSelected");
            }
        }
    }
}
