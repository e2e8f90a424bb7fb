using DravoVio.BaseViewModelCode;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.Helpers;

namespace DravoVio.ViewModel
{
    public class DataCorderConfigViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// MessageBoxService Instance.
        /// </summary>
        static IMessageBoxService messageBoxService;

        /// <summary>
        /// Define standardViewModel.
        /// </summary>
        private DCStandardViewModel standardViewModel;

        /// <summary>
        /// Define customViewModel.
        /// </summary>
        private DCCustomViewModel customViewModel;

        #endregion

        #region Public Methods

        /// <summary>
        /// Stores the MessageBoxService.
        /// </summary>
        /// <param name="msgBoxService"></param>
        public DataCorderConfigViewModel(IMessageBoxService msgBoxService)
        {
            messageBoxService = msgBoxService;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets and sets the DCStandardViewModel instance property.
        /// </summary>
        public DCStandardViewModel DCStandardViewModelInstance
        {
            set
            {
                standardViewModel = value;
                NotifyPropertyChanged(nameof(DCStandardViewModelInstance));
            }
            get => standardViewModel;
        }

        /// <summary>
        /// Gets and sets the DCCustomViewModel instance property.
        /// </summary>
        public DCCustomViewModel DCCustomViewModelInstance
        {
            set
            {
                customViewModel = value;
                NotifyPropertyChanged(nameof(DCCustomViewModelInstance));
            }
            get => customViewModel;
        }

        #endregion

        #region ViewModelLocator

        /// <summary>
        /// Class contains all the baseViewModel and Other external ViewModels Instance initializtion. 
        /// Make Sure that this class will be used by other Xaml Pages to refer the class element in Xaml page. 
        /// </summary>
        public static class ViewModelLocator
        {
            /// <summary>
            /// Define and initiliazes DataCorderConfigurationBaseViewModel.
            /// </summary>
            private static DataCorderConfigurationBaseViewModel baseViewModel = new DataCorderConfigurationBaseViewModel(new MessageBoxService());

            /// <summary>
            /// Gets BaseViewModel instances
            /// </summary>
            public static DataCorderConfigurationBaseViewModel BaseViewModel
            {
                get { return baseViewModel; }
            }

            /// <summary>
            /// Define and initiliazes DCStandardViewModel.
            /// </summary>
            private static DCStandardViewModel standardViewModel = new DCStandardViewModel(BaseViewModel);

            /// <summary>
            /// Gets DCStandardViewModel instances
            /// </summary>
            public static DCStandardViewModel DCStandardViewModel
            {
                get { return standardViewModel; }
            }
        }

        #endregion
    }
}
