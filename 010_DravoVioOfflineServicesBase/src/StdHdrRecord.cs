/*
 * Keeps the standard header record as one fixed 293-byte buffer split into nine consecutive
 * fields: unit serial, container ID, four three-byte dates, a 30-byte probe calibration block, a
 * two-byte comment length and a 230-byte comment. The constructor derives each field's offset from
 * its length, and every getter decodes straight from that buffer. The buffer is filled either by
 * StoreValues from caller data or by ReadFromFile, which hands the raw bytes to ConvRawToDCX.
 * WriteToFile then emits a RecordHdr followed by the whole buffer.
 */
using System;
using System.Text;
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.OfflineServicesBase
{
    /// <summary>
    /// Values start at 1 and become zero-based slots in the calibration block by subtracting 1.
    /// </summary>
    public enum ProbePosition : int
    {
        PROBE_SUPPLY = 1,
        PROBE_RETURN = 2,
        PROBE_USDA1 = 3,
        PROBE_USDA2 = 4,
        PROBE_USDA3 = 5,
        PROBE_CARGO = 6
    }


    public class StdHdrRecord : HeaderRecord
    {
        private const ushort DCSERIAL_FNUM = 0;
        private const ushort CONTID_FNUM = 1;
        private const ushort FIRSTDAY_FNUM = 2;
        private const ushort LASTDAY_FNUM = 3;
        private const ushort PCDATE_FNUM = 4;
        private const ushort TRIPSTART_FNUM = 5;
        private const ushort PROBECALDATA_FNUM = 6;
        private const ushort COMMENTLEN_FNUM = 7;
        private const ushort COMMENT_FNUM = 8;

        private const ushort DCSERIAL_LEN = 8;
        private const ushort CONTID_LEN = 11;
        private const ushort FIRSTDAY_LEN = 3;
        private const ushort LASTDAY_LEN = 3;
        private const ushort PCDATE_LEN = 3;
        private const ushort TRIPSTART_LEN = 3;
        private const ushort PROBECALDATA_LEN = 30;
        private const ushort COMMENTLEN_LEN = 2;
        private const ushort COMMENT_LEN = 230;

        /// <summary>
        /// Sizes the length and offset arrays, so it must equal the number of field-number
        /// constants, which run from 0 to 8.
        /// </summary>
        private const ushort NUM_FIELDS = 9;

        private byte[] _byteData;
        private int[] _fieldLengths = new int[NUM_FIELDS];
        private int[] _fieldOffsets = new int[NUM_FIELDS];
        private ushort _recordLength = 0;

        public StdHdrRecord()
        {
            _fieldLengths[DCSERIAL_FNUM] = DCSERIAL_LEN;
            _fieldLengths[CONTID_FNUM] = CONTID_LEN;
            _fieldLengths[FIRSTDAY_FNUM] = FIRSTDAY_LEN;
            _fieldLengths[LASTDAY_FNUM] = LASTDAY_LEN;
            _fieldLengths[PCDATE_FNUM] = PCDATE_LEN;
            _fieldLengths[TRIPSTART_FNUM] = TRIPSTART_LEN;
            _fieldLengths[PROBECALDATA_FNUM] = PROBECALDATA_LEN;
            _fieldLengths[COMMENTLEN_FNUM] = COMMENTLEN_LEN;
            _fieldLengths[COMMENT_FNUM] = COMMENT_LEN;

            _recordLength = 0;

            // The running total of lengths gives offsets 0, 8, 19, 22, 25, 28, 31, 61 and 63, and
            // a record length of 293.
            for (int i = 0; i < _fieldLengths.Length; i++)
            {
                _fieldOffsets[i] = _recordLength;
                _recordLength = (ushort)(_recordLength + _fieldLengths[i]);
            }
            // Resizing a null array creates a new zero-filled one, so every field starts as zero
            // bytes.
            Array.Resize(ref _byteData, _recordLength);
        }



        public ushort RecordLength
        {
            get { return (_recordLength); }
        }


        public string DCSerial
        {
            get { return ((string)ExtractData(DCSERIAL_FNUM)); }
        }


        public string ContainerID
        {
            get { return ((string)ExtractData(CONTID_FNUM)); }
        }


        public DateTime FirstRecDate
        {
            // Each date getter decodes its three bytes on every call, so it reflects later changes
            // such as InterrogationDate.
            get { return (Convert.ToDateTime(ExtractData(FIRSTDAY_FNUM))); }
        }


        public DateTime LastRecDate
        {
            get { return (Convert.ToDateTime(ExtractData(LASTDAY_FNUM))); }
        }


        public DateTime PCDate
        {
            get { return (Convert.ToDateTime(ExtractData(PCDATE_FNUM))); }
        }


        public DateTime TripStartDate
        {
            get { return (Convert.ToDateTime(ExtractData(TRIPSTART_FNUM))); }
        }


        /// <summary>
        /// The first six calibration bytes are per-probe flags. PROBE_RETURN (2) checks byte 31 + 1
        /// = 32, and any non-zero byte counts as calibrated.
        /// </summary>
        public bool IsProbeCalibrated(ProbePosition iPIdx)
        {
            return (_byteData[_fieldOffsets[PROBECALDATA_FNUM] + (int)iPIdx - 1] != 0 ? true : false);
        }


        /// <summary>
        /// Floats start six bytes into the block and take four bytes each. PROBE_CARGO (6) reads
        /// bytes 57 to 60, ending exactly at the block's 30-byte limit.
        /// </summary>
        public float ProbeCalValue(ProbePosition iPIdx)
        {
            return (BitConverter.ToSingle(_byteData, _fieldOffsets[PROBECALDATA_FNUM] + 6 +
                                                        ((((int)iPIdx) - 1) * 4)));
        }

        public string Comment
        {
            get { return ((string)ExtractData(COMMENT_FNUM)); }
        }


        /// <summary>
        /// Overwrites only the PC date field in the buffer, replacing the DateTime.Now stamp that
        /// StoreValues writes.
        /// </summary>
        public void InterrogationDate(DateTime interrogationDate)
        {
            DateTimeHelper.ConvertDateToDDMMYY(interrogationDate, ref _byteData, _fieldOffsets[PCDATE_FNUM]);
        }


        /// <summary>
        /// The header carries the fixed 293-byte size and a key of 0. The buffer is written only
        /// when the header write returns 0, so the result is the header's non-zero code or the data
        /// write's code.
        /// </summary>
        public int WriteToFile(ref IBinaryFile dcxFile)
        {
            RecordHdr hdr = new RecordHdr();
            int result = 0;

            // Write header information
            hdr.Delimiter = "QQQZZ";
            hdr.RecType = RecTypes.RecTypeStandard;
            hdr.RecDataSize = _recordLength;
            hdr.Key = 0;
            result = hdr.WriteToFile(dcxFile);

            if (result == 0)
            {
                result = dcxFile.Write(_recordLength, _byteData);
            }

            return result;
        }




        /// <summary>
        /// Fills the buffer from caller values. A null or empty string leaves its field's earlier
        /// bytes unchanged, and the return value is always 0.
        /// </summary>
        public int StoreValues(string DCSerialNo, string containerID, DateTime firstDay,
            DateTime lastDay, DateTime tripStartDate, ref byte[] PCalData, string interrogationComment)
        {
            int result = 0;
            StoreStrAsBytes(DCSerialNo, ref _byteData, _fieldOffsets[DCSERIAL_FNUM], DCSERIAL_LEN);
            StoreStrAsBytes(containerID, ref _byteData, _fieldOffsets[CONTID_FNUM], CONTID_LEN);
            StoreStrAsBytes(interrogationComment, ref _byteData, _fieldOffsets[COMMENT_FNUM], COMMENT_LEN);
            DateTimeHelper.ConvertDateToDDMMYY(firstDay, ref _byteData, _fieldOffsets[FIRSTDAY_FNUM]);
            DateTimeHelper.ConvertDateToDDMMYY(lastDay, ref _byteData, _fieldOffsets[LASTDAY_FNUM]);
            DateTimeHelper.ConvertDateToDDMMYY(tripStartDate, ref _byteData, _fieldOffsets[TRIPSTART_FNUM]);
            DateTimeHelper.ConvertDateToDDMMYY(DateTime.Now, ref _byteData, _fieldOffsets[PCDATE_FNUM]);
            // Calibration bytes are copied in order from the start of the calibration block, in
            // the flag-then-float layout that IsProbeCalibrated and ProbeCalValue read.
            for (int i = 0; i < PCalData.Length; i++)
            {
                _byteData[_fieldOffsets[PROBECALDATA_FNUM] + i] = PCalData[i];
            }
            // The length field always holds the fixed 230 rather than the comment's real length;
            // the text itself ends at its first zero byte.
            Array.Copy(BitConverter.GetBytes(COMMENT_LEN), 0, _byteData, _fieldOffsets[COMMENTLEN_FNUM], 2);
            return result;
        }


        /// <summary>
        /// Writes one byte per character, up to fieldLength, and zero-fills the rest. A string
        /// exactly as long as the field gets no terminator, and ExtractData then stops at the field
        /// end. Any exception is caught and ignored, keeping the bytes written so far.
        /// </summary>
        private void StoreStrAsBytes(string stringSource, ref byte[] destBytes, int destOffset, int fieldLength)
        {
            int maxLen = 0;
            int i = 0;

            try
            {
                if (string.IsNullOrEmpty(stringSource) == true)
                {
                    return;
                }
                
                maxLen = (stringSource.Length < fieldLength ? stringSource.Length : fieldLength);

                foreach (char ch in stringSource.ToCharArray())
                {
                    if (i >= maxLen)
                    {
                        break;
                    }
                    // Characters above 255 do not fit in one byte and are stored as '?'.
                    destBytes[destOffset + i] = (ch > 255 ? (byte)'?' : Convert.ToByte(ch));
                    i++;
                }

                // Pad the rest of the field w/0
                if (maxLen < fieldLength)
                {
                    for (i = maxLen; i < fieldLength; i++)
                    {
                        destBytes[destOffset + i] = 0;
                    }
                }
            }
            catch(Exception)
            {
            }
        }


        /// <summary>
        /// String fields are read byte-to-char until a zero byte or the field end, so a field
        /// starting with zero gives null, not an empty string. The four date fields decode through
        /// DateTimeHelper, and any other field number returns null.
        /// </summary>
        private object ExtractData(ushort fieldNumber)
        {
            object result = null;
            int fieldLength = 0;
            int fieldOffsetForVal = 0;
            fieldOffsetForVal = _fieldOffsets[fieldNumber];
            fieldLength = _fieldLengths[fieldNumber];

            switch (fieldNumber)
            {
                case DCSERIAL_FNUM:
                case CONTID_FNUM:
                case COMMENT_FNUM:
                    String s = null;
                    for (int i = 0; i < fieldLength; i++)
                    {
                        if (_byteData[fieldOffsetForVal + i] == 0)
                        {
                            break;
                        }
                        s += ((char)_byteData[fieldOffsetForVal + i]);
                    }
                    result = s;
                    break;

                case FIRSTDAY_FNUM:
                case LASTDAY_FNUM:
                case PCDATE_FNUM:
                case TRIPSTART_FNUM:
                    result = DateTimeHelper.ConvertDDMMYYToDate(ref _byteData, fieldOffsetForVal);
                    break;
            }

            return result;
        }

        public InterrMgrErrCodes ReadFromFile(IBinaryFile dcxFile, ref RecordHdr recordHeader)
        {
            InterrMgrErrCodes result = InterrMgrErrCodes.ERR_INVALID_CALL;
            try
            {
                byte[] bytesJustRead;
                int dataSizeForRec = recordHeader.RecDataSize;

                // Validate that the record is at least as long as what we expect
                if (dataSizeForRec < _fieldOffsets[COMMENT_FNUM])
                {
                    // The minimum is the comment's offset, 63, so a record that stops before the
                    // comment is refused without reading.
                    return InterrMgrErrCodes.ERR_DCXREAD_INVTHDDATASIZE;
                }

                // All RecDataSize bytes are read into a buffer of that size, which may be longer
                // than the 293-byte layout.
                bytesJustRead = new byte[dataSizeForRec];
                result = (InterrMgrErrCodes)dcxFile.Read(dataSizeForRec, bytesJustRead);
                if (result == InterrMgrErrCodes.ERR_SUCCESS)
                {
                    result = ConvRawToDCX(bytesJustRead);
                }
            }
            catch (DCXConversionException)   // If this fails, there's no sense in continuing; we'll just throw back up the stack
            {
                result = InterrMgrErrCodes.ERR_DCXREAD_DATA;
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the fixed layout from raw bytes: the first 61 bytes are copied directly, then
        /// the stored comment length picks where the 230 comment bytes begin.
        /// </summary>
        private InterrMgrErrCodes ConvRawToDCX(byte[] rawBytes)
        {
            InterrMgrErrCodes result = InterrMgrErrCodes.ERR_INVALID_CALL;

            try
            {
                // Copy the first few bytes
                Array.Copy(rawBytes, 0, _byteData, 0, _fieldOffsets[COMMENTLEN_FNUM]);

                // Read the comment length to find where the comment starts in the raw data
                ushort commentLength = (ushort)(BitConverter.ToInt16(rawBytes, _fieldOffsets[COMMENTLEN_FNUM]));

                // A stored length up to 230 means the comment starts at 63; a larger one starts it
                // four bytes later, at 67. Casting to ushort turns a negative Int16 such as -1
                // into 65535, so it also takes offset 67.
                UInt16 commCopyOffset = (UInt16)(commentLength <= COMMENT_LEN ? _fieldOffsets[COMMENT_FNUM] :
                    _fieldOffsets[COMMENT_FNUM] + 4);

                // Store the correct *fixed* comment length
                Array.Copy(BitConverter.GetBytes(COMMENT_LEN), 0,
                               _byteData, _fieldOffsets[COMMENTLEN_FNUM], 2);

                // Copy the comment
                Array.Copy(rawBytes, commCopyOffset, _byteData, _fieldOffsets[COMMENT_FNUM], COMMENT_LEN);

                // This is reached only if the raw buffer held the comment offset plus 230 bytes,
                // 293 or 297 in all. A shorter buffer makes Array.Copy throw, and the catch
                // rethrows it.
                result = InterrMgrErrCodes.ERR_SUCCESS;
            }
            catch (Exception)
            {
                result = InterrMgrErrCodes.ERR_INVALID_CALL;
                throw;
            }
            return result;
        }
    }
}
