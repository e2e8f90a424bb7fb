namespace Telvovel.DataLinePhone.ViewModels
{
    using DravoVio.Common;
    using DravoVio.CommonInterfaces;
    using Telvovel.DataLinePhone.Views;
    using Xamarin.Forms;

    /// <summary>
    /// System Configuration View Model Class
    /// </summary>
    internal class SettingsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Backing fields
        /// </summary>
        private bool _isCentigrade;
        /// <summary>
        /// Each pair of flags is kept mutually exclusive by ChangeTemparature and ChangeDateFormat.
        /// </summary>
        private bool _isFarenheit;
        private bool _isMMDDYYYYFormat;
        private bool _isDDMMYYYYFormat;
        private bool _isDemoMode;
        private bool _isDemoModeEnabled;
        private bool _isDemoModeInputTransparent;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsPageViewModel"/> class
        /// </summary>
        public SettingsPageViewModel()
        {
            // LoadData writes the backing fields directly, so loading raises no change notices and
            // calls no SaveData.
            this.LoadData();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether C scale is enabled or not
        /// </summary>
        public bool IsCentigrade
        {
            get
            {
                return this._isCentigrade;
            }

            set
            {
                // Setting the same value does nothing. Otherwise the paired flag flips and
                // settings are saved.
                if (this._isCentigrade != value)
                {
                    this.ChangeTemparature(true, value);
                    this.RaisePropertyChanged("IsCentigrade");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether F scale is enabled or not
        /// </summary>
        public bool IsFarenheit
        {
            get
            {
                return this._isFarenheit;
            }

            set
            {
                if (this._isFarenheit != value)
                {
                    this.ChangeTemparature(false, value);
                    this.RaisePropertyChanged("IsFarenheit");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether MM/DD/YYYY time format is enabled or not
        /// </summary>
        public bool IsMMDDYYYYFormat
        {
            get
            {
                return this._isMMDDYYYYFormat;
            }

            set
            {
                if (this._isMMDDYYYYFormat != value)
                {
                    this.ChangeDateFormat(true, value);
                    this.RaisePropertyChanged("IsMMDDYYYYFormat");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether DD/MM/YYYY time format is enabled or not
        /// </summary>
        public bool IsDDMMYYYYFormat
        {
            get
            {
                return this._isDDMMYYYYFormat;
            }

            set
            {
                if (this._isDDMMYYYYFormat != value)
                {
                    this.ChangeDateFormat(false, value);
                    this.RaisePropertyChanged("IsDDMMYYYYFormat");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether demo mode is enabled or not
        /// </summary>
        public bool IsDemoMode
        {
            get
            {
                return this._isDemoMode;
            }

            set
            {
                // Any assignment, even false, turns demo mode on globally. InitializeDemoMode
                // always sets IsDemoMode to true.
                this._isDemoMode = value;
                this.InitializeDemoMode();
                this.RaisePropertyChanged("IsDemoMode");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating combo switch is enabled or not
        /// </summary>
        public bool IsDemoModeEnabled
        {
            get
            {
                return this._isDemoModeEnabled;
            }

            set
            {
                this._isDemoModeEnabled = value;
                this.RaisePropertyChanged("IsDemoModeEnabled");
            }
        }

        

        /// <summary>
        /// Gets or sets a value indicating whether input transparent for label is true or not
        /// </summary>
        public bool IsDemoModeInputTransparent
        {
            get
            {
                return this._isDemoModeInputTransparent;
            }

            set
            {
                this._isDemoModeInputTransparent = value;
                this.RaisePropertyChanged("IsDemoModeInputTransparent");
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Initiallizes demo mode for android and iOs platforms
        /// </summary>
        private void InitializeDemoMode()
        {
            // This is one-way. Nothing here turns demo mode off, and the switch is disabled or
            // made input-transparent afterwards.
            ApplicationOptions.IsDemoMode = true;
            if (Device.RuntimePlatform == "Android")
            {
                this.IsDemoModeEnabled = false;
            }
            else
            {
                this.IsDemoModeInputTransparent = true;
            }
            (Application.Current as App).InitializeDemoMode();
            (Application.Current.MainPage as MainPage).InitializeDemoMode();
        }

        /// <summary>
        /// Loads demo mode, temparature and date format settings in app.settings Json format.
        /// </summary>
        private void LoadData()
        {
            // If the stored unit matches neither value, both flags are false. The first save would
            // then write FARENHEIT and DDMMYYYY.
            this._isCentigrade = ApplicationOptions.TemperatureUnit == TemperatureUnits.CENTIGRADE ? true : false;
            this._isFarenheit = ApplicationOptions.TemperatureUnit == TemperatureUnits.FARENHEIT ? true : false;
            this._isMMDDYYYYFormat = ApplicationOptions.SelectedDateFormat == DateFormat.MMDDYYYY ? true : false;
            this._isDDMMYYYYFormat = ApplicationOptions.SelectedDateFormat == DateFormat.DDMMYYYY ? true : false;
            this.IsDemoModeEnabled = true;
            
            if (ApplicationOptions.IsDemoMode)
            {
                // The setter is used so the switch and app-wide demo setup are applied again when
                // the page opens in demo mode.
                IsDemoMode = true;
                this.IsDemoModeEnabled = false;
            }
        }
        /// <summary>
        /// Changes the temeparature scale
        /// </summary>
        /// <param name="unitsC">Is C scale or not</param>
        /// <param name="value">Is enable or not</param>
        private void ChangeTemparature(bool unitsC, bool value)
        {
            // The opposite flag's notice is raised here. The caller raises its own property's
            // notice after this returns.
            if (unitsC)
            {
                this._isCentigrade = value;
                this._isFarenheit = !value;
                this.RaisePropertyChanged("IsFarenheit");
            }
            else
            {
                this._isFarenheit = value;
                this._isCentigrade = !value;
                this.RaisePropertyChanged("IsCentigrade");
            }
            this.SaveData();
        }

        /// <summary>
        /// Changes the date format
        /// </summary>
        /// <param name="isMMDDYYYY">Is MM/DD/YYYY or not</param>
        /// <param name="value">Is selected or not</param>
        private void ChangeDateFormat(bool isMMDDYYYY, bool value)
        {
            if (isMMDDYYYY)
            {
                this._isMMDDYYYYFormat = value;
                this._isDDMMYYYYFormat = !value;
                this.RaisePropertyChanged("IsDDMMYYYYFormat");
            }
            else
            {
                this._isDDMMYYYYFormat = value;
                this._isMMDDYYYYFormat = !value;
                this.RaisePropertyChanged("IsMMDDYYYYFormat");
            }
            this.SaveData();
        }

        /// <summary>
        /// Saves data to app.settings
        /// </summary>
        private async void SaveData()
        {
            // Settings are not persisted in demo mode. Changes there last only for the session.
            if (ApplicationOptions.IsDemoMode)
            {
                return;
            }
            // The file is written only when the stored unit or date format differs from the flags.
            // Re-selecting the current choice does not write.
            bool hasChanged = false;
            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.CENTIGRADE && !this.IsCentigrade)
            {
                hasChanged = true;
            }
            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.FARENHEIT && !this.IsFarenheit)
            {
                hasChanged = true;
            }
            if (ApplicationOptions.SelectedDateFormat == DateFormat.MMDDYYYY && !this.IsMMDDYYYYFormat)
            {
                hasChanged = true;
            }
            if (ApplicationOptions.SelectedDateFormat == DateFormat.DDMMYYYY && !this.IsDDMMYYYYFormat)
            {
                hasChanged = true;
            }
            if (hasChanged)
            {
                // Both settings are written together from the current flags, so a change to either
                // saves both.
                ApplicationOptions.TemperatureUnit = this.IsCentigrade ? TemperatureUnits.CENTIGRADE : TemperatureUnits.FARENHEIT;
                ApplicationOptions.SelectedDateFormat = this.IsMMDDYYYYFormat ? DateFormat.MMDDYYYY : DateFormat.DDMMYYYY;
                ISettingsFile settings = DependencyService.Get<ISettingsFile>();
                await settings.WriteSettings();
            }
        }
        #endregion
    }
}
