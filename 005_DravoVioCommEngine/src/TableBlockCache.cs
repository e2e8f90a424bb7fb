using System;
using System.Collections.Generic;
using System.Text;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.Utilities;
using System.Threading.Tasks;

namespace DravoVio.CommEngine
{

    public class TableBlockCache
    {
        #region Private Member Variables
        /// <summary>
        /// Searched linearly with Find; at most one entry per address/table/block is kept.
        /// </summary>
        List<CacheEntry> lstCache;
        int cacheExirySeconds;
        #endregion

        #region Public Properties

        public int CacheExpirySeconds
        {
            get
            {
                return this.cacheExirySeconds;
            }
            // Changing the expiry clears every entry, including dirty ones not yet committed.
            set
            {
                if (value != this.cacheExirySeconds)
                {
                    ResetCache();
                }
                this.cacheExirySeconds = value;
            }
        }

        #endregion

        #region Constructor
        public TableBlockCache(int cacheTimeout)
        {
            this.lstCache = new List<CacheEntry>();
            this.cacheExirySeconds = cacheTimeout;
            MessageLogger.LogMessage("Creating Cache list");
        }

        public TableBlockCache()
        {
            this.lstCache = new List<CacheEntry>();
            this.cacheExirySeconds = 3; //Default to 3 Seconds
            MessageLogger.LogMessage("Creating Cache list");
        }

        #endregion

        /// <summary>
        /// Returns cached data while it is still fresh or holds uncommitted edits; otherwise reads
        /// the block from the device.
        /// The incoming dataBytes and bufferSize are ignored, and the response always reports a
        /// BufferSize of 255.
        /// </summary>
        public async Task<ReadCacheEntryResponse> ReadCacheEntry(byte addr, byte tableNo, byte blockNo, byte[] dataBytes, byte bufferSize, bool forceRead)
        {
            StatusCodes retcode = StatusCodes.SUCCESS;
            bufferSize = 255;
            byte[] databuf = null;
            ReadCacheEntryResponse response = new ReadCacheEntryResponse();

            try
            {
                var entry = lstCache.Find(item => item.Address == addr && item.TableNo == tableNo && item.BlockNo == blockNo);

                // A forced read or a cache miss always goes to the device, whatever the expiry.
                if (forceRead || entry == null)
                {
                    CCNResponse result = null;
                    result = await ConnectionManager.GetConnection.ReadData(addr, tableNo, blockNo, databuf, bufferSize, 3, 50);
                    if (result.StatusCode == StatusCodes.SUCCESS || result.StatusCode == StatusCodes.ERR_ALARM_PRESENT)
                    {
                        // On a forced read the old entry is dropped before its replacement is
                        // added, which keeps one entry per block.
                        if (forceRead && entry != null)
                        {
                            this.lstCache.Remove(entry);
                        }
                        entry = new CacheEntry();
                        entry.Address = addr;
                        entry.ExpiryTime = DateTime.Now.AddSeconds(CacheExpirySeconds);
                        entry.TableNo = tableNo;
                        entry.BlockNo = blockNo;
                        entry.Data = result.ResponseData;
                        entry.DataLength = result.BufferSize;
                        entry.ExpiryTime = DateTime.Now.AddSeconds(cacheExirySeconds);
                        entry.IsDirty = false;
                        this.lstCache.Add(entry);
                        dataBytes = entry.Data;
                    }
                    else
                    {
                        retcode = result.StatusCode;
                        MessageLogger.LogMessage("Read Failed... XXXX");
                        // A failed forced read reports GENERIC_ERROR rather than the device
                        // status, and returns no stale data.
                        if (forceRead)
                        {
                            retcode = StatusCodes.GENERIC_ERROR;
                        }
                        else if (entry != null)
                        {
                            // A failed read that is not forced only reaches here when there is no
                            // entry, so this branch has no data to return.
                            dataBytes = entry.Data;
                        }
                    }
                }
                else if (entry.ExpiryTime < DateTime.Now && !entry.IsDirty)
                {
                    // Entry expired, fetch data from Chiller.
                    MessageLogger.LogMessage(string.Format("Cache entry expired, reading Table {0}, Block {1}", tableNo, blockNo));

                    CCNResponse result = null;

                    result = await ConnectionManager.GetConnection.ReadData(addr, tableNo, blockNo, databuf, bufferSize, 3, 50);
                    // ERR_ALARM_PRESENT counts as a good read here, as in the miss/forced branch above.
                    if (result.StatusCode == StatusCodes.SUCCESS || result.StatusCode == StatusCodes.ERR_ALARM_PRESENT)
                    {
                        // Only a clean entry is refreshed; an entry with uncommitted edits is
                        // served as it is until CommitCache has sent them.
                        entry.ExpiryTime = DateTime.Now.AddSeconds(CacheExpirySeconds);
                        entry.Data = result.ResponseData;
                        entry.IsDirty = false;
                        entry.DataLength = result.BufferSize;
                        dataBytes = entry.Data;
                    }
                    else
                    {
                        // On a failed refresh the expired entry is kept as it was, and DataBytes
                        // stays null.
                        retcode = result.StatusCode;
                    }
                }
                else
                {
                    dataBytes = entry.Data;
                }

                response.StatusCode = retcode;
                response.BufferSize = bufferSize;
                response.DataBytes = dataBytes;

                return response;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.EXCEPTIONS);
                response.StatusCode = StatusCodes.GENERIC_ERROR;
                return response;
            }
        }

        /// <summary>
        /// Edits the cached copy only and marks it dirty; nothing reaches the device until
        /// CommitCache runs.
        /// </summary>
        public StatusCodes WriteCacheEntry(byte addr, byte tableNo, byte blockNo, int byteOffset, byte[] attributeDataBytes, int attributeActualLength = -1)
        {
            CacheEntry entry = this.lstCache.Find(item => item.Address == addr && item.TableNo == tableNo && item.BlockNo == blockNo);

            // If the entry does not exist then create one
            if (entry == null)
            {
                entry = new CacheEntry();
                entry.Address = addr;
                entry.TableNo = tableNo;
                entry.BlockNo = blockNo;
                // A new entry has no ExpiryTime (default DateTime); a non-forced read serves it
                // as written until it is committed.
                entry.DataLength = 1;
                entry.Data = new byte[1];
                entry.IsDirty = true;
                this.lstCache.Add(entry);
            }

            if (entry.Data == null)
            {
                entry.Data = new byte[1];  //At least one byte
            }

            //If the Data array is not of appropriate length then extend it
            if (entry.Data.Length < byteOffset + attributeDataBytes.Length)
            {
                Array.Resize(ref entry.Data, byteOffset + attributeDataBytes.Length);
                // DataLength is a byte, so a length over 255 wraps around.
                entry.DataLength = (byte)entry.Data.Length;
            }

            if (attributeActualLength >= 0) // Non-array
            {
                // A non-array attribute extends the block to offset plus its actual length; a
                // longer block keeps its later bytes.
                Array.Resize(ref entry.Data, Math.Max(entry.Data.Length, byteOffset + attributeActualLength));
                entry.DataLength = (byte)entry.Data.Length;

                // Fill zeroes from offset till attribute length
                for (int i = byteOffset; i < byteOffset + attributeActualLength; i++)
                {
                    entry.Data[i] = 0;
                }
            }

            // Now overwrite the cache entry
            Buffer.BlockCopy(attributeDataBytes, 0, entry.Data, byteOffset, attributeDataBytes.Length);

            entry.IsDirty = true;

            return StatusCodes.SUCCESS;
        }

        /// <summary>
        /// Sends straight to the device, bypassing the cache, and reports the write status. It
        /// ignores byteOffset.
        /// </summary>
        public async Task<StatusCodes> WriteData(byte addr, byte tableNo, byte blockNo, int byteOffset, byte[] attributeDataBytes)
        {
            return await
            ConnectionManager.GetConnection.WriteData(addr, tableNo, blockNo, attributeDataBytes, (byte)attributeDataBytes.Length);
        }

        /// <summary>
        /// Writes every dirty entry in list order. The result is the first failed write's status
        /// (other than ERR_ALARM_PRESENT), else the status of the last write attempted.
        /// </summary>
        public async Task<StatusCodes> CommitCache()
        {
            var retStatus = StatusCodes.SUCCESS;

            var dirtyEntries = this.lstCache.FindAll(item => item.IsDirty);

            foreach (var entry in dirtyEntries)
            {
                MessageLogger.LogMessage(string.Format("Commiting T/B : {0}/{1}{2}",
                  entry.TableNo, entry.BlockNo, GetBytesString(entry.Data)));
                // Store the data
                byte[] tempData = new byte[entry.Data.Length];
                // A snapshot is taken before the write so the cached bytes can be restored
                // afterwards.
                Array.Copy(entry.Data, tempData, entry.Data.Length);

                // Sends DataLength bytes, which can differ from Data.Length after a wrap past 255.
                var status = await
                  ConnectionManager.GetConnection.WriteData(entry.Address, entry.TableNo, entry.BlockNo, entry.Data, entry.DataLength);

                MessageLogger.LogMessage(string.Format("Commiting result: {0}", status));
                if (retStatus == StatusCodes.SUCCESS || retStatus == StatusCodes.ERR_ALARM_PRESENT)
                {
                    retStatus = status;
                }

                // Entries that fail for other reasons stay dirty and are retried on the next
                // commit.
                if (status == StatusCodes.SUCCESS || status == StatusCodes.ERR_ALARM_PRESENT)
                {
                    entry.IsDirty = false;
                    //Copy the data back.
                    Array.Copy(tempData, entry.Data, tempData.Length);
                    // A block that was only ever written (a command block) is not kept, so the
                    // next command to it carries its own bytes and no stale tail of this one.
                    if (entry.ExpiryTime == default(DateTime))
                        this.lstCache.Remove(entry);
                }

                // Write-access and communication failures stop the commit. Entries after the
                // failing one are left dirty.
                if (status == StatusCodes.ERR_WRITE_ACCESS || status == StatusCodes.ERR_COMM_FAILURE)
                {
                    break;
                }
            }

            return (retStatus);
        }

        System.Text.StringBuilder GetBytesString(byte[] bytes)
        {
            System.Text.StringBuilder strBytes = new System.Text.StringBuilder();
            // Arrays of zero or one byte produce an empty string.
            if (bytes != null && bytes.Length > 1)
            {
                strBytes.Append(string.Format("{1} {2} Bytes : {1}[{3:D2}] ox{0:x2} (DEC:{0:D2}){1}", bytes[0], System.Environment.NewLine, bytes.Length, 0));
                for (int i = 1; i < bytes.Length; i++)
                {
                    strBytes.Append(string.Format("[{0:D2}] 0x{1:x2} (DEC:{1:D2}){2}", i, bytes[i], System.Environment.NewLine));
                }
            }

            return strBytes;
        }

        private void ResetCache()
        {
            this.lstCache.Clear();
        }
    }

    public class ReadCacheEntryResponse
    {
        public byte BufferSize { get; set; }
        public StatusCodes StatusCode { get; set; }
        public byte[] DataBytes { get; set; }
    }

}
