/*
 * Holds one daily record as a raw byte buffer and hands it to the DCX parsers. The buffer is
 * filled block by block from a data collector through a shared interrogation helper, or from a
 * record file, or from a byte array. Block 1 is a header: byte 2 holds the block count and the
 * byte at 3 + 2*(n-1) holds the size of block n, so each offset property sums the sizes of the
 * blocks before it. A buffer must be loaded before any offset, length or Get method is used, since
 * those read the header from it. WriteToFile writes the loaded buffer behind a record header, and
 * CompareConfigs matches blocks 4 and 5 of two loaded records.
 */
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;
using DravoVio.Utilities;
using System;
using System.Threading.Tasks;
using DravoVio.DomainObjects;
using DravoVio.Common;

namespace DravoVio.OfflineServicesBase
{
    /// <summary>
    /// Per-instance state is the buffer with its length, date and unique record number; the
    /// interrogation helper is static and shared by every instance.
    /// </summary>
    public class DailyRecordRaw
    {
        private const int NUM_RETRIES_FOR_WRITE = 2;
        private const long TIME_WAIT_FOR_WRITE = 250;
        private const int NUM_RETRIES_FOR_READ_STATUS = 20;
        private const int TIME_WAIT_FOR_READ_STATUS = 250;
        private const int NUM_RETRIES_FOR_BLOCK_READ = 2;
        private const long TIME_WAIT_FOR_BLOCK_READ = 250;
        private const int MAX_BLOCKS = 25;
        private const int BLOCK_SIZE = 256;
        /// <summary>
        /// MAX_DATALEN equals MAX_BLOCKS times BLOCK_SIZE (25 * 256 = 6400), the capacity allocated
        /// for a read from the data collector.
        /// </summary>
        private const int MAX_DATALEN = 6400;

        private byte[] _byteData;
        private long _recordNum;
        /// <summary>
        /// Byte count written by WriteToFile; after ReadFromDC it is one more than the bytes
        /// received.
        /// </summary>
        private int _recordLength;
        private DateTime _dailyRecDate;
        /// <summary>
        /// 16-bit unique record number, stored as the record header key in WriteToFile.
        /// </summary>
        private long _uniRecNum;
        /// <summary>
        /// Created by the first constructor call and then reused by all instances.
        /// </summary>
        static InterrogationHelper _InterrogationHelper;
        public short Block3Offset
        {
            // Example: with block 1 of 40 bytes and block 2 of 20 bytes, block 3 starts at 60.
            get { return CalculateBlockOffset(3); }
        }
        public short Block4Offset
        {
            get { return CalculateBlockOffset(4); }
        }
        public short Block5Offset
        {
            get { return CalculateBlockOffset(5); }
        }
        public short SensorDataOffset
        {
            // Sensor data starts at block 6 and event data at block 19; each offset is the sum of
            // all earlier block sizes.
            get { return CalculateBlockOffset(6); }
        }
        public short EventDataOffset
        {
            get { return CalculateBlockOffset(19); }
        }
        public short EventBufferLen
        {
            // Both lengths are 16-bit values inside block 3: the event length 13 bytes in, the
            // sensor length 11 bytes in.
            get { return BitConverter.ToInt16(this._byteData, Block3Offset + 13); }
        }
        public short SensorBufferLen
        {
            get { return BitConverter.ToInt16(this._byteData, Block3Offset + 11); }
        }

        public DateTime RecDate
        {
            get
            {
                return _dailyRecDate;
            }
            set { _dailyRecDate = value; }
        }
        public byte[] Bytes
        {
            get { return this._byteData; }
        }
        public DailyRecordRaw()
        {
            if (_InterrogationHelper == null)
            {
                _InterrogationHelper = new InterrogationHelper();
            }
        }
        public ConfigRecordDCX GetConfigRecDCX(SystemType sysType)
        {
            ConfigRecordDCX cfgRec = new ConfigRecordDCX();

            // The buffer is passed by reference with the start of block 4 and of block 5; any
            // nonzero parser result yields null rather than a partly filled record.
            if (cfgRec.InitFromRawBytes(ref this._byteData, Block4Offset, Block5Offset, sysType) != 0)
            {
                return null;
            }

            return cfgRec;
        }
        public DailyRecordDCX GetRawDataRecDCX(ConfigRecordDCX configRecord)
        {
            DailyRecordDCX drRaw = new DailyRecordDCX();

            // Passes the record date, the block 3 start, and the sensor and event area starts with
            // their lengths taken from block 3.
            if (drRaw.InitFromRawBytes(ref this._byteData, this.RecDate, Block3Offset, SensorDataOffset, SensorBufferLen, EventDataOffset, EventBufferLen, ref configRecord) != 0)
            {
                return null;
            }

            return drRaw;
        }
        public SetPointRecordDCX GetSetpointRecDCX(SystemType sysType)
        {
            SetPointRecordDCX spDCX = new SetPointRecordDCX();

            // Setpoints are parsed from block 3 onwards; a nonzero result yields null.
            if (spDCX.InitFromRawBytes(this._byteData, Block3Offset, sysType) != 0)
            {
                return null;
            }

            return spDCX;
        }
        /// <summary>
        /// Sends a read request for the record, waits for the collector to report ready, then reads
        /// the header block and each listed block in turn, appending them into _byteData. Any
        /// failure after the write returns at once, and _byteData is left holding only what was
        /// copied so far.
        /// </summary>
        public async Task<StatusCodes> ReadFromDC(int recordNumber, byte targetAddress)
        {
            DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- Start with RecortNumber({0}), Address({1})", recordNumber, targetAddress));
            int iNumRetries = 0;
            byte[] data = new byte[BLOCK_SIZE];
            StatusCodes status = StatusCodes.DL_COMM_FAILED;
            short bufSize = 0;
            byte byNumBlocks = 0;
            short iTotalDataLen = 0;
            byte byBlock = 0;
            bool validResponse = false;

            // A fresh 6400-byte buffer replaces any earlier record before the first request is
            // sent.
            this._byteData = new byte[MAX_DATALEN];

            this._recordNum = recordNumber;
            this._recordLength = 0;

            iNumRetries = 0;
            validResponse = false;

            do
            {
                DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- ReTryCount({0})/({1}) ", iNumRetries, NUM_RETRIES_FOR_WRITE));
                if (iNumRetries != 0)
                {
                    DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- Sleep({0}) ) ", TIME_WAIT_FOR_WRITE));
                }

                // The request is byte 1, the low two bytes of the record number in BitConverter
                // order, then two zeros; on a little-endian machine record 300 gives 01 2C 01 00
                // 00.
                data[0] = 1;
                Buffer.BlockCopy(BitConverter.GetBytes(recordNumber), 0, data, 1, 2);
                data[3] = 0;
                data[4] = 0;

                var returnData = new byte[5] { data[0], data[1], data[2], data[3], data[4] };
                // Only a failed write counts as an attempt; with NUM_RETRIES_FOR_WRITE at 2 the
                // request is sent at most twice.
                var resposeRead = await DailyRecordRaw._InterrogationHelper.WriteData(targetAddress, (byte)WaitTables.ReadBlockAddress, (byte)WaitBlocks.DataRecords, returnData, (byte)5);
                status = resposeRead.Status;

                if (status == StatusCodes.DL_COMM_SUCCESS)
                {
                    data = resposeRead.Data;
                    // The status is polled up to 20 times with a wait value of 250; if this wait
                    // fails, its status is returned without another write.
                    var interrogationWaitResponse = await _InterrogationHelper.DoInterResponseWait(targetAddress,
                        data,
                        WaitTables.ReadBlockAddress, WaitBlocks.DataRecords, NUM_RETRIES_FOR_READ_STATUS, TIME_WAIT_FOR_READ_STATUS);

                    data = interrogationWaitResponse.Data;
                    if (interrogationWaitResponse.Status == StatusCodes.DL_COMM_SUCCESS)
                    {
                        validResponse = true;
                    }
                    else
                    {
                        DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- End with DoInterResponseWait status ({0})", status));
                        // Returns the status of the failed wait.
                        return interrogationWaitResponse.Status;
                    }
                }
                else
                {
                    iNumRetries++;
                }
            }
            while (iNumRetries < NUM_RETRIES_FOR_WRITE && !validResponse);

            // Both write attempts failed, so the status of the last one is returned.
            if (!validResponse)
            {
                return status;
            }

            // Now, read the first block of data
            bufSize = BLOCK_SIZE;

            var readBlockResponse = await _InterrogationHelper.ReadBlock(targetAddress, 1, data);
            if (readBlockResponse.Status != StatusCodes.DL_COMM_SUCCESS)
            {
                DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- End with ReadBlock status({0})", status));
                return readBlockResponse.Status;
            }

            data = readBlockResponse.Data;
            // Block 1 is the header: byte 2 gives the number of blocks and byte 3 gives the size
            // of block 1 itself.
            byNumBlocks = data[2];
            bufSize = Convert.ToInt16(data[3]);

            // A record needs at least six blocks, because the sensor data area begins at block 6.
            if (bufSize == 0 || byNumBlocks < 6)
            {
                DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- End with status({0}) because iBufferSize == 0 || byNumBlocks < 6", status));
                return StatusCodes.DL_COMM_FAILED;
            }

            // The header must hold a size byte for every block, the last at 3 + 2*(n-1); with 6
            // blocks, block 1 must be at least 14 bytes.
            if (byNumBlocks > MAX_BLOCKS || bufSize > data.Length || bufSize < 3 + (byNumBlocks - 1) * 2 + 1)
            {
                DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- End because block count({0}) or buffer size({1}) is out of range", byNumBlocks, bufSize));
                return StatusCodes.DL_COMM_FAILED;
            }

            // Block 1 is copied first because later block sizes are read from _byteData, not from
            // the reused data array.
            Buffer.BlockCopy(data, 0, this._byteData, 0, bufSize);
            iTotalDataLen = bufSize;

            // Read the remaining blocks of data
            for (byBlock = 2; byBlock <= byNumBlocks; byBlock++)
            {
                DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- Reading BlockNumber({0})", byBlock));
                // Size of this block from the header, e.g. block 2's size is at byte 5.
                bufSize = Convert.ToInt16(this._byteData[3 + (byBlock - 1) * 2]);

                // A zero-size block is not requested and adds no bytes; CalculateBlockOffset adds
                // its zero, so later offsets still line up.
                if (bufSize > 0)
                {
                    readBlockResponse = await _InterrogationHelper.ReadBlock(targetAddress, byBlock, data);
                    if (readBlockResponse.Status != StatusCodes.DL_COMM_SUCCESS)
                    {
                        DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- Ending Unable to read BlockNumber({0}) with status({1})", byBlock, status));
                        return readBlockResponse.Status;
                    }

                    data = readBlockResponse.Data;

                    // The running total must stay below 6400, which keeps room for the extra byte
                    // added after the loop.
                    if (data == null || bufSize > data.Length || iTotalDataLen + bufSize >= MAX_DATALEN)
                    {
                        DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- Ending BlockNumber({0}) size({1}) is out of range", byBlock, bufSize));
                        return StatusCodes.DL_COMM_FAILED;
                    }

                    // Get the unique record number
                    if (byBlock == 2)
                    {
                        // The unique record number is the 16-bit value two bytes into block 2.
                        this._uniRecNum = BitConverter.ToInt16(data, 2);
                    }

                    // Get the date and time (block 3)
                    // Convert the MMDDYY to a date value - offset = 2
                    if (byBlock == 3)
                    {
                        // The date is parsed from a copy, so whatever the by-reference call does
                        // to its argument leaves the received block untouched before it is
                        // appended.
                        var validatedData = new byte[readBlockResponse.Data.Length];
                        Array.Copy(readBlockResponse.Data, validatedData, readBlockResponse.Data.Length);
                        this.RecDate = DateTimeHelper.ConvertMMDDYYToDate(ref validatedData, 2);
                    }

                    // Copy the buffer into the data array
                    Buffer.BlockCopy(readBlockResponse.Data, 0, this._byteData, iTotalDataLen, bufSize);
                    iTotalDataLen += bufSize;
                }
                else
                {
                    DravoVio.Utilities.MessageLogger.LogMessage("ReadFromDC()- Buffer size zero continue with other blocks");
                }
            }
            data = null;

            // Length and buffer end one byte past the received data and that byte stays zero; 1200
            // bytes received give a length of 1201.
            this._recordLength = (ushort)(iTotalDataLen + 1);

            Array.Resize(ref _byteData, iTotalDataLen + 1);

            DravoVio.Utilities.MessageLogger.LogMessage(string.Format("ReadFromDC()- End with RecortNumber({0}) , status({1})", recordNumber, status));

            // Reaching here means the write succeeded, so this returns DL_COMM_SUCCESS.
            return status;
        }

        /// <summary>
        /// The length comes from the record header; a zero or negative size is rejected before any
        /// allocation.
        /// </summary>
        public InterrMgrErrCodes ReadFromFile(IBinaryFile rawFile, ref RecordHdr recordHdr)
        {
            this._recordLength = recordHdr.RecDataSize;
            if (this._recordLength <= 0)
            {
                return InterrMgrErrCodes.ERR_INVALID_DATA;
            }

            this._byteData = new byte[this._recordLength];
            int errCode = rawFile.Read(this._recordLength, this._byteData);
            // The date is derived only after a successful read, because Block3Offset needs the
            // header bytes; nonzero read codes are cast straight to InterrMgrErrCodes.
            if (errCode == 0)
            {
                this.RecDate = DateTimeHelper.ConvertMMDDYYToDate(ref this._byteData, Block3Offset + 2);
            }
          
            return (InterrMgrErrCodes)errCode;
        }
        public int WriteToFile(IBinaryFile dcxFile)
        {
            RecordHdr recordHdr = new RecordHdr();
            int errCode = 0;

            // A record with no length writes nothing, not even a header, and returns 0.
            if (this._recordLength > 0)
            {
                recordHdr.Delimiter = "QQQZZ";
                recordHdr.RecType = RecTypes.DailyRecord;
                recordHdr.RecDataSize = this._recordLength;
                recordHdr.Key = (object)_uniRecNum;

                // The data bytes are written only after the header was written without error.
                errCode = recordHdr.WriteToFile(dcxFile);
                if (errCode == 0)
                {
                    errCode = dcxFile.Write(this._recordLength, this._byteData);
                }
            }

            return errCode;
        }
        /// <summary>
        /// Sums the sizes of blocks 1 to blockNumber-1 from the header, so block 1 starts at 0. At
        /// most 18 one-byte sizes are summed, at most 4590, which fits a short.
        /// </summary>
        private short CalculateBlockOffset(short blockNumber)
        {
            short iBlockOffset = 0;

            for (int i = 1; i < blockNumber; i++)
            {
                iBlockOffset += _byteData[3 + 2 * (i - 1)];
            }

            return iBlockOffset;
        }
        /// <summary>
        /// Compares byte by byte and returns ERR_DATA_MISMATCH at the first difference; a size of
        /// zero returns success.
        /// </summary>
        private InterrMgrErrCodes CompareArrays(byte[] byteArray1, int offset1, byte[] byteArray2, int offset2, int size)
        {
            InterrMgrErrCodes res = InterrMgrErrCodes.ERR_DATA_MISMATCH;

            for (int i = 0; i < size; i++)
            {
                if (byteArray1[offset1 + i] != byteArray2[offset2 + i])
                {
                    return res;
                }

            }

            return InterrMgrErrCodes.INTERR_MGR_SUCCESS;
        }

        /// <summary>
        /// Block 4 is compared first, and block 5 (up to the sensor data start) only if block 4
        /// matched; a null record or differing block sizes count as a mismatch.
        /// </summary>
        public InterrMgrErrCodes CompareConfigs(ref DailyRecordRaw dailyRecordToCompare)
        {
            int offset1;
            int offset2;
            int arraySize1;
            int arraySize2;

            InterrMgrErrCodes errCode = InterrMgrErrCodes.INTERR_MGR_ERROR;

            // Make sure we passed in a daily record
            if (dailyRecordToCompare == null)
            {
                return InterrMgrErrCodes.ERR_DATA_MISMATCH;
            }

            // Configuration block is block 4

            offset1 = this.Block4Offset;
            offset2 = dailyRecordToCompare.Block4Offset;
            arraySize1 = this.Block5Offset - offset1;
            arraySize2 = dailyRecordToCompare.Block5Offset - offset2;

            // If the arrays are not the same size return failure
            if (arraySize1 != arraySize2)
            {
                return InterrMgrErrCodes.ERR_DATA_MISMATCH;
            }

            errCode = CompareArrays(this._byteData, offset1, dailyRecordToCompare.Bytes, offset2, arraySize1);
            if (errCode == InterrMgrErrCodes.INTERR_MGR_SUCCESS)
            {
                offset1 = Block5Offset;
                offset2 = dailyRecordToCompare.Block5Offset;
                arraySize1 = SensorDataOffset - offset1;
                arraySize2 = dailyRecordToCompare.SensorDataOffset - offset2;

                // If the arrays are not the same size return failure
                if (arraySize1 != arraySize2)
                {
                    return InterrMgrErrCodes.ERR_DATA_MISMATCH;
                }

                errCode = CompareArrays(this._byteData, offset1, dailyRecordToCompare.Bytes, offset2, arraySize1);
            }

            return errCode;
        }

        /// <summary>
        /// Copies dataLength-1 bytes from offsetValue, leaving the last byte zero, matching the
        /// trailing byte ReadFromDC adds.
        /// </summary>
        internal StatusCodes InitFromRawBytes(byte[] rawBytes, ushort dataLength, int offsetValue = 0)
        {
            StatusCodes result = StatusCodes.DL_COMM_SUCCESS;

            try
            {
                this._byteData = new byte[dataLength];
                this._recordLength = dataLength;

                // The unique record number is read from the source array, not from the copy.
                var uniqNum = BitConverter.ToInt16(rawBytes, offsetValue + Constants.TABLE13_BLK1_SIZE + Constants.RAWOFF2_RECNUM);
                this._uniRecNum = uniqNum;

                // The copy must come before the date step, because Block3Offset reads the copied
                // header; a dataLength too small for the header makes that lookup throw.
                for (int i = 0; i < dataLength - 1; i++)
                {
                    this._byteData[i] = rawBytes[offsetValue + i];
                }

                // Convert the MMDDYY to a date value - offset = Block3Offset+2
                this.RecDate = DateTimeHelper.ConvertMMDDYYToDate(ref this._byteData, Block3Offset + 2);
            }
            catch (Exception)
            {
                result = StatusCodes.ERR_INVALID_OFFSET;
                // Any exception, such as a source array too short for the offset, propagates to
                // the caller.
                throw;
            }


            return result;
        }
    }
}
