/*
 * Holds one sensor's entry in a DCX configuration record and converts it to and from a four-byte
 * layout: sensor ID, format byte, logging-type byte and offset. InitFromDCXBytes reads those bytes
 * at a given offset and fills in the size, range, display and temperature values from the shared
 * ConfigRecordDCX sensor lists. GetDCXFileBytes rebuilds the four bytes, packing format, log
 * multiplier and temperature flag into the second byte. DeepCopy clones every value except
 * Selected, and only Selected raises a property-change notification.
 */
using System;

using DravoVio.Common;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using DravoVio.CommonInterfaces;

namespace DravoVio.OfflineServicesBase
{
	/// <summary>
	/// Summary description for DCXSensorCfg.
	/// </summary>
	public class DCXSensorCfg : ViewModelBase
	{
		#region Members
		//Byte 1
		byte _secID;
		
		//Byte 2 Split
		DCXLoggingTypes _logType;
		DCXSensorResType _resolution;
		byte _rawFmt;
		byte _rawSize;
		byte _rawOffset;
		byte _dcxFmt;
		byte _dcxSize;
		byte _dcxOffset;
		byte _dcxLogMult;
		bool _isTemp;
		int _outRngVal;
		int _offVal;
		int _dispOrder;
		string _desc, _acronym;
		float _secValue;
		bool _selected;
		#endregion
		#region Properties
		#region DataLINE Only properties
		/// <summary>
		/// This property holds the value indicating that this operation is to be performed
		/// i.e loggingenabled, new config etc.
		/// </summary>
		public bool Selected
		{
			get
			{
				return _selected;
			}
			set
			{
				_selected = value;				
				NotifyPropertyChanged("Selected");
			}
		}
		#endregion

		public byte SensorID
		{
			get { return _secID; }
			set
			{
				_secID = value;
			}
		}

		public DCXLoggingTypes LogType
		{
			get { return _logType; }
			set
			{
				_logType = value;
			}
		}

		public DCXSensorResType Resolution
		{
			get { return _resolution; }
			set 
			{
				_resolution = value;
			}
		}

		public byte RawFmt
		{
			get { return _rawFmt; }
			set
			{
				_rawFmt = value;
			}
		}

		public byte RawSize
		{
			get { return _rawSize; }
			set
			{
				_rawSize = value;
			}
		}

		public byte RawOffset
		{
			get { return _rawOffset; }
			set
			{
				_rawOffset = value;
			}
		}
		
		public byte DCXFmt
		{
			get { return _dcxFmt; }
			set
			{
				_dcxFmt = value;
			}
		}

		public byte DCXSize
		{
			get { return _dcxSize; }
			set
			{
				_dcxSize = value;
			}
		}

		public byte DCXOffset
		{
			get { return _dcxOffset; }
			set
			{
				_dcxOffset = value;
			}
		}

		public byte DCXLogMult
		{
			get { return _dcxLogMult; }
			set
			{
				_dcxLogMult = value;
			}
		}

		public bool IsTemp
		{
			get { return _isTemp; }
			set 
			{
				_isTemp = value;
			}
		}

		public int OutRngVal
		{
			get { return _outRngVal; }
			set
			{
				_outRngVal = value;
			}
		}

		public int OffVal
		{
			get { return _offVal; }
			set
			{
				_offVal = value;
			}
		}

		public int DispOrder
		{
			get { return _dispOrder; }
			set
			{
				_dispOrder = value;
			}
		}

		public string Desc
		{
			get { return _desc; }
			set
			{
				_desc = value;
			}
		}

		public string Acronym
		{
			get { return _acronym; }
			set
			{
				_acronym = value;
			}
		}

		public float SensorValue
		{
			get { return _secValue; }
			set
			{
				_secValue = value;
			}
		}

		#endregion
		#region Methods
		/// <summary>
		/// Reads rawBytes[beginOff] through rawBytes[beginOff + 3], so the caller must supply at
		/// least four bytes from beginOff. It returns NOERROR on every path. When the sensor ID has
		/// no entry for the current DCXSysType, only SensorID, DCXSize and DCXOffset are set, and
		/// the other values keep whatever they held before.
		/// </summary>
		internal InterrMgrErrCodes InitFromDCXBytes(ref byte[] rawBytes, int beginOff)
		{
			//Byte 1 has the Sensor ID
			SensorID = rawBytes[beginOff];
			//Find the Sensor from the SensorList using the Sensor ID
			Sensor currentSensor = ConfigRecordDCX.Sensors.Find(item => item.SysType == DCXUtils.DCXSysType && item.SensorID == SensorID);
			// Looked up by SensorNum alone, while the Sensor lookup above also matches the system
			// type. It is only read in the branch where a Sensor was found.
			var currentSensorProps = ConfigRecordDCX.SensorPropertiesList.Find(item => item.SensorNum == SensorID);

			if (currentSensor == null) //If this is not found, use the default size
			{
				// Two bytes is the size assumed for sensors that have no configuration entry.
				DCXSize = 2;
			}
			else
			{
				//Byte2 Split
				byte dcxFormat = (byte)(rawBytes[beginOff + 1] & 0x0F);

				//First read the Normal and High Resolution Formats
				currentSensor.HighResFormat = new SensorFormat((byte)currentSensorProps.HRawFmt, (byte)currentSensorProps.HDCXFmt, (byte)currentSensorProps.HRawSize, (byte)currentSensorProps.HDCXSize,
					currentSensorProps.HOutRngVal, currentSensorProps.HOFFVal, currentSensorProps.HLogMult);
				currentSensor.NormalFormat = new SensorFormat((byte)currentSensorProps.NRawFmt, (byte)currentSensorProps.NDCXFmt, (byte)currentSensorProps.NRawSize, (byte)currentSensorProps.NDCXSize,
					currentSensorProps.NOutRngVal, currentSensorProps.NOFFVal, currentSensorProps.NLogMult);

				//If the dcxfmt does not match any of the two supported formats, fall back to the default format
				if (dcxFormat != currentSensor.GetDCXFmt(DCXSensorResType.HighResFormat) && dcxFormat != currentSensor.GetDCXFmt(DCXSensorResType.NormalResFormat))
				{
					// A low nibble that matches neither the high nor the normal format is replaced
					// by the sensor's NotLocal format. That value is what gets stored in DCXFmt.
					dcxFormat = currentSensor.GetDCXFmt(DCXSensorResType.NotLocal);
				}

				// Any format other than the high-resolution one, including the NotLocal fallback,
				// is treated as normal resolution. For example, a nibble equal to
				// GetDCXFmt(HighResFormat) gives HighResFormat, and every other value gives
				// NormalResFormat.
				if (dcxFormat == currentSensor.GetDCXFmt(DCXSensorResType.HighResFormat))
					Resolution = DCXSensorResType.HighResFormat;
				else
					Resolution = DCXSensorResType.NormalResFormat;
				
				// A non-local sensor ends up as NotLocal whatever its format nibble was, and this
				// overrides the choice made just above.
				if (!currentSensor.IsLocal)
					Resolution = DCXSensorResType.NotLocal;

				//Byte3 has the Sensor Channel and Logging type
				byte logType = rawBytes[beginOff + 2];
				//These sensors are always logged as Adhoc.
				if (SensorID == 202 || SensorID == 203
					|| SensorID == 204 || SensorID == 209
					)
				{
					// For these sensor IDs the third byte is ignored.
					LogType = DCXLoggingTypes.DCXAdhoc;
				}
				else
				{
					// Zero gives StartStop, and any nonzero value gives Recurring.
					if (logType == 0)
						LogType = DCXLoggingTypes.DCXStartStop;
					else
						LogType = DCXLoggingTypes.DCXRecurring;
				}

				// These getters are keyed on Resolution, so Resolution must be final before this
				// point.
				DCXFmt = dcxFormat;
				DCXSize = currentSensor.GetDCXSize(Resolution);
				DCXLogMult = currentSensor.GetLogMult(Resolution);
				OutRngVal = currentSensor.GetOutOfRangeValue(Resolution);
				OffVal = currentSensor.GetOffValue(Resolution);
				DispOrder = currentSensor.DispOrder;
				Desc = currentSensor.Desc;
				Acronym = currentSensor.Acronym;
				IsTemp = currentSensor.IsTemp;
			}

			//Byte4 has the DCXOffset
			DCXOffset = rawBytes[beginOff + 3];

			return InterrMgrErrCodes.NOERROR;
		}

		/// <summary>
		/// Bits 0–3 hold the format, bits 4–6 hold the low three bits of DCXLogMult, and bit 7
		/// holds IsTemp. For example, DCXFmt 0x03, DCXLogMult 2 and IsTemp true give 0x03 | 0x20 |
		/// 0x80 = 0xA3. A multiplier of 9 gives (9 &lt;&lt; 4) &amp; 0x70 = 0x10, so higher
		/// multiplier bits are lost.
		/// </summary>
		internal byte GetDCXFormatWithMult()
		{
			byte ret = 0;
			//This function shifts based on the format bits and the multiplier bits
			ret = (byte)(DCXFmt & 0x0F);
			byte multMask = (byte)(7 << 4);
			ret |= (byte)(((byte)(DCXLogMult << 4)) & multMask);
			//Now are we a temperature or not
			if (IsTemp)
				ret |= 0x80;
			return ret;
		}

		internal byte[] GetDCXFileBytes()
		{
			// The bytes are laid out in the same order that InitFromDCXBytes reads them. The third
			// byte is the LogType enum value, not the byte that was originally read, because
			// reading maps that byte to a logging type.
			return new byte[4] { SensorID , GetDCXFormatWithMult(), (byte)LogType, DCXOffset };			
		}

		/// <summary>
		/// Selected is not copied, so the copy starts with Selected false.
		/// </summary>
		public DCXSensorCfg DeepCopy()
		{
			var copySensorData = new DCXSensorCfg();

			copySensorData.SensorID = SensorID;
			copySensorData.LogType = LogType;
			copySensorData.Resolution = Resolution;
			copySensorData.RawFmt = RawFmt;
			copySensorData.RawSize = RawSize;
			copySensorData.RawOffset = RawOffset;
			copySensorData.DCXFmt = DCXFmt;
			copySensorData.DCXSize = DCXSize;
			copySensorData.DCXOffset = DCXOffset;
			copySensorData.DCXLogMult = DCXLogMult;
			copySensorData.IsTemp = IsTemp;
			copySensorData.OutRngVal = OutRngVal;
			copySensorData.OffVal = OffVal;
			copySensorData.DispOrder = DispOrder;
			copySensorData.Desc = Desc;
			copySensorData.Acronym = Acronym;
			copySensorData.SensorValue = SensorValue;

			return copySensorData;
		}
		#endregion
	}
}
