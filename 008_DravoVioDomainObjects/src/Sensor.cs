/*
 * Describes the sensors a data-logging system reports. The enums give fixed IDs, type codes and
 * resolution choices. Sensor holds one sensor's identity and its two encoding formats, and
 * SensorProperties is a flat record of the same fields with separate normal (N) and
 * high-resolution (H) values. A Sensor is built from integer codes, which the constructor maps
 * onto SystemType and MLComponents values and narrows to bytes. Callers then read format fields
 * through the Get methods, passing a DCXSensorResType; the choice between NormalFormat and
 * HighResFormat rests on that argument and on whether the sensor is local.
 */
using System;
using DravoVio.Common;

namespace DravoVio.DomainObjects
{
	public enum enumiscConsts
	{
		/// <summary>
		/// Several members share a value (0, -1 and 30 each appear more than once), so a number
		/// cast back to this enum cannot tell which name it came from; compare against the named
		/// member, not its name string.
		/// </summary>
		UNCONFIGURED_SENSOR_ID = 0,
		DEFAULT_SYSTYPE        = 7,
		CUSTOM_CONT_CONFIG_MODELNUM = 0,
		DEFAULT_DC_ASSOC_AUTO_NUM = -1,
		DVW_AUTONUM_NO_MATCH   = -1,
		DVW_MAX_DCCONFIGNAME_LEN = 30,
		DVW_MAX_CONTCONFIGNAME_LEN = 30,
		DVW_PARAMVAL_INVALID = -1
	}

	public enum LocalSensorIDs
	{
		SENSORID_SUPPLY = 200,
		SENSORID_RETURN = 201,
		SENSORID_USDA1  = 202,
		SENSORID_USDA2  = 203,
		SENSORID_USDA3  = 204,
		SENSORID_CARGO = 209,
		// Names the RAW to DCX conversion maps the first six raw slots to. Supply and return are the
		// probes above, ambient is the table's ambient sensor (17) and 0 the set-point pseudo-sensor;
		// the code gives no value for the last two, which take free IDs of the local range.
		DCX_LOCALSENSOR_SUPPLYTEMP = SENSORID_SUPPLY, DCX_LOCALSENSOR_RETURNTEMP = SENSORID_RETURN,
		DCX_LOCALSENSOR_AMBIENTTEMP = 17, DCX_LOCALSENSOR_SETPOINT = 0,
		DCX_LOCALSENSOR_SUPPLYHEATSETPOINT = 205, DCX_LOCALSENSOR_SOLARVOLT = 206,
	}

	public enum SensorDataTypes
	{
		SENSOR_TYPE_OTHER                  = 0,
		SENSOR_TYPE_TEMP                   = 1,		// temperature type sensor
		SENSOR_TYPE_PRESS                  = 2		// pressure type sensor
	}

	public enum DBSensorLoggingTypes
	{
		/// <summary>
		/// SNAPSHOT and USDA are the same value, so they are interchangeable in comparisons, and
		/// ToString of 1 yields only one of the two names.
		/// </summary>
		DB_LOGTYPE_AVERAGE = 0,
		DB_LOGTYPE_SNAPSHOT = 1,
		DB_LOGTYPE_USDA    = 1
	}

	public enum DCXSensorResType
	{
		SENSOR_RES_NORMAL = 0,
		SENSOR_RES_HIGH = 1,
		SENSOR_RES_LOW = 2,
		// Names the DCX reader and the reports use; NotLocal (a controller or CA sensor, which
		// always takes its normal format) has a value of its own.
		Normal = SENSOR_RES_NORMAL, NormalResFormat = SENSOR_RES_NORMAL,
		High = SENSOR_RES_HIGH, HiRes = SENSOR_RES_HIGH, HighResFormat = SENSOR_RES_HIGH,
		Low = SENSOR_RES_LOW, NotLocal = 3
	}

	public enum DCXSensorTypes
	{
		LOCAL_SENSOR = 0,
		NETWORK_SENSOR = 1
	}

	public enum DCXEventTypes
	{
		/// <summary>
		/// Members after the first take consecutive implicit values, so EVT_DC_SWUPDATE is 4;
		/// inserting a member shifts every value after it.
		/// </summary>
		EVT_TRIPSTART = 0,
		EVT_USDACOMMENT,
		EVT_CONT_SWUPDATE,
		EVT_CONT_CONFIGCHANGE,
		EVT_DC_SWUPDATE
	}

	public enum DCXConfigTypes
	{
		/// <summary>
		/// The implicit values are 0, 1 and 2, and the aliases below equal CFGTYPE_STD and
		/// CFGTYPE_CRO_CUSTOM, so a type byte of 1 reads as both SupplyReturn and
		/// CFGTYPE_CRO_CUSTOM.
		/// </summary>
		CFGTYPE_STD,
		CFGTYPE_CRO_CUSTOM,
		CFGTYPE_USER_CUSTOM,
		// The config record's type byte: 0 is an enviro-sensor configuration, 1 (TYPE_SUPPLYRET)
		// supply/return.
		DCXEnviroSensor = 0, SupplyReturn = 1,
	}

	public class Sensor : NotifyPropertyChangedBase
	{
		private bool _selected;
		public bool Selected
		{
			get { return _selected; }
			// Raises the change notification on every assignment, including one that leaves the
			// value unchanged.
			set
			{
				_selected = value;
				OnPropertyChanged("Selected");
			}
		}
		public SystemType SysType { get; set; }
		public int SensorID { get; set; }
		public string Desc { get; set; }
		public string Acronym { get; set; }
		public int DispOrder { get; set; }
		public SensorDataTypes SensorDataType { get; set; }

		public MLComponents SensorComp { get; set; }
		public byte LogOfMult { get; set; }

        /// <summary>
        /// These are fields rather than properties so they can be passed by ref to SetSensorFormat.
        /// Each Get method dereferences one of them, so the field it reads must hold an object
        /// first.
        /// </summary>
        public SensorFormat NormalFormat;
        public SensorFormat HighResFormat;

		public Sensor() {}

		public Sensor(int sysType, int sensorID, string sensorName, string acronym,
			int dispOrder, int valueType, int normalResFormat, int logOfMult, int sensorType,
			int highResFormat, int highResLogOfMult)
		{
			// A sysType that matches none of the seven cases leaves SysType at its default; CORE_V
			// maps to SystemType.V.
			switch (sysType)
			{
				case (int)DravoVio.CommEngine.DCXChartData.SystemType.LPD:
					SysType = SystemType.LPD;
					break;
				case (int)DravoVio.CommEngine.DCXChartData.SystemType.NPD:
					SysType = SystemType.NPD;
					break;
				case (int)DravoVio.CommEngine.DCXChartData.SystemType.DISTS:
					SysType = SystemType.DISTS;
					break;
				case (int)DravoVio.CommEngine.DCXChartData.SystemType.EVOX:
					SysType = SystemType.EVOX;
					break;
				case (int)DravoVio.CommEngine.DCXChartData.SystemType.TRUCK:
					SysType = SystemType.TRUCK;
					break;
				case (int)DravoVio.CommEngine.DCXChartData.SystemType.RAIL:
					SysType = SystemType.RAIL;
					break;
				case (int)DravoVio.CommEngine.DCXChartData.SystemType.CORE_V:
					SysType = SystemType.V;
					break;
			}
			// Narrowing casts keep only the low eight bits: a sensorID of 300 is stored as 44 (300
			// - 256), and DispOrder and LogOfMult wrap the same way.
			SensorID = (byte)sensorID;
			Desc = sensorName;
			Acronym = acronym;
			DispOrder = (byte)dispOrder;
			SensorDataType = (SensorDataTypes)valueType;
			LogOfMult = (byte)logOfMult;

			// Codes 0, 1 and 2 select local, controller and CA; any other code leaves SensorComp
			// at its default value.
			switch (sensorType)
			{
				case 0:
					SensorComp = MLComponents.LOCAL;
					break;
				case 1:
					SensorComp = MLComponents.CONTROLLER;
					break;
				case 2:
					SensorComp = MLComponents.CA;
					break;
			}
	
			SensorProperties tmpSensorProps = null;

			if (tmpSensorProps != null)
			{
				NormalFormat = new SensorFormat((byte)tmpSensorProps.NRawFmt, (byte)tmpSensorProps.NDCXFmt,
					(byte)tmpSensorProps.NRawSize, (byte)tmpSensorProps.NDCXSize, tmpSensorProps.NOutRngVal, tmpSensorProps.NOFFVal,
					tmpSensorProps.NLogMult);

				HighResFormat = new SensorFormat((byte)tmpSensorProps.HRawFmt, (byte)tmpSensorProps.HDCXFmt,
					(byte)tmpSensorProps.HRawSize, (byte)tmpSensorProps.HDCXSize, tmpSensorProps.HOutRngVal, tmpSensorProps.HOFFVal,
					tmpSensorProps.HLogMult);			
			}
		}

		public bool IsLocal => SensorComp == MLComponents.LOCAL;

		public bool IsTemp => SensorDataType == SensorDataTypes.SENSOR_TYPE_TEMP;

		public bool IsPressure => SensorDataType == SensorDataTypes.SENSOR_TYPE_PRESS;

		public bool IsContSensor => SensorComp == MLComponents.CONTROLLER;

		public bool IsCASensor => SensorComp == MLComponents.CA;

		/// <summary>
		/// High-resolution data is chosen only for a local sensor asked for SENSOR_RES_HIGH or its
		/// aliases High, HiRes and HighResFormat. A controller or CA sensor asked for high gets
		/// NormalFormat, and so does any request for Low or NotLocal. The four getters below follow
		/// the same rule.
		/// </summary>
		public byte GetDCXFmt(DCXSensorResType iWhich = DCXSensorResType.SENSOR_RES_NORMAL)
		{
			if (IsLocal && (iWhich == DCXSensorResType.SENSOR_RES_HIGH))
				return HighResFormat.DCXFmt;
			else
				return NormalFormat.DCXFmt;
		}

		public byte GetDCXSize(DCXSensorResType iWhich = DCXSensorResType.SENSOR_RES_NORMAL)
		{
			if (IsLocal && (iWhich == DCXSensorResType.SENSOR_RES_HIGH))
				return HighResFormat.DCXSize;
			else
				return NormalFormat.DCXSize;
		}

		public byte GetLogMult(DCXSensorResType iWhich = DCXSensorResType.SENSOR_RES_NORMAL)
		{
			if (IsLocal && (iWhich == DCXSensorResType.SENSOR_RES_HIGH))
				return HighResFormat.MultLog;
			else
				return NormalFormat.MultLog;
		}
		/// <summary>
		/// Returns an int rather than a byte because SensorFormat keeps the out-of-range marker as
		/// a full int, as it does the off value.
		/// </summary>
		public int GetOutOfRangeValue(DCXSensorResType iWhich = DCXSensorResType.SENSOR_RES_NORMAL)
		{
			if (IsLocal && (iWhich == DCXSensorResType.SENSOR_RES_HIGH))
				return HighResFormat.OutOfRangeVal;
			else
				return NormalFormat.OutOfRangeVal;
		}

		public int GetOffValue(DCXSensorResType iWhich = DCXSensorResType.SENSOR_RES_NORMAL)
		{
			if (IsLocal && (iWhich == DCXSensorResType.SENSOR_RES_HIGH))
				return HighResFormat.OFFVal;
			else
				return NormalFormat.OFFVal;
		}
  
		/// <summary>
		/// Overwrites the properties of the object stFmt already refers to and creates none, so
		/// stFmt must be non-null. Every holder of that same reference sees the change.
		/// </summary>
		private void SetSensorFormat(ref SensorFormat stFmt, byte byRawFmt, byte byDCXFmt, byte byRawSize, byte byDCXSize,
            int lOutOfRangeValue, int lOffVal, byte byLogMult)
		{
			stFmt.RawFmt = byRawFmt;
			stFmt.DCXFmt = byDCXFmt;
			stFmt.RawSize = byRawSize;
			stFmt.DCXSize = byDCXSize;
			stFmt.OutOfRangeVal = lOutOfRangeValue;
			stFmt.OFFVal = lOffVal;
			stFmt.MultLog = byLogMult;
		}

        /// <summary>
        /// Writes into the NormalFormat field, whatever object is passed as stFmt.
        /// </summary>
        private void SetNormalFormat(ref SensorFormat stFmt, byte byRawFmt, byte byDCXFmt, byte byRawSize, byte byDCXSize,
		   int lOutOfRangeValue, int lOffVal, byte byLogMult)
		{
			SetSensorFormat(ref NormalFormat, byRawFmt, byDCXFmt, byRawSize, byDCXSize, lOutOfRangeValue, lOffVal, byLogMult);
		}

		/// <summary>
		/// Same as SetNormalFormat but targets the HighResFormat field.
		/// </summary>
		private void SetHighResFormat(ref SensorFormat stFmt, byte byRawFmt, byte byDCXFmt, byte byRawSize, byte byDCXSize,
			int lOutOfRangeValue, int lOffVal, byte byLogMult)
		{
			SetSensorFormat(ref HighResFormat, byRawFmt, byDCXFmt, byRawSize, byDCXSize, lOutOfRangeValue, lOffVal, byLogMult);
		}

		/// <summary>
		/// Copies most properties one by one, but the two formats are references, so the copy and
		/// the original share the same SensorFormat objects, and a SetSensorFormat on one shows in
		/// both. SysType and LogOfMult are not listed, so the copy keeps their defaults. Setting
		/// Selected in the initializer raises the new object's change notification.
		/// </summary>
		public Sensor DeepCopy()
		{
			return new Sensor
			{
				Selected = Selected,
				SensorID = SensorID,
				Desc = Desc,
				Acronym = Acronym,
				DispOrder = DispOrder,
				SensorDataType = SensorDataType,
				SensorComp = SensorComp,
				NormalFormat = NormalFormat,
				HighResFormat = HighResFormat
			};
		}
	}

	/// <summary>
	/// Holds one encoding of a sensor value: raw and DCX format codes and sizes, the values that
	/// mark out-of-range and off readings, and a log multiplier kept as a byte.
	/// </summary>
	public class SensorFormat
	{
		public byte RawFmt { get; set; }
		public byte DCXFmt { get; set; }
		public byte RawSize { get; set; }
		public byte DCXSize { get; set; }
		public int OutOfRangeVal { get; set; }
		public int OFFVal { get; set; }
		public byte MultLog { get; set; }

		public SensorFormat(byte rawFmt, byte dcxFmt,
			byte rawSize, byte dcxSize,
			int rVal, int offVal, int multLog)
		{
			this.RawFmt = rawFmt;
			this.DCXFmt = dcxFmt;
			this.RawSize = rawSize;
			this.DCXSize = dcxSize;
			this.OutOfRangeVal = rVal;
			this.OFFVal = offVal;
			// The int is narrowed to a byte, so a multLog of 258 becomes 2 and -1 becomes 255.
			this.MultLog = (byte)multLog;
		}
	}

	/// <summary>
	/// Flat record with one set of format fields per resolution. The N-prefixed fields describe the
	/// normal format and the H-prefixed fields the high-resolution one, matching the two
	/// SensorFormat objects a Sensor holds.
	/// </summary>
	public class SensorProperties
	{
		public SystemType SysType { get; set; }
		public byte SensorNum { get; set; }
		public string Desc { get; set; }
		public string Acronym { get; set; }
		public int DisplayOrder { get; set; }
		public int ValueType { get; set; }
		public int SensorType { get; set; }
		public int NormalResFormatKey { get; set; }
		public int NLogMult { get; set; }
		public int NRawFmt { get; set; }
		public int NDCXFmt { get; set; }
		public string NRAWDesc { get; set; }
		public int NRawSize { get; set; }
		public string NDCXDesc { get; set; }
		public int NDCXSize { get; set; }
		public int NOutRngVal { get; set; }
		public int NOFFVal { get; set; }
		public int HighResFormatKey { get; set; }
		public int HLogMult { get; set; }
		public int HRawFmt { get; set; }
		public int HDCXFmt { get; set; }
		public string HRawDesc { get; set; }
		public int HRawSize { get; set; }
		public string HDCXDesc { get; set; }
		public int HDCXSize { get; set; }
		public int HOutRngVal { get; set; }
		public int HOFFVal { get; set; }

		public SensorProperties(SystemType sysType, int sensorNum, string desc, string acronym,
			int displayOrder, int valueType, int sensorType, int normalResFormatKey, int nLogMult, int nRawFmt,
			int nDCXFmt, string nRAWDesc, int nRawSize, string nDCXDesc, int nDCXSize, int nOutRngVal, int nOFFVal,
			int highResFormatKey, int hLogMult, int hRawFmt, int hDCXFmt, string hRawDesc, int hRawSize, 
			string hDCXDesc, int hDCXSize, int hOutRngVal, int hOFFVal)
		{
			this.SysType = sysType;
			// Only SensorNum is narrowed, and the other ints are kept whole, so a sensorNum of 256
			// is stored as 0.
			this.SensorNum = (byte)sensorNum;
			this.Desc = desc;
			this.Acronym = acronym;
			this.DisplayOrder = displayOrder;
			this.ValueType = valueType;
			this.SensorType = sensorType;
			this.NormalResFormatKey = normalResFormatKey;
			this.NLogMult = nLogMult;
			this.NRawFmt = nRawFmt;
			this.NDCXFmt = nDCXFmt;
			this.NRAWDesc= nRAWDesc;
			this.NRawSize = nRawSize;
			this.NDCXDesc = nDCXDesc;
			this.NDCXSize = nDCXSize;
			this.NOutRngVal = nOutRngVal;
			this.NOFFVal = nOFFVal;
			this.HighResFormatKey = highResFormatKey;
			this.HLogMult = hLogMult;
			this.HRawFmt = hRawFmt;
			this.HDCXFmt = hDCXFmt;
			this.HRawDesc = hRawDesc;
			this.HRawSize = hRawSize;
			this.HDCXDesc = hDCXDesc;
			this.HDCXSize = hDCXSize;
			this.HOutRngVal = hOutRngVal;
			this.HOFFVal = hOFFVal;
		}
	}
}
