using System.IO;
using System.Collections.Generic;

using DravoVio.Common;
using DravoVio.Utilities;
using DravoVio.DataPlugin;

using DravoVio.CommonInterfaces;

namespace DravoVio.OfflineServicesBase
{
	public class DCXUtils
	{
		private static SystemType _dcxSystemType;
		public static SystemType DCXSysType
		{
			get { return _dcxSystemType; }
			set 
			{ 
				_dcxSystemType = value;
				// Also pushes the value to CommonData so other components see the same system
				// type.
				CommonData.DCXSysType = value;
			}
		}

		public static List<EventAcronym> EventList { get; set; }

		internal static void Initialize()
		{
			// Must run before EventList is used; until then it is null.
			EventList = DCXDataPlugin.GetEventList(SystemType.All);
		}

		/// <summary>
		/// Unlisted values fall back to Mars instead of None, so None is never returned.
		/// </summary>
		public SystemType GetDCXSystemType(int byteValue)
		{
			SystemType iSystemType = SystemType.None;
			switch (byteValue)
			{
				case 0:
					iSystemType=SystemType.Zephyr;
				break;
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					iSystemType=SystemType.Defrost;
				break;
				case 6:
				case 7:
					iSystemType=SystemType.Mars;
				break;
				case 8:
					iSystemType=SystemType.Venus;
				break;
				//22117 IS Themo-Alarm S/N from Marathon
				case 22117:
					iSystemType=SystemType.Marathon;
				break;
				default:
					iSystemType=SystemType.Mars;
				break;
			}
			return iSystemType;
		}

		private InterrMgrErrCodes ReadEnhHdr(ref IBinaryFile rawFile,
												ref EnhHdrRecord enhancedHeaderRecord, 
												ref RecordHdr recordHeader)
		{
			try
			{
				//Read the EHR Record from the file
				if (enhancedHeaderRecord.ReadFromFile(ref rawFile, ref recordHeader) != InterrMgrErrCodes.NOERROR)
					return InterrMgrErrCodes.READFILEFAILED;
			}
			catch(DCXConversionException ex)
			{
				MessageLogger.HandleException(ex, LoggingType.ActivityLog);
				// The exception is logged here and rethrown, so callers still have to catch it.
				throw;
			}
			return InterrMgrErrCodes.NOERROR;
		}

		private InterrMgrErrCodes ReadRecHdr(ref IBinaryFile rawFile, ref RecordHdr recordHeader)
		{
			try
			{
				//Read the Record Header from the file
				if (recordHeader.ReadFromFile(ref rawFile) != 0)
					return InterrMgrErrCodes.READFILEFAILED;

				//Verify that this is a RHR
				if (recordHeader.Delimiter != "QQQZZ")
					return InterrMgrErrCodes.INVALIDTYPE;
			  	
			}
			catch(DCXConversionException ex)
			{
				MessageLogger.HandleException(ex, LoggingType.ActivityLog);
				throw;
			}
			return InterrMgrErrCodes.NOERROR;
		}

		public InterrMgrErrCodes ReadStdAndEnhHdrs(ref IBinaryFile rawFile,
			ref StdHdrRecord standardHdr,
			ref EnhHdrRecord enhancedHdr,
			ref RecordHdr nextRecordHdr,
			ref HdrRecordFlags foundWhat)
		{
			InterrMgrErrCodes retVal = InterrMgrErrCodes.RECORDERROR;
			try
			{
				foundWhat = HdrRecordFlags.None;

				// Return codes from most Read helpers are ignored in this method; the Standard
				// header reads and the delimiter and record type checks can fail it.
				ReadRecHdr(ref rawFile,ref nextRecordHdr);
			
				//Verify that this is a RHR
				if (nextRecordHdr.Delimiter != "QQQZZ")
					return InterrMgrErrCodes.INVALIDTYPE;
			
				// The first record decides the expected order: Standard may be followed by
				// Enhanced, but Enhanced must not be followed by Standard.
				switch(nextRecordHdr.RecType)
				{
					case RecTypes.Standard:
						//Read the Resident Std Header
						if (ReadStdHdr(ref rawFile, ref standardHdr, ref nextRecordHdr) != InterrMgrErrCodes.NOERROR)
							return InterrMgrErrCodes.READFILEFAILED;

						//Set the flag we have found a Std Header
						foundWhat |= HdrRecordFlags.StdHdrFound;
						break;
					case RecTypes.Enhanced:
						//Read the Enhanced Header
						ReadEnhHdr(ref rawFile,ref enhancedHdr,ref nextRecordHdr);

						//Set the flag we have found a Enhanced Header
						foundWhat |= HdrRecordFlags.EnhHdrFound;
						break;
					default:
						return InterrMgrErrCodes.INVALIDTYPE;
				}

				//Read Record Header
				ReadRecHdr(ref rawFile, ref nextRecordHdr);

				//Pick Up the Next Header if we just found a StdHeader.. Not if it is an EnhancedHdr, we cant have a Config and Working File
				if ((foundWhat & HdrRecordFlags.StdHdrFound) > 0)
				{
					if (nextRecordHdr.RecType == RecTypes.Enhanced)
					{
						ReadEnhHdr(ref rawFile, ref enhancedHdr, ref nextRecordHdr);

						//Set the flag we have found a enhanced Header
						foundWhat |= HdrRecordFlags.EnhHdrFound;

						//Read the Resident Std Header - try the next one
						ReadRecHdr(ref rawFile, ref nextRecordHdr);
					}
					else if (nextRecordHdr.RecType == RecTypes.Standard)
					{
						// Two Standard headers in a row are rejected.
						return InterrMgrErrCodes.INVALIDTYPE;
					}
				}
				else //Assume we have StdHeader
				{
					if (nextRecordHdr.RecType == RecTypes.Standard)
					{
						//Read the Resident Std Header
						if (ReadStdHdr(ref rawFile, ref standardHdr, ref nextRecordHdr) != InterrMgrErrCodes.NOERROR)
							return InterrMgrErrCodes.READFILEFAILED;

						//Set the flag we have found a Std Header
						foundWhat |= HdrRecordFlags.StdHdrFound;				

						//Read Record after Standard header
						ReadRecHdr(ref rawFile, ref nextRecordHdr);
					}
					else if (nextRecordHdr.RecType == RecTypes.Enhanced)
					{
						// An Enhanced header followed by a Standard one is rejected.
						return InterrMgrErrCodes.INVALIDTYPE;
					}
					//Else just leave the last one read in as Resident
				}
				retVal = InterrMgrErrCodes.NOERROR;
			}
			catch(DCXConversionException ex)
			{
				// This value is never returned because the exception is rethrown.
				retVal = InterrMgrErrCodes.DCX2_MISSING_REQUIREDFIELD;
				MessageLogger.HandleException(ex, LoggingType.ActivityLog);
				throw;
			}
			return retVal;
		}

		private InterrMgrErrCodes ReadStdHdr(ref IBinaryFile rawFile,
			ref StdHdrRecord standardRec,
			ref RecordHdr recordHeader)
		{
			if (standardRec.ReadFromFile(rawFile, ref recordHeader) != InterrMgrErrCodes.NOERROR)
				return InterrMgrErrCodes.READFILEFAILED;

			return InterrMgrErrCodes.NOERROR;
		}		
	}
}
