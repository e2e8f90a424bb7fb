/*
 * Uses the controller connection to poll a table until a status byte reports ready, to write a
 * block, and to read temperature configuration blocks with one retry. DoInterResponseWait and
 * WriteData fetch the connection from ConnectionManager into oCCN, and ReadBlock reuses whatever
 * oCCN those calls left, so one of them must run first on the same instance. Results come back as
 * InterrogationWaitResponse or ReadBlockResponse, each holding a status and the last buffer.
 */
using DravoVio.CommEngine;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;
using System;
using System.Threading.Tasks;
using DravoVio.Utilities;
using DravoVio.Common;

namespace DravoVio.OnlineServices
{
    public class InterrogationHelper
    {
        #region CheckProcessCancelled Delegate
        // 'IsCancelled' manages process cancellation internally and either 'True' or 'False' must be returned
        public delegate void CheckProcessCancelledEventHandler(ref bool isCancelled);
        #endregion

        #region Constants

        /// <summary>
        /// ReadBlock makes at most two read attempts, with a 250 ms pause between them.
        /// </summary>
        private const int NUM_RETRIES_FOR_BLOCK_READ = 2;
        private const long TIME_WAIT_FOR_BLOCK_READ = 250;
        
        /// <summary>
        /// Status byte values: for table 12, 1 means ready and 0 searching; for other tables, 0
        /// means ready and 2 searching.
        /// </summary>
        private const byte TABLE_12_STATUS_READY = 0x01;
        private const byte TABLE_12_STATUS_SEARCHING = 0x00;
        private const byte TABLE_16_STATUS_READY = 0x00;
        private const byte TABLE_16_STATUS_SEARCHING = 0x02;
        private const byte TABLE_12_OFFSET = 0x00;
        private const byte TABLE_16_OFFSET = 0x06;
        #endregion

        #region Private Members
        /// <summary>
        /// DoInterResponseWait and WriteData set this field; ReadBlock reads through it without
        /// refreshing it.
        /// </summary>
        private IConnection oCCN; 
        #endregion

        #region Eventhandler
        /// <summary>
        /// Raised once per polling pass, before the delay and the read; a handler sets the ref flag
        /// to true to stop polling.
        /// </summary>
        public event CheckProcessCancelledEventHandler OnCheckProcessCancelled; 
        #endregion
       
        /// <summary>
        /// Polls block byBlock of table byTable at byAddress up to iNumRetires times, waiting
        /// lSleepPeriod ms before each read, and returns SUCCESS once the status byte reaches the
        /// ready value; the loop runs at least once even when iNumRetires is 0.
        /// </summary>
        public async Task<InterrogationWaitResponse> DoInterResponseWait(byte byAddress, byte[] arbyBuf, WaitTables byTable
                                                                    , WaitBlocks byBlock, int iNumRetires, int lSleepPeriod)
        {
            var iLoopCount = 0;
            var bShortCircuit = false;
            var status = StatusCodes.COMMUNICATION_ERROR;
            short i = 0;
            int iOffset = 0;
            byte bySearchingStatus = 0;
            byte byReadyStatus = 0;
            bool bProcessCancelled = false;
            iLoopCount = 0;
            bShortCircuit = false;
            InterrogationWaitResponse responseStatus = new InterrogationWaitResponse()
            {
                Status = status
            };
            oCCN = ConnectionManager.GetConnection;

            // Get offset to search for 'searching' and 'ready' flags
            if ((WaitTables)byTable == WaitTables.FILE_12_OPERATING_MODE ||
               (WaitTables)byTable == WaitTables.FILE_12_OPERATING_MODE)
            {
                iOffset = TABLE_12_OFFSET;
                bySearchingStatus = TABLE_12_STATUS_SEARCHING;
                byReadyStatus = TABLE_12_STATUS_READY;
            }
            else
            {
                iOffset = TABLE_16_OFFSET;
                bySearchingStatus = TABLE_16_STATUS_SEARCHING;
                byReadyStatus = TABLE_16_STATUS_READY;
            }
            do
            {
               if(OnCheckProcessCancelled!=null)
               {
                   OnCheckProcessCancelled(ref bProcessCancelled);
               }

                   await Task.Delay(TimeSpan.FromMilliseconds(lSleepPeriod));
                   // A null buffer ends the wait with a null result instead of a response object.
                   if (arbyBuf == null)
                       return null;
                   // The requested size is one more than the buffer length.
                   i = (short)(arbyBuf.Length + 1);
                var cCNResponse = await oCCN.ReadData(byAddress, Convert.ToByte(byTable),
                                                     Convert.ToByte(byBlock), arbyBuf,
                                                     i, 0, CommEngineSettings.CCN_AND_TIMEOUT);
                // A failed read returns at once with that status and no Data.
                if (cCNResponse.StatusCode != StatusCodes.SUCCESS)
                {
                    responseStatus.Status = cCNResponse.StatusCode;
                    return responseStatus;
                }
                // The returned buffer and size replace the request values for the next pass.
                arbyBuf = cCNResponse.ResponseData;
                i = cCNResponse.BufferSize;
                if (arbyBuf[iOffset] == byReadyStatus)
                {
                    status = StatusCodes.SUCCESS;
                    bShortCircuit = true;
                }
                else if (arbyBuf[iOffset] != bySearchingStatus)
                {
                    // For table 12, a status byte that is neither ready nor searching ends
                    // polling; for other tables, 1 also means keep waiting and any other value
                    // ends it, and ending this way leaves the status COMMUNICATION_ERROR.
                    if ((WaitTables)byTable == WaitTables.FILE_12_OPERATING_MODE ||
                        (WaitTables)byTable == WaitTables.FILE_12_OPERATING_MODE)
                    {
                        bShortCircuit = true;
                    }
                    else
                    {
                        byte n16_STATUS_OPERATING = 0x01;
                        if (arbyBuf[iOffset] != n16_STATUS_OPERATING)
                            bShortCircuit = true;
                    }
                }
                // Example: with iNumRetires 3 and the byte staying at searching, the loop makes
                // three reads and returns COMMUNICATION_ERROR.
                iLoopCount++;
            } while ((iLoopCount < iNumRetires) && !(bShortCircuit) && !(bProcessCancelled));
            
            
            // Cancellation takes effect after the pass in which the handler set it, so that pass
            // still reads, and it overrides any SUCCESS from that read.
            if (bProcessCancelled)
            {
                status = StatusCodes.PROCESS_CANCELLED;
            }
            responseStatus.Status = status;
            responseStatus.Data = arbyBuf;
            return responseStatus;
        }
        
        /// <summary>
        /// Passes the write straight to the connection and returns its status, with the input bytes
        /// as Data.
        /// </summary>
        public async Task<InterrogationWaitResponse> WriteData(byte address, byte tableNo, byte blockNo, byte[] byteData, byte bufferSize)
        {
            InterrogationWaitResponse writeResponse = new InterrogationWaitResponse()
            {
                Status = StatusCodes.COMMUNICATION_ERROR
            };
            oCCN = ConnectionManager.GetConnection;
            
             writeResponse.Status = await oCCN.WriteData(address, tableNo, blockNo, byteData, bufferSize);
             writeResponse.Data = byteData;
            return writeResponse;
        }
       
        /// <summary>
        /// Reads block byBlockNo of FILE_6_TEMP_CONFIG and retries once after 250 ms if the first
        /// read is not SUCCESS; it returns the status and buffer of the last attempt.
        /// </summary>
        public async Task<ReadBlockResponse> ReadBlock(byte byAddress, byte byBlockNo, byte[] arbyData)
        {
            var iReadRetries = 0;
            short i = 0;
            var status = StatusCodes.COMMUNICATION_ERROR;
            ReadBlockResponse responseStatus = new ReadBlockResponse()
            {
                Status = status
            };
            iReadRetries = 0;
            do
            {
                if (iReadRetries != 0)
                {
                    await Task.Delay(TimeSpan.FromMilliseconds(TIME_WAIT_FOR_BLOCK_READ));
                }
                // With a null buffer no read is made, both passes still run, and the result stays
                // COMMUNICATION_ERROR with no Data.
                if (arbyData != null)
                {
                    i = (short)(arbyData.Length + 1);
                    var response = await oCCN.ReadData(byAddress,
                                                      (byte)WaitTables.FILE_6_TEMP_CONFIG,
                                                      byBlockNo,
                                                      arbyData,
                                                      i, 0, CommEngineSettings.CCN_AND_TIMEOUT);
                    status = response.StatusCode;
                    responseStatus.Status = status;
                    arbyData = response.ResponseData;
                    i = response.BufferSize;
                    responseStatus.Data = arbyData;
                }
                iReadRetries++;
            } while ((iReadRetries < NUM_RETRIES_FOR_BLOCK_READ) && (status != StatusCodes.SUCCESS));
            return responseStatus;
        }
    }
}
