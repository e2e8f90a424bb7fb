/*
 * Converts a setpoint record between its file form and typed values: a date plus temperature, O2
 * and CO2 setpoints stored as scaled 16-bit integers. ReadFromFile takes the date from the record
 * header that was already read and the values from the next eight data bytes. WriteToFile emits a
 * RecordHdr keyed by that date, followed by the same eight bytes. The private isValid flag is set
 * only when a parse finishes, and WriteToFile returns an error until it is.
 */
using System;
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.OfflineServicesBase
{
    public class SetPointRecordDCX : HeaderRecord
    {
        /// <summary>
        /// Byte offsets inside the eight-byte data block; each field is a two-byte Int16.
        /// </summary>
        private enum SetpointRecOffsets
        {
            RECOFF_FLAG = 0,
            RECOFF_SETPOINT = 2,
            RECOFF_O2 = 4,
            RECOFF_CO2 = 6
        }
        private const int REC_SIZE = 8;
        private bool isValid = false;
        public DateTime RecDate { get; set; }
        public float Setpoint { get; set; }
        public float O2Setpoint { get; set; }
        public float CO2Setpoint { get; set; }

        public SetPointRecordDCX()
        {
            isValid = false;
            RecordType = RecTypes.RecTypeSetpoint;
        }

        /// <summary>
        /// Reads an MMDDYY date two bytes past beginOffset, then three Int16 values at +5, +7 and
        /// +9, each in hundredths with round-half-to-even, so a raw 1250 gives 12.5. Unlike
        /// ReadFromFile, this divides O2 and CO2 by 100 as well.
        /// </summary>
        internal InterrMgrErrCodes InitFromRawBytes(byte[] rawBytes, int beginOffset, SystemType sysType)
        {
            Int16 scaledInt;
            isValid = false;

            RecDate = DateTimeHelper.ConvertMMDDYYToDate(ref rawBytes, beginOffset+2);

            scaledInt = BitConverter.ToInt16(rawBytes, beginOffset + 5);
            Setpoint = (float)Math.Round((scaledInt / 100.0f), 2, MidpointRounding.ToEven);

            scaledInt = BitConverter.ToInt16(rawBytes, beginOffset + 7);
            O2Setpoint = (float)Math.Round((scaledInt / 100.0f), 2, MidpointRounding.ToEven);

            scaledInt = BitConverter.ToInt16(rawBytes, beginOffset + 9);
            CO2Setpoint = (float)Math.Round((scaledInt / 100.0f), 2, MidpointRounding.ToEven);

            isValid = true;
            return InterrMgrErrCodes.ERR_SUCCESS;
        }
 
        public InterrMgrErrCodes ReadFromFile(ref IBinaryFile fileToRead, ref RecordHdr recordHeader)
        {
            byte[] bytes = new byte[REC_SIZE];

            isValid = false;
            // isValid is cleared first, so a failed read also invalidates a record that was valid
            // before. A shorter record returns an error before anything is read.
            if (recordHeader.RecDataSize < REC_SIZE)
            {
                return InterrMgrErrCodes.ERR_DCXREAD_INVALIDDATASIZE;
            }

            // Setpoint date is part of the record header data
            Int16 scaledInt;
            byte[] tempBytes = recordHeader.Bytes;
            // A property cannot be passed by ref, so the header bytes go through a local. The
            // DDMMYYYY date starts at byte 9 and is also copied to the base RecordDate.
            RecDate = DateTimeHelper.ConvertDDMMYYYYToDate(ref tempBytes, 9);
            RecordDate = RecDate;

            if (fileToRead.Read(REC_SIZE, bytes) != 0)
            {
                return InterrMgrErrCodes.ERR_DCXREAD_DATA;	//-1572
            }

            scaledInt = BitConverter.ToInt16(bytes, (int)SetpointRecOffsets.RECOFF_SETPOINT);
            // Setpoint is in hundredths and O2 in tenths: a raw 1250 gives 12.5, and a raw 215
            // gives 21.5.
            Setpoint = (float)Math.Round((scaledInt / 100.0f), 2);
            scaledInt = BitConverter.ToInt16(bytes, (int)SetpointRecOffsets.RECOFF_O2);
            O2Setpoint = (float)Math.Round((scaledInt / 10.0f), 2);

            // A raw ±5555 reads as ±555.5 and is turned into ±55.55. WriteToFile spots that value
            // and multiplies it by 100, so the raw 5555 round-trips.
            if (O2Setpoint == 555.5f)
            {
                O2Setpoint = 55.55f;
            }
            else if (O2Setpoint == -555.5f)  
            {
                O2Setpoint = -55.55f;
            }

            scaledInt = BitConverter.ToInt16(bytes, (int)SetpointRecOffsets.RECOFF_CO2);
            CO2Setpoint = (float)Math.Round((scaledInt / 10.0f), 2);
            
            if (CO2Setpoint == 555.5f)
            {
                CO2Setpoint = 55.55f;
            }
            else if (CO2Setpoint == -555.5f)
            {
                CO2Setpoint = -55.55f;
            }

            isValid = true;
            bytes = null;
            return InterrMgrErrCodes.ERR_SUCCESS;  
        }

        public InterrMgrErrCodes WriteToFile(ref IBinaryFile fileToWrite)
        {
            RecordHdr hdr = new RecordHdr();
            byte[] bytes = new byte[REC_SIZE];
            InterrMgrErrCodes result = InterrMgrErrCodes.ERR_INVALID_CALL;

            // Only a record that finished ReadFromFile or InitFromRawBytes is written; otherwise
            // an error code comes back and nothing reaches the file.
            if (isValid)
            {
                // Write to the file header data
                hdr.Delimiter = "QQQZZ";
                hdr.RecType = RecTypes.RecTypeSetpoint;
                hdr.RecDataSize = REC_SIZE;
                hdr.Key = RecDate;	// Store the setpoint date as the key for the record

                // Create byte array for record
                Array.Copy(BitConverter.GetBytes((Int16)1), 0, bytes, 0, 2);
                // The setpoint is written in hundredths and O2 and CO2 in tenths, as ReadFromFile
                // reads them. A setpoint above 327.67 overflows Int16, and Convert.ToInt16
                // throws.
                Array.Copy(BitConverter.GetBytes(Convert.ToInt16(Setpoint * 100.0f)), 0, bytes, 2, 2);
                Array.Copy(BitConverter.GetBytes(Convert.ToInt16((O2Setpoint == 55.55f || O2Setpoint == -55.55f) ? O2Setpoint * 100.0f : O2Setpoint * 10.0f)), 0, bytes, 4, 2);
                Array.Copy(BitConverter.GetBytes(Convert.ToInt16((CO2Setpoint == 55.55f || CO2Setpoint == -55.55f) ? CO2Setpoint * 100.0f : CO2Setpoint * 10.0f)), 0, bytes, 6, 2);

                // Write header to the file
                result = (InterrMgrErrCodes)hdr.WriteToFile(fileToWrite);

                if (result == InterrMgrErrCodes.ERR_SUCCESS)
                {
                    result = (InterrMgrErrCodes)fileToWrite.Write(REC_SIZE, bytes);
                }
            }
            else
            {
                return InterrMgrErrCodes.ERR_DCXWRITE_INVALID_SP_REC;
            }

            bytes = null;
            return result;
        }
    }
}
