/*
 * Supplies the lists that a standard DataCorder configuration screen binds to: sample-type labels
 * for the DataCorder and for the controller, logging-interval values, and sensor configurations.
 * LoadInitialData fills the fixed lists once. It then awaits the base view model while that model
 * builds its standard sensor configurations, and copies them into this view model's own
 * collection. The sensor list therefore stays empty until LoadInitialData has run.
 */
using DravoVio.Common;
using DravoVio.OnlineServices.Configuration;
using System.Collections.ObjectModel;

namespace DravoVio.ViewModel
{
    public class DCStandardViewModel : ViewModelBase
    {
        DataCorderConfigurationBaseViewModel baseViewModelInstance;
        ObservableCollection<string> dataCorderSampletypeCollection;
        ObservableCollection<string> controllerTypeSampleCollection;
        ObservableCollection<DCSensorConfiguration> dcStandardSensorConfigurations;
        ObservableCollection<byte> loggingIntervalCollection;

        /// <summary>
        /// All four collections are created here, so the getters return empty collections before
        /// LoadInitialData runs, and the populate methods add to these same instances.
        /// </summary>
        public DCStandardViewModel(DataCorderConfigurationBaseViewModel baseDCVM)
        {
            baseViewModelInstance = baseDCVM;
            dataCorderSampletypeCollection = new ObservableCollection<string>();
            controllerTypeSampleCollection = new ObservableCollection<string>();
            loggingIntervalCollection = new ObservableCollection<byte>();
            dcStandardSensorConfigurations = new ObservableCollection<DCSensorConfiguration>();
        }

        public ObservableCollection<string> DataCorderSampletypeCollection
        {
            get
            {
                return dataCorderSampletypeCollection;
            }
            set
            {
                dataCorderSampletypeCollection = value;
                NotifyPropertyChanged("DataCorderSampletypeCollection");
            }
        }

        public ObservableCollection<string> ControllerSampleTypeCollection
        {
            get
            {
                return controllerTypeSampleCollection;
            }
            set
            {
                controllerTypeSampleCollection = value;
                NotifyPropertyChanged("ControllerSampleTypeCollection");
            }
        }

        /// <summary>
        /// Unlike the two sample-type properties, this setter and the LoggingIntervals setter raise
        /// no change notification. A binding therefore sees changes made inside the existing
        /// collection, but not a replacement of it.
        /// </summary>
        public ObservableCollection<DCSensorConfiguration> DCStandardSensorConfigurations
        {
            get { return dcStandardSensorConfigurations; }
            set { dcStandardSensorConfigurations = value; }
        }

        public ObservableCollection<byte> LoggingIntervals
        {
            get { return loggingIntervalCollection; }
            set { loggingIntervalCollection = value; }
        }

        /// <summary>
        /// Returns true once the awaited base call completes; an exception from that call
        /// propagates to the caller instead.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> LoadInitialData(bool initialLoad = false, bool checkPortConnected = false)
        {
            PopulateStandardSampleTypeCollection();
            PopulateLoggingIntervalCollection();
            await baseViewModelInstance.PopulateStandardDataCorderConfigurations();

            // Clearing before copying makes a repeated load replace the list rather than append to
            // it. The existing instance is kept, so bound views update through its collection
            // events.
            DCStandardSensorConfigurations.Clear();
            foreach (DCSensorConfiguration configuration in baseViewModelInstance.DCStandardSensorConfigurations)
            {
                DCStandardSensorConfigurations.Add(configuration);
            }

            return true;
        }

        private void PopulateStandardSampleTypeCollection()
        {
            // The Count checks mean a second LoadInitialData does not add the labels twice.
            if (DataCorderSampletypeCollection.Count == 0)
            {
                DataCorderSampletypeCollection.Add("2 Averaged 3-USDA");
                DataCorderSampletypeCollection.Add("All Averaged");
                DataCorderSampletypeCollection.Add("All Snapshot");
            }

            if (ControllerSampleTypeCollection.Count == 0)
            {
                ControllerSampleTypeCollection.Add("Averaged");
                ControllerSampleTypeCollection.Add("Snapshot");
            }
        }

        private void PopulateLoggingIntervalCollection()
        {
            // The same guard applies here: the values 15, 30, 60 and 120 are added in that order
            // only when the list is empty.
            if (LoggingIntervals.Count == 0)
            {
                LoggingIntervals.Add(15);
                LoggingIntervals.Add(30);
                LoggingIntervals.Add(60);
                LoggingIntervals.Add(120);
            }
        }
    }
}
