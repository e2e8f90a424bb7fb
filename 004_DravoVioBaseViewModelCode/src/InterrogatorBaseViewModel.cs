/*
 * Backs the interrogator screen. It holds the list of interrogation types, a trip date range,
 * button-enable flags and display values for recorder and controller details. The constructor
 * picks which interrogation types are offered. On UWP with the MLPolar connection type, four
 * options including "By Trip" are listed; every other case gets three. The Start, Stop and ByTrip
 * setters keep true only while connected, though Start and Stop skip that check in demo mode.
 * GetDegreeUnit supplies the temperature symbol for the configured unit.
 */
using System;
using System.Collections.ObjectModel;
using DravoVio.Common;
using DravoVio.Common.Interrogator;
using Xamarin.Forms;

namespace DravoVio.BaseViewModelCode
{
	public class InterrogatorBaseViewModel : ViewModelBase
	{
		#region Fields

		/// <summary>
		/// Filled once by the constructor; both populate methods return early if it already has
		/// entries.
		/// </summary>
		private ObservableCollection<InterrogationType> interrogationTypeCollection;

		bool _stopInterrogationButtonEnabled;
		bool _startInterrogationButtonEnabled;
		/// <summary>
		/// Both dates default to the moment the view model is constructed.
		/// </summary>
		private DateTime startDate = DateTime.Now;
		private DateTime endDate = DateTime.Now;
		private bool _byTripEnable;
        bool _bGetTripsButtonEnable;
        bool _bCancelTripButtonEnable;


		//Interrogator View related
		private string conatinerId;
		private string recorderSerialNo;
		private string recorderSoftwareRevision;

		private int? recordsCount;

		private int? numberOfSensors;

		private string tripStart;

		private string firstRecordDate;

		private int? recordingInterval;

		private string units;

		private string controllerSerialNo;
		private string controllerSoftwareVersion;

		private double? setpoint;
		private double? returnAirTemp;
		private double? supplyTemp;

		private string controlMode;
		#endregion

		#region Constructors
		public InterrogatorBaseViewModel()
		{
			interrogationTypeCollection = new ObservableCollection<InterrogationType>();
			// Only UWP looks at the connection type; all other platforms get the list without "By
			// Trip".
			if (Device.RuntimePlatform == Device.UWP)
			{
				if (ApplicationOptions.SelectedConnType == ConnectionType.MLPolar)
				{
					PopulateInterrogatorTypes();
				}
				else
				{
					PopulateInterrogatorTypesForML5();
				}
			}
			else
			{
				//populate only ML5 interrogator items
				PopulateInterrogatorTypesForML5();
			}
		}
		#endregion

		#region Public Properties

		public ObservableCollection<InterrogationType> InterrogationTypeCollection
		{
			get
			{
				return interrogationTypeCollection;
			}
			set
			{
				interrogationTypeCollection = value;
				NotifyPropertyChanged("InterrogationTypeCollection");
			}

		}

		public DateTime TripStartDate
		{
			get
			{
				return this.startDate;
			}
			set
			{
				this.startDate = value;
				NotifyPropertyChanged("TripStartDate");
			}
		}

		public DateTime TripEndDate
		{
			get
			{
				return this.endDate;
			}
			set
			{
				this.endDate = value;
				NotifyPropertyChanged("TripEndDate");
			}
		}

		public bool StopInterrogationButtonEnabled
		{
			get
			{
				return _stopInterrogationButtonEnabled;
			}
			// In demo mode the value is stored as given. Otherwise true survives only when
			// connected; for example, true while disconnected becomes false.
			set
			{
				_stopInterrogationButtonEnabled = value;
                if (!ApplicationOptions.IsDemoMode)
				{
					if (value == true & CommonData.ConnState == ConnectionState.Connected)
					{
						_stopInterrogationButtonEnabled = value;
					}
					else
					{
						_stopInterrogationButtonEnabled = false;
					}
				}

				NotifyPropertyChanged("StopInterrogationButtonEnabled");
			}
		}

		public bool StartInterrogationButtonEnabled
		{
			get
			{
				return _startInterrogationButtonEnabled;
			}
			set
			{
				// Same gating as the stop button: the value is taken as given in demo mode, and
				// otherwise true requires a connected state.
				_startInterrogationButtonEnabled = value;
                if(!ApplicationOptions.IsDemoMode)
				{
					if (value == true & CommonData.ConnState == ConnectionState.Connected)
					{
						_startInterrogationButtonEnabled = value;
					}
					else
					{
						_startInterrogationButtonEnabled = false;
					}
				}
				NotifyPropertyChanged("StartInterrogationButtonEnabled");
			}
		}

		public bool ByTripEnable
		{
			get
			{
				return _byTripEnable;
			}
			set
			{

				_byTripEnable = value;
				// There is no demo-mode exception here, so this stays false in demo mode whenever
				// there is no connection.
				if (value == true & CommonData.ConnState == ConnectionState.Connected)
				{
					_byTripEnable = value;
				}
				else
				{
					_byTripEnable = false;
				}
				NotifyPropertyChanged("ByTripEnable");
			}
		}

		public bool GetTripsButtonEnable
		{
			get
			{
				return _bGetTripsButtonEnable;
			}
			set
			{
				// Stored as given, with no connection check.
				_bGetTripsButtonEnable = value;
				NotifyPropertyChanged("GetTripsButtonEnable");
			}
		}

        public bool CancelTripButtonEnable
        {
            get
            {
                return _bCancelTripButtonEnable;
            }
            set
            {
                // Stored as given, with no connection check.
                _bCancelTripButtonEnable = value;
                NotifyPropertyChanged("CancelTripButtonEnable");
            }
        }

		#endregion

		#region Interrogator View Bindings

		public string ContainerId
		{
			get
			{
				return this.conatinerId;
			}
			set
			{
				this.conatinerId = value;
				NotifyPropertyChanged("ContainerId");
			}
		}

		public string RecorderSerialNo
		{
			get
			{
				return this.recorderSerialNo;
			}
			set
			{
				this.recorderSerialNo = value;
				NotifyPropertyChanged("RecorderSerialNo");
			}
		}

		public string RecorderSoftwareRevision
		{
			get
			{
				return this.recorderSoftwareRevision;
			}
			set
			{
				this.recorderSoftwareRevision = value;
				NotifyPropertyChanged("RecorderSoftwareRevision");
			}
		}

		public int? NumberOfRecords
		{
			get
			{
				return this.recordsCount;
			}
			set
			{
				this.recordsCount = value;
				NotifyPropertyChanged("NumberOfRecords");
			}
		}


		public int? NumberOfSensors
		{
			get
			{
				return this.numberOfSensors;
			}
			set
			{
				this.numberOfSensors = value;
				NotifyPropertyChanged("NumberOfSensors");
			}
		}


		public string TripStartDateString
		{
			get
			{
				return this.tripStart;
			}
			set
			{
				this.tripStart = value;
				NotifyPropertyChanged("TripStartDateString");
			}
		}


		public string FirstRecordDateString
		{
			get
			{
				return this.firstRecordDate;
			}
			set
			{
				this.firstRecordDate = value;
				NotifyPropertyChanged("FirstRecordDateString");
			}
		}


		public int? LoggingInterval
		{
			get
			{
				return this.recordingInterval;
			}
			set
			{
				this.recordingInterval = value;
				NotifyPropertyChanged("LoggingInterval");
			}
		}

		public string Units
		{
			get
			{
				return this.units;
			}
			set
			{
				this.units = value;
				NotifyPropertyChanged("Units");
			}
		}

		public string ControllerSerailNumber
		{
			get
			{
				return this.controllerSerialNo;
			}
			set
			{
				this.controllerSerialNo = value;
				NotifyPropertyChanged("ControllerSerailNumber");
			}
		}

		public string SoftwareRevision
		{
			get
			{
				return this.controllerSoftwareVersion;
			}
			set
			{
				this.controllerSoftwareVersion = value;
				NotifyPropertyChanged("SoftwareRevision");
			}
		}

		public double? Setpoint
		{
			get
			{
				return this.setpoint;
			}
			set
			{
				this.setpoint = value;
				NotifyPropertyChanged("Setpoint");
			}
		}

		public double? ReturnTemp
		{
			get
			{
				return this.returnAirTemp;
			}
			set
			{
				this.returnAirTemp = value;
				NotifyPropertyChanged("ReturnTemp");
			}

		}
		public double? SupplyTemp
		{
			get
			{
				return this.supplyTemp;
			}
			set
			{
				this.supplyTemp = value;
				NotifyPropertyChanged("SupplyTemp");
			}
		}

		public string ControlMode
		{
			get
			{
				return this.controlMode;
			}
			set
			{
				this.controlMode = value;
				NotifyPropertyChanged("ControlMode");
			}
		}
		#endregion


		#region Methods

		private void PopulateInterrogatorTypes()
		{
			// Acts only on an empty collection, so repeated calls cannot add duplicate entries.
			if (interrogationTypeCollection.Count > 0)
			{
				return;
			}

			// Code is the value that identifies each choice, and DisplayText is the label shown in
			// the list.
			interrogationTypeCollection.Add(new InterrogationType { DisplayText = "By Trip", Code = "trip" });
			interrogationTypeCollection.Add(new InterrogationType { DisplayText = "By Date", Code = "date" });
			interrogationTypeCollection.Add(new InterrogationType { DisplayText = "Last 30 Days", Code = "30" });
			interrogationTypeCollection.Add(new InterrogationType { DisplayText = "All Data", Code = "all" });

		}

		/// <summary>
		/// Same guard as above, but this list omits the "trip" option.
		/// </summary>
		private void PopulateInterrogatorTypesForML5()
		{
			if (interrogationTypeCollection.Count > 0)
			{
				return;
			}

			interrogationTypeCollection.Add(new InterrogationType() { DisplayText = "By Date", Code = "date" });
			interrogationTypeCollection.Add(new InterrogationType() { DisplayText = "Last 30 Days", Code = "30" });
			interrogationTypeCollection.Add(new InterrogationType() { DisplayText = "All Data", Code = "all" });
		}

		/// <summary>
		/// Returns the celcius / fahrenheit symbol for the displayed unit attribute
		/// </summary>
		public string GetDegreeUnit()
		{
			// Any unit other than Celsius is shown as Fahrenheit.
			return ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius ? "°C" : "°F";
		}

		#endregion
	}
}
