/*
 * Backs a data recorder and controller configuration screen with fixed option lists and selection
 * values. The constructor creates the sample type collection and then runs the Fill methods and
 * PopulateStandardSampleTypeCollection, which load hard-coded entries into the collections that
 * the public properties expose. Integer properties hold the chosen tab and list indexes and raise
 * change notifications through NotifyPropertyChanged. SelectedIndex and DataCorderTabIndex share
 * the outer tab state: choosing an inner tab while the outer tab is 1 reloads the standard or
 * custom sensor list. SelectedLogInterval reads and writes the shared
 * ApplicationOptions.CONST_LOG_INTERVAL string rather than a field of this class.
 */
using DravoVio.Common;
using DravoVio.Model;
using ApplicationOptions = DravoVio.Common.ApplicationOptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DravoVio.ViewModel
{
    public class DataCorderConfigVM : ViewModelBase
    {
        /// <summary>
        /// Starts null, unlike the other collections, which have field initializers; the
        /// constructor creates it before anything reads it.
        /// </summary>
        private ObservableCollection<string> dataCorderSampletypeCollection;
        private string modelNumber = string.Empty;
        /// <summary>
        /// Each Fill method clears and refills one of these fields in place, so the instance a view
        /// is bound to keeps receiving collection change events instead of being replaced.
        /// </summary>
        private ObservableCollection<Model.SensorsInfo> standardSensorsCollection = new ObservableCollection<Model.SensorsInfo>();
        private ObservableCollection<Model.SensorsInfo> customSensorsCollection = new ObservableCollection<Model.SensorsInfo>();
        private ObservableCollection<Model.SensorsInfo> customControllerCollection = new ObservableCollection<Model.SensorsInfo>();
        private ObservableCollection<Model.SensorsInfo> configCollection = new ObservableCollection<Model.SensorsInfo>();
        /// <summary>
        /// Backs SelectedIndex; DataCorderTabIndex reads it to decide whether a sensor list is
        /// reloaded.
        /// </summary>
        private int selectedTab;
        /// <summary>
        /// These four values are stored as given, with no range check, and only their property
        /// setters change them.
        /// </summary>
        private int usda1;
        private int usda3;
        private int usda2;
        private int cargo;
        private int controllerTypeSelectedIndex;
        private int loggingIntervalSelectedIndex;
        /// <summary>
        /// Backs DataCorderTabIndex; the setter tests this field after storing the new value.
        /// </summary>
        private int dataCorderTab;
        /// <summary>
        /// A plain List rather than an ObservableCollection, so Add and Clear on it raise no
        /// collection change events; only assigning the property notifies.
        /// </summary>
        private List<SensorsInfo> customConfigurationList = new List<SensorsInfo>();
        private ObservableCollection<Model.ControllerConfigVariable> selectedVariablesList = new ObservableCollection<Model.ControllerConfigVariable>();
        private ObservableCollection<Model.ControllerConfigVariable> fixedVariablesList = new ObservableCollection<Model.ControllerConfigVariable>();
        private ObservableCollection<Model.ControllerConfigVariable> controllerParametersList = new ObservableCollection<Model.ControllerConfigVariable>();
        private ObservableCollection<string> controllerSampleCollection = new ObservableCollection<string>();
        private ObservableCollection<string> loggingInterval = new ObservableCollection<string>();
        private ObservableCollection<String> alarmsCollection = new ObservableCollection<string>();
        /// <summary>
        /// Set once by the constructor through CurrentPCTime; nothing in this class updates it
        /// afterwards, so it does not advance by itself.
        /// </summary>
        DateTime currentTime;
        public DataCorderConfigVM()
        {
            // Must run before PopulateStandardSampleTypeCollection, which reads Count on this
            // collection and would throw a NullReferenceException on the still-null field.
            DataCorderSampletypeCollection = new ObservableCollection<string>();
            // Captures the local time at construction.
            CurrentPCTime = DateTime.Now;
            ModelNumber = "69NT40-561300";

            // Each Fill call works on its own collection and clears it first, so their order among
            // themselves has no effect on the result.
            FillStandardSensorsInfo();
            FillCustomSensorsInfo();
            FillCustomControllerInfo();
            FillAvailableConfiguration();
            FillSelectedVariablesList();
            PopulateStandardSampleTypeCollection();
            FillFixedVariablesList();
            FillControllerParameters();

            // The list is still empty at this point, so after Clear the two entries below make up
            // its full starting content.
            CustomConfigurationList.Clear();
            CustomConfigurationList.Add(new Model.SensorsInfo() { SensorName = "Custom Test1" });
            CustomConfigurationList.Add(new Model.SensorsInfo() { SensorName = "Custom Test2" });
        }

        /// <summary>
        /// The setter raises no change notification, unlike most properties here, so a bound view
        /// only sees changes made to the items of the current instance; the same holds for the
        /// three collections below.
        /// </summary>
        public ObservableCollection<string> DataCorderSampletypeCollection
        {
            get { return dataCorderSampletypeCollection; }
            set { dataCorderSampletypeCollection = value; }
        }
        public ObservableCollection<string> ControllerSampleTypeCollection
        {
            get { return controllerSampleCollection; }
            set { controllerSampleCollection = value; }
        }
        /// <summary>
        /// Holds interval choices as strings; PopulateStandardSampleTypeCollection supplies the
        /// four default values.
        /// </summary>
        public ObservableCollection<string> LoggingInterval
        {
            get { return loggingInterval; }
            set { loggingInterval = value; }
        }

        public ObservableCollection<string> AlarmsCollection
        {
            get { return alarmsCollection; }
            set { alarmsCollection = value; }
        }

        private void FilterDCSampleTypeCollection()
        {
            DataCorderSampletypeCollection.Clear();
            DataCorderSampletypeCollection.Add("2 Averaged 3-USDA");
            DataCorderSampletypeCollection.Add("All Averaged");
            DataCorderSampletypeCollection.Add("All Snapshot");
        }

        /// <summary>
        /// Fills each of the four lists only when it is empty, so a repeat call adds no duplicates
        /// and leaves any list that already has items untouched, even if those items differ from
        /// these defaults. Example: if LoggingInterval already holds only "15", it stays at one
        /// entry, while an empty AlarmsCollection still gets its three values.
        /// </summary>
        private void PopulateStandardSampleTypeCollection()
        {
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
            if (LoggingInterval.Count == 0)
            {
                LoggingInterval.Add("15");
                LoggingInterval.Add("30");
                LoggingInterval.Add("60");
                LoggingInterval.Add("120");
            }

            if (AlarmsCollection.Count == 0)
            {
                AlarmsCollection.Add("Auto");
                AlarmsCollection.Add("On");
                AlarmsCollection.Add("Off");
            }
        }

        /// <summary>
        /// Stores the outer tab index without validation; setting it reloads nothing by itself, the
        /// reload happens only when DataCorderTabIndex is assigned afterwards.
        /// </summary>
        public int SelectedIndex
        {
            get { return this.selectedTab; }
            set
            {
                this.selectedTab = value;
                NotifyPropertyChanged("SelectedIndex");
            }
        }

        /// <summary>
        /// The three USDA properties and Cargo store any int and notify; no other member of this
        /// class reads them.
        /// </summary>
        public int USDA1
        {
            get { return usda1; }
            set
            {
                this.usda1 = value;
                NotifyPropertyChanged("USDA1");
            }
        }

        public int USDA3
        {
            get { return this.usda3; }
            set
            {
                this.usda3 = value;
                NotifyPropertyChanged("USDA3");
            }
        }
        public int USDA2
        {
            get { return this.usda2; }
            set
            {
                this.usda2 = value;
                NotifyPropertyChanged("USDA2");
            }
        }
        public int Cargo
        {
            get { return this.cargo; }
            set
            {
                this.cargo = value;
                NotifyPropertyChanged("Cargo");
            }
        }
        /// <summary>
        /// Plain index with notification; no bounds check is made against any collection here.
        /// </summary>
        public int ControllerTypeSelectedIndex
        {
            get { return this.controllerTypeSelectedIndex; }
            set
            {
                this.controllerTypeSelectedIndex = value;
                NotifyPropertyChanged("ControllerTypeSelectedIndex");
            }
        }

        /// <summary>
        /// Not linked to SelectedLogInterval: setting this index leaves that property and the
        /// shared log interval option unchanged.
        /// </summary>
        public int LoggingIntervalSelectedIndex
        {
            get { return this.loggingIntervalSelectedIndex; }
            set
            {
                this.loggingIntervalSelectedIndex = value;
                NotifyPropertyChanged("LoggingIntervalSelectedIndex");
            }
        }

        public int DataCorderTabIndex
        {
            get { return dataCorderTab; }
            set
            {
                // Stored first because the branch below tests the field, not the incoming value.
                dataCorderTab = value;
                // A reload happens only while the outer tab index is 1. Example: with
                // SelectedIndex 1, assigning 1 clears CustomSensorsCollection and refills its six
                // default names; with SelectedIndex 0 the same assignment only stores 1 and
                // notifies.
                if (selectedTab == 1)
                {
                    // Runs on every assignment of 0, even when 0 was already set, so any changes
                    // made to the standard list items are discarded each time.
                    if (dataCorderTab == 0)
                    {
                        FillStandardSensorsInfo();
                    }
                    else
                    if (dataCorderTab == 1)
                    {
                        FillCustomSensorsInfo();
                    }
                }
                // Raised in all cases, including when no list was reloaded or an index other than
                // 0 or 1 was given.
                NotifyPropertyChanged("DataCorderTabIndex");
            }
        }

        public DateTime CurrentPCTime
        {
            get { return currentTime; }
            set
            {
                currentTime = value;
                NotifyPropertyChanged("CurrentPCTime");
            }
        }

        /// <summary>
        /// The setter swaps the field itself, so later FillStandardSensorsInfo calls clear and
        /// refill the newly assigned collection, not the one that was there before.
        /// </summary>
        public ObservableCollection<Model.SensorsInfo> StandardSensorsCollection
        {
            get { return standardSensorsCollection; }
            set {
                standardSensorsCollection = value;
                NotifyPropertyChanged("StandardSensorsCollection");
            }
        }

        /// <summary>
        /// This maps the shared ApplicationOptions.CONST_LOG_INTERVAL onto a bool. The getter
        /// returns true only when the value is exactly "30", so "60" and any other string read as
        /// false.
        /// </summary>
        public bool SelectedLogInterval
        {
            get
            {
                // Compares the shared option by exact string equality on each read; nothing is
                // cached, so the result follows whatever value the option holds at that moment.
                if (ApplicationOptions.CONST_LOG_INTERVAL != "30")
                {
                    return false;
                }
                return true;
            }
            // The setter writes the same pair: true stores "30" and false stores "60", so reading
            // back gives the value that was set.
            set
            {
                if (value)
                {
                    ApplicationOptions.CONST_LOG_INTERVAL = "30";
                }
                else
                {
                    ApplicationOptions.CONST_LOG_INTERVAL = "60";
                }

                NotifyPropertyChanged("SelectedLogInterval");
            }
        }
        /// <summary>
        /// Set to a fixed string in the constructor; nothing in this class ties it to the entries
        /// of ConfigurationCollection.
        /// </summary>
        public string ModelNumber
        {
            get { return modelNumber; }
            set {
                modelNumber = value;
                NotifyPropertyChanged("ModelNumber");
            }
        }

        public ObservableCollection<Model.SensorsInfo> CustomSensorsCollection
        {
            get { return customSensorsCollection; }
            set {
                customSensorsCollection = value;
                NotifyPropertyChanged("CustomSensorsCollection");
            }
        }

        public ObservableCollection<SensorsInfo> CustomControllerCollection
        {
            get { return customControllerCollection; }
            set
            {
                customControllerCollection = value;
                NotifyPropertyChanged("CustomControllerCollection");
            }
        }

        /// <summary>
        /// Holds configuration identifiers in SensorName, reusing the sensor model type for plain
        /// names.
        /// </summary>
        public ObservableCollection<SensorsInfo> ConfigurationCollection
        {
            get { return configCollection; }
            set
            {
                configCollection = value;
                NotifyPropertyChanged("ConfigurationCollection");
            }
        }

        /// <summary>
        /// This list and the two below hold name and value pairs as strings; their setters notify
        /// only when the whole collection is replaced.
        /// </summary>
        public ObservableCollection<Model.ControllerConfigVariable> SelectedVariablesList
        {
            get { return selectedVariablesList; }
            set { selectedVariablesList = value;
                NotifyPropertyChanged("SelectedVariablesList");
            }
        }

        public ObservableCollection<Model.ControllerConfigVariable> FixedVariablesList
        {
            get { return fixedVariablesList; }
            set { fixedVariablesList = value;
                NotifyPropertyChanged("FixedVariablesList");
            }
        }

        public ObservableCollection<Model.ControllerConfigVariable> ControllerParametersList
        {
            get { return controllerParametersList; }
            set { controllerParametersList = value;
                NotifyPropertyChanged("ControllerParametersList");
            }
        }
        /// <summary>
        /// Returns the List itself, so callers adding to it through this getter cause no event; a
        /// bound view sees a change only when the property is assigned anew.
        /// </summary>
        public List<SensorsInfo> CustomConfigurationList
        {
            get { return customConfigurationList; }
            set { customConfigurationList = value;
                NotifyPropertyChanged("CustomConfigurationList");
            }
        }

        /// <summary>
        /// Clears and refills the six standard sensor entries; called by the constructor and by
        /// DataCorderTabIndex for inner tab 0 on outer tab 1.
        /// </summary>
        public void FillStandardSensorsInfo()
        {
            standardSensorsCollection.Clear();
            // Each entry keeps its whole text as one string; the leading number and the names
            // after "=" are not parsed anywhere in this class.
            standardSensorsCollection.Add(new DravoVio.Model.SensorsInfo() { SensorName = "2 = Supply(SRS), ReturnAir (RRS)" });
            standardSensorsCollection.Add(new DravoVio.Model.SensorsInfo() { SensorName = "5 = SRS, RRS, (USDA:1,2,3)" });
            standardSensorsCollection.Add(new DravoVio.Model.SensorsInfo() { SensorName = "6 = SRS, RRS, (USDA:1,2,3), Humidity" });
            standardSensorsCollection.Add(new DravoVio.Model.SensorsInfo() { SensorName = "9 = SRS, RRS, (USDA:1,2,3), Humidity, CA" });
            standardSensorsCollection.Add(new DravoVio.Model.SensorsInfo() { SensorName = "54 = SRS, RRS, (USDA:1,2,3), Cargo" });
            standardSensorsCollection.Add(new DravoVio.Model.SensorsInfo() { SensorName = "94 = SRS, RRS, (USDA:1,2,3), Humidity, (CA), Cargo" });
        }

        /// <summary>
        /// Clears and refills six custom sensor names; also called when DataCorderTabIndex becomes
        /// 1 while the outer tab is 1.
        /// </summary>
        public void FillCustomSensorsInfo()
        {
            customSensorsCollection.Clear();
            customSensorsCollection.Add(new Model.SensorsInfo() { SensorName = "SupplyAir Temperature" });
            customSensorsCollection.Add(new Model.SensorsInfo() { SensorName = "ReturnAir Temperature" });
            customSensorsCollection.Add(new Model.SensorsInfo() { SensorName = "USDA1" });
            customSensorsCollection.Add(new Model.SensorsInfo() { SensorName = "USDA2" });
            customSensorsCollection.Add(new Model.SensorsInfo() { SensorName = "USDA3" });
            customSensorsCollection.Add(new Model.SensorsInfo() { SensorName = "Cargo" });
        }

        /// <summary>
        /// Clears and refills five controller value names; within this class only the constructor
        /// calls it.
        /// </summary>
        public void FillCustomControllerInfo()
        {
            customControllerCollection.Clear();
            customControllerCollection.Add(new SensorsInfo() { SensorName = "Control Mode" });
            customControllerCollection.Add(new SensorsInfo() { SensorName = "Control Temperature" });
            customControllerCollection.Add(new SensorsInfo() { SensorName = "Supply Line Frequency" });
            customControllerCollection.Add(new SensorsInfo() { SensorName = "Humidity Sensor" });
            customControllerCollection.Add(new SensorsInfo() { SensorName = "Ambient Air Temperature" });
        }

        /// <summary>
        /// Clears and loads ten configuration identifiers; within this class only the constructor
        /// calls it, so the list keeps any later edits.
        /// </summary>
        public void FillAvailableConfiguration()
        {
            configCollection.Clear();
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-207" });
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-208" });
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-209" });
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-210" });
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-211" });
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-212" });
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-213" });
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-214" });
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-217" });
            configCollection.Add(new SensorsInfo() { SensorName = "69NT40-561-300" });
        }

        /// <summary>
        /// Clears and loads eight name and value pairs; repeat calls give the same eight entries
        /// rather than duplicates.
        /// </summary>
        public void FillSelectedVariablesList()
        {
            selectedVariablesList.Clear();
            selectedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Discharge Pressure", VariableValue = "IN" });
            selectedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Economy Mode", VariableValue = "OFF" });
            selectedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Snap Freeze", VariableValue = "NO SNAP" });
            selectedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Blub Mode", VariableValue = "NORMAL" });
            selectedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Dehumidification", VariableValue = "ON" });
            selectedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Defrost Interval Save", VariableValue = "ON" });
            selectedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Probe Check Logic", VariableValue = "STD" });
            selectedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Temperature Unit Display", VariableValue = "C AVAILABLE" });
        }

        /// <summary>
        /// Same clear-then-load pattern, with nine pairs.
        /// </summary>
        public void FillFixedVariablesList()
        {
            fixedVariablesList.Clear();
            fixedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Bypass Value", VariableValue = "IN" });
            fixedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Evaporator Fan", VariableValue = "OFF" });
            fixedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Number of Probes", VariableValue = "TWO" });
            fixedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Probe Calibration", VariableValue = "OUT" });
            fixedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Unit Size", VariableValue = "40 FOOT" });
            fixedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Motor Phase", VariableValue = "1 PHASE" });
            fixedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Refrigerant", VariableValue = "R-22" });
            fixedVariablesList.Add(new ControllerConfigVariable() { VariableName = "DataCorder", VariableValue = "OFF" });
            fixedVariablesList.Add(new ControllerConfigVariable() { VariableName = "Discharge Temp Sensor", VariableValue = "IN" });
        }

        /// <summary>
        /// Loads eleven pairs whose values are display strings such as "17/34" or "+/-1C/1.8F", not
        /// parsed numbers.
        /// </summary>
        public void FillControllerParameters()
        {
            controllerParametersList.Clear();
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Defrost Interval", VariableValue = "AUTO" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Temp Units", VariableValue = "C" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Shutdown Mode", VariableValue = "Full Cool" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "InRange Tolerance", VariableValue = "+/-1C/1.8F" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Stagger Start Time(Secs)", VariableValue = "0" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Current Limit(Amps)", VariableValue = "17/34" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Humidit Setpoint", VariableValue = "OFF" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Max Co2 Limit(%)", VariableValue = "0" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Min O2 Limit(%)", VariableValue = "0" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Air Flow Display Units", VariableValue = "BOTH" });
            controllerParametersList.Add(new ControllerConfigVariable() { VariableName = "Fuelwise Mode", VariableValue = "OFF" });
        }
    }
}
