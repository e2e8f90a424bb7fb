using System;
using System.Linq;

using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.OfflineServicesBase
{
	/// <summary>
	/// EnhHdrRecord class encapsulates Enhanced Header Record.
	/// </summary>
	public class EnhHdrRecord : HeaderRecord
	{
		/********************* Private Constants (N) *********************/
		#region Private Constants  (N)

		private const UInt16 NUMFIELDS_LEN          =  2;  // 0x0002

		// For Enhanced Header variable length field: First byte is the field 
		// number and the second byte is the field length.
		private const UInt16 DCSERIAL_FNUM          =  0;  // DataCORDER Serial Number
		private const UInt16 DCREV_FNUM             =  1;  // DataCORDER S/W Release No
		private const UInt16 CONTID_FNUM            =  2;  // Container ID
		private const UInt16 CONTSERIAL_FNUM        =  3;  // Control Info Serial No
		private const UInt16 CONTREV_FNUM           =  4;  // Control Info S/W Release No
		private const UInt16 CASERIAL_FNUM          =  5;  // CA Serial Number
		private const UInt16 SYSTYPE_FNUM           =  6;  // System Type
		private const UInt16 INTERRSRC_FNUM         =  7;  // Interrogation Source
		private const UInt16 FIRSTDAY_FNUM          =  8;  // First Day of Week
		private const UInt16 LASTDAY_FNUM           =  9;  // Last Day of Week
		private const UInt16 PCDATE_FNUM            = 10;  // Date/Time file created
		private const UInt16 TRIPSTART_FNUM         = 11;  // Trip Start date
		private const UInt16 PROBECALDATA_FNUM      = 12;  // Probe Calibration date
		private const UInt16 CONTCFG_FNUM           = 13;	  // Container config
		private const UInt16 FUNCPARAMS_FNUM        = 14;  // Function Parameters
		private const UInt16 COMMENT_FNUM           = 15;  // Comment
		
		// Length in bytes of the fields in the record. 
		// (Does not include the length of the Field Number and Length.
		private const UInt16 DCSERIAL_LEN		    =  9;
		private const UInt16 DCREV_LEN  		    =  6;
		private const UInt16 CONTID_LEN			    = 12;
		private const UInt16 CONTSERIAL_LEN	        =  9;
		private const UInt16 CONTREV_LEN		    =  2;
		private const UInt16 CASERIAL_LEN	        =  9;
		private const UInt16 SYSTYPE_LEN		    =  2;
		private const UInt16 INTERRSRC_LEN	        = 23;
		private const UInt16 FIRSTDAY_LEN		    =  3;
		private const UInt16 LASTDAY_LEN		    =  3;
		private const UInt16 PCDATE_LEN		        =  3;
		private const UInt16 TRIPSTART_LEN          =  3;
		private const UInt16 PROBECALDATA_LEN       = 30;
		private const UInt16 CONTCFG_LEN            =  0;
		private const UInt16 FUNCPARAMS_LEN         =  0;
		private const UInt16 COMMENT_LEN	    	= 230;

		// Length in bytes of the Field Number and the Field Length labels.
		private const UInt16 FIELDNUM_LEN           =  2;
		private const UInt16 FIELDSIZE_LEN          =  2;
		/// <summary>
		/// One slot per field number 0 to 15; the arrays below use the same size.
		/// </summary>
		private const UInt16 NUM_FIELDS             = 16;
			
		// DataCORDER Serial Number for a Standard Unit (old only) is 8 bytes:
		// 1 byte DataCORDER Type + 3 byte Jan 01, 1980 Day Number + 
		// 4 byte Unit Serial Number. This SN in new DCX is written as a null 
		// terminated string. The lenth of this field is 9 byte for both the requirements.
		#endregion
		#region PrivateMembers (N)

		/********************************* Private Members (N) ****************************/
		private Int32[] _fieldLengths = new Int32[16];
		private Int32[] _fieldOffsets = new Int32[16];
		private byte[]  _fieldData;
		/// <summary>
		/// Sum of all fields with their 4-byte labels plus the 2-byte count: 2 + 359 + 16 * 4 =
		/// 425.
		/// </summary>
		private UInt16  _recordLength;
		private string dcSerialNo = string.Empty;
		private string controlSerialNo = string.Empty;

		public Int32[] FieldLengths
		{
			get { return _fieldLengths;}
		}
		public Int32[] FieldOffsets
		{
			get { return _fieldOffsets;}
		}
		public byte[]  FieldData
		{
			get { return _fieldData;}
		}


		#endregion


		/*************************** Constructors and Destructors (M) *******************************/
		#region Constructors and Destructors (M)

		public EnhHdrRecord()
		{
			RecordType = RecTypes.Enhanced;

			_fieldLengths[DCSERIAL_FNUM]    = DCSERIAL_LEN;
			_fieldLengths[DCREV_FNUM]       = DCREV_LEN;
			_fieldLengths[CONTID_FNUM]      = CONTID_LEN;
			_fieldLengths[CONTSERIAL_FNUM]  = CONTSERIAL_LEN;
			_fieldLengths[CONTREV_FNUM]     = CONTREV_LEN;
			_fieldLengths[CASERIAL_FNUM]    = CASERIAL_LEN;
			_fieldLengths[SYSTYPE_FNUM]     = SYSTYPE_LEN;
			_fieldLengths[INTERRSRC_FNUM]   = INTERRSRC_LEN; 
			_fieldLengths[FIRSTDAY_FNUM]    = FIRSTDAY_LEN;
			_fieldLengths[LASTDAY_FNUM]     = LASTDAY_LEN;
			_fieldLengths[PCDATE_FNUM]      = PCDATE_LEN;
			_fieldLengths[TRIPSTART_FNUM]   = TRIPSTART_LEN;
			_fieldLengths[PROBECALDATA_FNUM]= PROBECALDATA_LEN;
			_fieldLengths[CONTCFG_FNUM]     = CONTCFG_LEN;
			_fieldLengths[FUNCPARAMS_FNUM]  = FUNCPARAMS_LEN;
			_fieldLengths[COMMENT_FNUM]     = COMMENT_LEN;

			// Calculate the record length from include the Number of fields label 
			// and the length and then the number of fields. Then allocate enough 
			// space for FieldData.
			_recordLength = NUMFIELDS_LEN;
			for (UInt16 iCounter=0; iCounter < _fieldLengths.Length; iCounter++)
			{
				_fieldOffsets[iCounter] = _recordLength;
				// Each offset points at the field-number label, not the data. Example: field 0 at
				// 2, field 1 at 2 + 9 + 4 = 15.
				_recordLength += (UInt16)(_fieldLengths[iCounter] + FIELDNUM_LEN + FIELDSIZE_LEN);
			}
			Array.Resize<byte>(ref _fieldData, _recordLength);
		}
		#endregion

		/********************************* Public Properties (M) *********************************/
		#region Public Properties (M)

		public int RecordLength
		{
			get { return _recordLength; }
		}

		/// <summary>
		///  DataCORDER Serial Number (excluding null byte)
		/// </summary>
		public string DCSerial
		{
		    get
			{
				//This fixes the serial number problem as we cant have a
				//9 char's long serial number in the DCX file.
				if(DCXUtils.DCXSysType == SystemType.Marathon
					&& ( ControllerSWRev>=9619 
					||  ((ControllerSWRev.ToString().StartsWith("96") == false) && ControllerSWRev >= 6301)))
				{
					return dcSerialNo;
				}
				else
				{
					//DataCORDER type (1 byte) + 3 byte Jan 01, 1980 Day Number + 4 byte Serial No 
					//in a number format.
					return Convert.ToString(BytesToObject((int)DCSERIAL_FNUM, ref _fieldData));
				}
			}
			set
			{
				dcSerialNo = value;
			}
		}

		public Int32 DCSWRev
		{
			get { return Convert.ToInt32(BytesToObject((int)DCREV_FNUM, ref _fieldData));}
		}

		public string ContainerID
		{
			get
			{
				// Embedded null padding is shown as spaces.
				return Convert.ToString(BytesToObject((int)CONTID_FNUM , ref _fieldData)).Replace("\0"," ");
			}
		}

		public string ControllerSerial
		{
		    get
			{
				//This fixes the serial number problem as we cant have a
				//9 char's long serial number in the DCX file.
				if(DCXUtils.DCXSysType == SystemType.Marathon
					&& ( ControllerSWRev>=9619 
					||  ((ControllerSWRev.ToString().StartsWith("96") == false) && ControllerSWRev >= 6301)))
				{
					return controlSerialNo;
				}
				else
				{
					return Convert.ToString(BytesToObject((int)CONTSERIAL_FNUM , ref _fieldData));
				}
			}
			set
			{
				controlSerialNo = value;
			}
		}

		public Int32 ControllerSWRev
		{
			get { return Convert.ToInt32(BytesToObject((int)CONTREV_FNUM , ref _fieldData));}
		}

		public string CASerial
		{
			get { return Convert.ToString(BytesToObject((int)CASERIAL_FNUM , ref _fieldData));}
		}

		public Int32 DCXSystemType
		{
			get { return Convert.ToInt32(BytesToObject((int)SYSTYPE_FNUM , ref _fieldData));}
		}

		public string InterrogationSrc
		{
			get { return Convert.ToString(BytesToObject((int)INTERRSRC_FNUM , ref _fieldData));}
		}

		public DateTime FirstRecDate
		{
			get { return Convert.ToDateTime(BytesToObject((int)FIRSTDAY_FNUM , ref _fieldData));}
		}

		public DateTime LastRecDate
		{
			get { return Convert.ToDateTime(BytesToObject((int)LASTDAY_FNUM , ref _fieldData));}
		}

		public DateTime PCDate
		{
			get { return Convert.ToDateTime(BytesToObject((int)PCDATE_FNUM , ref _fieldData));}
		}

		public DateTime TripStartDate
		{
			get { return Convert.ToDateTime(BytesToObject((int)TRIPSTART_FNUM , ref _fieldData));}
		}

		public string Comment
		{
			get 
			{
				return Convert.ToString(BytesToObject((int)COMMENT_FNUM , ref _fieldData));
			}
		}

		public bool IsProbeCalibrated(ProbePosition iPIdx)
		{
			// Skips the 4-byte label; the first six data bytes hold one flag per probe, with
			// position 1 at the first byte.
			if ((_fieldData[FieldOffsets[(int)PROBECALDATA_FNUM] + 2 + 2 + (int)iPIdx - 1]) != 0x00)
				return true;

			return false;
		}

		public float ProbeCalValue(ProbePosition iPIdx)
		{
			// Floats start after the six flag bytes, four bytes per probe, read in the platform
			// byte order.
			return BitConverter.ToSingle(_fieldData, FieldOffsets[(int)PROBECALDATA_FNUM] + 2 + 2 + 6 + ((int)iPIdx - 1) * 4);
		}

		#endregion
		#region Properties
		public SystemType SysType { get; set; }
		#endregion

		public void InterrogationDate(DateTime dtInterr)
		{
			ObjectToBytes(dtInterr, (UInt16)PCDATE_FNUM);
		}

		public int StoreValues(string DCSerialNo, int DCSWRev, string containerID,
							    string controllerSerialNo, int ControllerSWRev, 
							    string CASerialNo, SystemType sysType,
							    string interrogationSource, DateTime firstDay, 
								DateTime lastDay, DateTime tripStartDate, ref byte[] PCalData, string interrogationComment)
		{
			int retVal = 0;
			//Set the Number of Fields First
			Buffer.BlockCopy(BitConverter.GetBytes((UInt16)COMMENT_FNUM + 1),0, _fieldData,0, 2);
			short sysType8b = 0;
			//Convert from enum to byte as desied by A9 System Type - documented in Requirement
			//(which says Offline V1.4 corresponds to SendNDSResultsMulti V1.5...to which Still V1.9 corresponds to)
			switch(sysType)
			{
				case SystemType.Venus:
					sysType8b = 0x08;
					break;
				case SystemType.Defrost:
					sysType8b = 0x05;
					break;
				case SystemType.Mars:
				case SystemType.Jupiter:
				case SystemType.Saturn:
					//This code works only because Version 1.4 is NOT supported, else HEX 40 to be checked
					if (DCSWRev <= 5102) sysType8b = 0x07;
					else sysType8b = 0x08;
					break;
				default:
					sysType8b = 0xFF;
					break;
			}

			// Add the fields to the class... the Field offsets will be saved automagically
			ObjectToBytes(DCSerialNo, (UInt16)DCSERIAL_FNUM);
			ObjectToBytes(DCSWRev, (UInt16)DCREV_FNUM);

			ObjectToBytes(containerID, (UInt16)CONTID_FNUM);
			ObjectToBytes(controllerSerialNo, (UInt16)CONTSERIAL_FNUM);
			ObjectToBytes(ControllerSWRev, (UInt16)CONTREV_FNUM);
			ObjectToBytes(CASerialNo, (UInt16)CASERIAL_FNUM);

			ObjectToBytes(sysType8b, (UInt16)SYSTYPE_FNUM);
			ObjectToBytes(interrogationSource, (UInt16)INTERRSRC_FNUM);

			ObjectToBytes(firstDay, (UInt16)FIRSTDAY_FNUM);
			ObjectToBytes(lastDay, (UInt16)LASTDAY_FNUM);
			
			// The creation date is always the current time; no parameter sets it.
			ObjectToBytes(DateTime.Now, (UInt16)PCDATE_FNUM);
			ObjectToBytes(tripStartDate, (UInt16)TRIPSTART_FNUM);

			ObjectToBytes(PCalData, (UInt16)PROBECALDATA_FNUM);

			// Zero-length fields still get their 4-byte number and length label.
			ObjectToBytes(null, (UInt16)CONTCFG_FNUM);
			ObjectToBytes(null, (UInt16)FUNCPARAMS_FNUM);

			ObjectToBytes(interrogationComment, (UInt16)COMMENT_FNUM);

			return retVal;
		}

		//Gets a byte array and commits it to the class
		private void ObjectToBytes(object varField, UInt16 fieldNumber)
		{
			Int32 iOffset, iSize;
			bool bFillBlank = false;
			int iByteCount = 0, iCounter = 0;
			String strData = null;

			iOffset = _fieldOffsets[fieldNumber];
			iSize = _fieldLengths[fieldNumber];

			// Labels are written at the field's fixed slot, so the layout never depends on data
			// length.
			Buffer.BlockCopy(BitConverter.GetBytes(fieldNumber),0, _fieldData,iOffset, 2);
			Buffer.BlockCopy(BitConverter.GetBytes(iSize),0, _fieldData,iOffset + 2, 2);
			iOffset = iOffset + 2 + 2;
			
			if (varField == null)
			{	for (iCounter = 0; iCounter < iSize; iCounter++)
				{
					_fieldData[iOffset + iCounter] = 0;
				}
				return;
			}

			
			{
				bFillBlank = false;
				switch(fieldNumber)
				{
					case (UInt16)DCSERIAL_FNUM:
					case (UInt16)CONTID_FNUM:
					case (UInt16)CONTSERIAL_FNUM:
					case (UInt16)CASERIAL_FNUM:
					case (UInt16)INTERRSRC_FNUM:
						strData = Convert.ToString(varField);
						// One byte is kept back so a full-length string still ends in a null: up
						// to 8 characters in a 9-byte field.
						iByteCount = (strData.Length < (iSize - 1)) ? strData.Length : (iSize - 1);
						foreach (char chVal in strData.ToCharArray())
						{
							if (iCounter >= iByteCount)
								break;
							// Characters are cut to their low byte; anything outside single-byte
							// range is changed.
							_fieldData[iOffset + iCounter] = (byte)chVal;
							iCounter++;
						}
						bFillBlank = true;
						break;
					case (UInt16)COMMENT_FNUM:
						strData = Convert.ToString(varField);
						// The comment has no terminator reserved and may fill all 230 bytes.
						iByteCount = (strData.Length < iSize) ? strData.Length : iSize;
						foreach (char chVal in strData.ToCharArray())
						{
							if (iCounter >= iByteCount)
								break;
							_fieldData[iOffset + iCounter] = (byte)chVal;
							iCounter++;
						}
						bFillBlank = true;
						break;
					case (UInt16)DCREV_FNUM:
						iByteCount = 2;
						Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt16(varField)), 0, _fieldData, iOffset, 2);
						bFillBlank = true;
						break;
					case (UInt16)PROBECALDATA_FNUM:
						// The array is copied whole with no check against the 30-byte field; a
						// longer array runs into the next field's label.
						for (iCounter = 0; iCounter < ((byte[])varField).Length; iCounter++)
						{
							_fieldData[iOffset + iCounter] = ((byte[])varField)[iCounter];
						}						
						break;
					case (UInt16)FIRSTDAY_FNUM:
					case (UInt16)LASTDAY_FNUM:
					case (UInt16)PCDATE_FNUM:
					case (UInt16)TRIPSTART_FNUM:
						DateTimeHelper.ConvertDateToDDMMYY(Convert.ToDateTime(varField), ref _fieldData, iOffset);
						break;
					case (UInt16)CONTREV_FNUM:
						// Copies two bytes of the Int16, matching the 2-byte field length.
						Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt16(varField)), 0, _fieldData, iOffset, iSize);
						break;
					case (UInt16)SYSTYPE_FNUM:
						Buffer.BlockCopy(BitConverter.GetBytes(Convert.ToInt16(varField)), 0, _fieldData, iOffset, iSize);
						break;
				}
				//For string type fields, 0 fill the remaining spaces
				if (bFillBlank == true && iByteCount < iSize)
				{
					iCounter = iByteCount;
					for (; iCounter < iSize; iCounter++)
					{
						_fieldData[iOffset + iCounter] = 0;
					}
				}
			}
		}

		public Object BytesToObject(int fieldNumber, ref byte[] byteData, int fieldPositon = -10, int fieldLength = -10)
		{
			Object varField = null;
			Int32 iCounter;
			String strData;
			// Fixed to 30 bytes, the probe calibration size.
			byte[] arbyData = new byte[30];

			varField = null;
			// -10 means no position was given, so the field is found by scanning; callers passing
			// a position must point at the field-number label.
			if (fieldPositon == -10 || fieldLength == -10)
			{
				fieldPositon = FindField(fieldNumber, ref fieldLength, ref byteData);
				fieldPositon = fieldPositon + 2 + 2;
			}
			else
			{
				fieldPositon = fieldPositon + 2 + 2;
			}

			if (fieldPositon != -1)
			{
				fieldLength = (fieldLength < _fieldLengths[fieldNumber]) ? fieldLength : _fieldLengths[fieldNumber];
				// Returns null when the field is missing or would run past the buffer. A missing
				// field becomes -1 + 4 = 3, so this check does not catch it.
				if (fieldLength < 0 || fieldPositon < 0 || fieldPositon + _fieldLengths[fieldNumber] > byteData.Length)
					return null;
				switch(fieldNumber)
				{
					case (UInt16)DCSERIAL_FNUM:
					case (UInt16)CONTID_FNUM:
					case (UInt16)CONTSERIAL_FNUM:
					case (UInt16)CASERIAL_FNUM:
					case (UInt16)INTERRSRC_FNUM:
						// Stored length includes the terminator, so one byte less is read.
						if (fieldLength == _fieldLengths[fieldNumber]) fieldLength--;
						for (iCounter=0,strData = null; iCounter < fieldLength; iCounter++)
						{
							strData += Convert.ToChar(byteData[fieldPositon+iCounter]).ToString();
						}
						varField = strData;
						break;
					case (UInt16)COMMENT_FNUM:
						for (iCounter=0,strData = null; iCounter < fieldLength; iCounter++)
						{
							strData += Convert.ToChar(byteData[fieldPositon+iCounter]).ToString();
						}
						varField = strData;
						break;
					case (UInt16)PROBECALDATA_FNUM:
						Buffer.BlockCopy(byteData, fieldPositon, arbyData, 0, fieldLength);
						varField = arbyData;
						break;
					case (UInt16)FIRSTDAY_FNUM:
					case (UInt16)LASTDAY_FNUM:
					case (UInt16)PCDATE_FNUM:
					case (UInt16)TRIPSTART_FNUM:
						DateTime myDate = new DateTime();
						myDate = Utilities.DateTimeHelper.ConvertDDMMYYToDate(ref byteData, fieldPositon);
						varField = myDate;
						// RecordDate is set only from the first-day field and only while still
						// unset, that is before year 1900.
						if (fieldNumber==FIRSTDAY_FNUM && RecordDate.Year < 1900) RecordDate = myDate; //Only the first one counts
						break;
					case (UInt16)CONTCFG_FNUM:
					case (UInt16)FUNCPARAMS_FNUM:
						varField = "";
						break;
					case (UInt16)DCREV_FNUM:
					case (UInt16)CONTREV_FNUM:
					case (UInt16)SYSTYPE_FNUM:
						varField = BitConverter.ToInt16(byteData, fieldPositon);
						break;
				}
			}
			return varField;	
		}

		private int FindField(int fieldNumber, ref int fieldSize, ref byte[] byteData)
		{
			int iOffSet = -1;
			int iIdx = 2;
			bool bFound = false;
			Int16 iSize = 0;
			while (bFound == false)
			{
				// Scanning starts after the 2-byte count and stops if a label would pass the end.
				if (iIdx + 2 + 2 > byteData.Length)	break;
				Int16 iNum = BitConverter.ToInt16(byteData, iIdx);
				iSize = BitConverter.ToInt16(byteData, iIdx + 2);
				fieldSize = Convert.ToInt16(iSize);
				// fieldSize keeps the last length read even if the field is not found.
				if (iNum == Convert.ToInt64(fieldNumber))
				{
					bFound = true;
					break;
				}
				else
				{
					// A negative length stops the scan so the index cannot move backwards.
					if (fieldSize < 0) break;
					iIdx = iIdx + 2 + 2 + Convert.ToInt32(fieldSize);// index = index of number + length + data
				}
			}
			if (bFound == true)
			{
				iOffSet = iIdx;
			}
			return iOffSet;
		}
		public int WriteToFile(ref IBinaryFile rawFile)
		{
			RecordHdr rhdr = new RecordHdr();
			int retVal = 0;
			rhdr.Delimiter = "QQQZZ";
			rhdr.RecType = RecTypes.Enhanced;
			// The written size is always the full fixed length, whatever was read.
			rhdr.RecDataSize = _recordLength;
			rhdr.Key = 0;
			retVal = rhdr.WriteToFile(rawFile);
			if (retVal == 0)
			{
				retVal = rawFile.Write(_recordLength, _fieldData);
			}
			return retVal;
		}

		public InterrMgrErrCodes ReadFromFile(ref IBinaryFile dcxFile, ref RecordHdr recordHeader)
		{
			//Read the Raw Record
			byte[] rawData;
			int iRecDataSize;
			InterrMgrErrCodes retVal = InterrMgrErrCodes.RECORDERROR;

			iRecDataSize = recordHeader.RecDataSize;
			// A negative size from the header is rejected before an array is allocated.
			if (iRecDataSize < 0)
				return InterrMgrErrCodes.RECORDERROR;
			rawData = new byte[iRecDataSize];
			retVal = (InterrMgrErrCodes)dcxFile.Read(iRecDataSize, rawData);

			//If everything went fine, convert the Raw Record Data to Configuration Data
			if (retVal == InterrMgrErrCodes.NOERROR)
			{
                // Fields are re-encoded into this record's fixed layout, so files with a different
                // order or length become standard on the next write.
                retVal = ConvRawToDCX(rawData);

				//Set the RecordDate as the First LogDate
				RecordDate = FirstRecDate;
			}

			return retVal;
		}

		private InterrMgrErrCodes ConvRawToDCX(byte[] arbyRaw)
		{
			int idx;
            int iFieldSize = 0;
			// The count is forced to 16 in both buffers; the value stored in the file is not used.
			Array.Copy(BitConverter.GetBytes((UInt16)COMMENT_FNUM+1),0, arbyRaw,0, 2);
			Array.Copy(BitConverter.GetBytes((UInt16)COMMENT_FNUM+1),0, _fieldData,0, 2);
			for (int fieldNumber = 0; fieldNumber < (UInt16)COMMENT_FNUM+1; fieldNumber++)
			{
				object varField = null;
				idx = FindField(fieldNumber, ref iFieldSize, ref arbyRaw);
				if(iFieldSize != _fieldLengths[fieldNumber])
				{
					// Only shorter, in-bounds fields are padded; longer ones are read and clipped
					// to the expected size.
					if (idx != -1 && iFieldSize >= 0 && iFieldSize < _fieldLengths[fieldNumber]
						&& idx + 2 + 2 + iFieldSize <= arbyRaw.Length)
					{
						// This may replace arbyRaw with a longer array, so positions found for
						// later fields come from the padded buffer.
						SetDefaultBytesWhenLengthIsNotValid(fieldNumber, ref arbyRaw, idx, iFieldSize);
					}
					iFieldSize = _fieldLengths[fieldNumber];
				}

                if (idx != -1)
                {
                    varField = BytesToObject(fieldNumber, ref arbyRaw, idx, iFieldSize);
                    if (varField != null)
                    {
                        ObjectToBytes(varField, (UInt16)fieldNumber);
                    }
                }
                else
                {
                    // Missing fields are written as zeros with a valid label.
                    ObjectToBytes(varField, (UInt16)fieldNumber);
                }
				
			}
			return InterrMgrErrCodes.NOERROR;
		}

		private void SetDefaultBytesWhenLengthIsNotValid(int fieldNumber, ref byte[] byteData, int fieldPositon = -10, int fieldLength = -10)
		{
			int fieldLengthPosition = fieldPositon + 2;
			byte[] datatobeinsertedlist = new byte[_fieldLengths[fieldNumber] - fieldLength];
			int fieldlength = _fieldLengths[fieldNumber] ;

			fieldPositon = fieldPositon + 2 + 2;
			switch(fieldNumber)
			{
				case (UInt16)DCSERIAL_FNUM:
				case (UInt16)CONTID_FNUM:
				case (UInt16)CONTSERIAL_FNUM:
				case (UInt16)CASERIAL_FNUM:
				case (UInt16)INTERRSRC_FNUM:
				case (UInt16)CONTCFG_FNUM:
				case (UInt16)FUNCPARAMS_FNUM:
				case (UInt16)COMMENT_FNUM:
					var byteList = byteData.ToList();

					for (int i = 0; i < datatobeinsertedlist.Length; i++)
					{
						// Text fields are padded with spaces after their data up to the full
						// length.
						byteList.Insert(fieldPositon+ fieldLength + i,0x20);
					}
					byteData = byteList.ToArray();
					Array.Copy(BitConverter.GetBytes((short)fieldlength), 0, byteData, fieldLengthPosition, 2);
					break;
				case (UInt16)DCREV_FNUM:
				case (UInt16)CONTREV_FNUM:
				case (UInt16)SYSTYPE_FNUM:
				case (UInt16)PROBECALDATA_FNUM:
					var byteList2 = byteData.ToList();
					for (int i = 0; i < datatobeinsertedlist.Length; i++)
					{
						// Numeric and calibration fields are padded with zero bytes after their
						// data up to the full length.
						byteList2.Insert(fieldPositon + fieldLength + i, 0x00);
					}
					
					byteData = byteList2.ToArray();
					Array.Copy(BitConverter.GetBytes((short)fieldlength), 0, byteData, fieldLengthPosition, 2);
					break;
				case (UInt16)FIRSTDAY_FNUM:
				case (UInt16)LASTDAY_FNUM:
				case (UInt16)PCDATE_FNUM:
				case (UInt16)TRIPSTART_FNUM:
					// aviod adding default date length
					break;
			}
			fieldLength = fieldlength;
		}
    }
}
