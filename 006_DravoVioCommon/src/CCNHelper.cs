using System;
using System.Linq;

namespace DravoVio.Common
{
    /// <summary>
    /// Result of a link exchange: a status, a size byte and the raw response bytes.
    /// </summary>
    public class CCNResponse
    {
        public StatusCodes StatusCode { get; set; }
        public byte BufferSize { get; set; }

        /// <summary>
        /// This holds the response message
        /// </summary>
        public byte[] ResponseData { get; set; }
    }

    /// <summary>
    /// Builds read and write frames and checks responses using a 16-bit CCN checksum.
    /// </summary>
    public class CCNHelper
    {
        /// <summary>
        /// Number of bytes at the start of a data block that are dropped before the payload.
        /// </summary>
        private const byte LIIDATA_OFFSET = 3;
        /// <summary>
        /// This validates whether the response is appropriate or not
        /// </summary>
        /// <param name="inputData">input data</param>
        /// <returns>valid response or not</returns>
        public static byte[] ValidateResponse(byte[] inputData)
        {
            if (inputData == null)
            {
                return null;
            }
            // 239 marks the start of a frame; any bytes before it are skipped.
            int indexOfStratOfInputData = inputData.ToList().FindIndex(x => x == 239);
            if (indexOfStratOfInputData == -1)
            {
                return null;
            }
            // The last two bytes are the received checksum, read little-endian.
            ushort msgSizeConsideringCRC = BitConverter.ToUInt16(inputData, inputData.Length - 2);
            // Frame from the start byte up to, but not including, the two checksum bytes.
            byte[] responseBuffer = new byte[inputData.Length - indexOfStratOfInputData - 2];
            Array.Copy(inputData, indexOfStratOfInputData, responseBuffer, 0, responseBuffer.Length);
            //Check CRC
            if (msgSizeConsideringCRC == GetCCNCRC(responseBuffer, (ushort)responseBuffer.Length, 0))
            {
                //if CRC checks ok, strip off header and CRC.
                byte[] dataBuffer = new byte[responseBuffer.Length - 11];
                // The first 11 bytes of the frame are header and are stripped, matching the
                // 11-byte header that ConvertoWriteRequest writes.
                Array.Copy(responseBuffer, 11, dataBuffer, 0, dataBuffer.Length);
                return dataBuffer;
            }
            // Also reached when the checksums differ, so callers cannot tell a bad checksum from a
            // missing start byte.
            return null;
        }


        /// <summary>
        /// This validates whether the response is appropriate or not
        /// </summary>
        /// <param name="inputData">input data</param>
        /// <returns>valid response or not</returns>
        public static byte[] ValidateResponseForDownload(byte[] inputData)
        {
            if (inputData == null)
            {
                return null;
            }
            ushort msgSizeConsideringCRC = 0;
            try
            {
                byte bytesToStrip = 0;
                
                int indexOfStratOfInputData = inputData.ToList().FindIndex(x => x == 239);
                if (indexOfStratOfInputData == -1)
                {
                    return null;
                }
                // Here the checksum is kept in the buffer; as in ValidateResponse, it is compared
                // below.
                byte[] responseBuffer = new byte[inputData.Length - indexOfStratOfInputData];
                Array.Copy(inputData, indexOfStratOfInputData, responseBuffer, 0, responseBuffer.Length);
                // Byte 4 of the frame is the length field (3 plus the payload in requests built
                // here).
                int dataLength = responseBuffer[4];
                msgSizeConsideringCRC = BitConverter.ToUInt16(inputData, inputData.Length - 2);
                if (msgSizeConsideringCRC != GetCCNCRC(responseBuffer, (ushort)(responseBuffer.Length - 2), 0))
                {
                    return null;
                }
                //data length grtr than 3,then we need to strip off
                if (dataLength > 3)
                {
                    bytesToStrip = (bytesToStrip < dataLength - LIIDATA_OFFSET) ? (byte)(bytesToStrip - LIIDATA_OFFSET) : (byte)(dataLength - LIIDATA_OFFSET);
                }
                else//otherwise,we need to strip from bytesToStrip
                {
                    bytesToStrip = (byte)(bytesToStrip - LIIDATA_OFFSET);
                }
                //head size+cmd size+data length(if header)+CRC size
                byte[] allowRespBuffer = new byte[responseBuffer.Length - 2];
                // The copy starts at frame offset 8; a short or truncated input throws, and the
                // catch turns that into a null result.
                Array.Copy(responseBuffer, 8, allowRespBuffer, 0, dataLength + 2);//8 is SS DDDD LL F AA NNNN
                if (dataLength >= 3)//if there is data
                {
                    // Example: a length of 7 gives 4 payload bytes, copied from offset 3 of
                    // allowRespBuffer.
                    byte[] dataBuffer = new byte[dataLength - LIIDATA_OFFSET];//MEL,DCimp enforce a minimum of three data bytes.Response with 0 iterations
                    Array.Copy(allowRespBuffer, LIIDATA_OFFSET, dataBuffer, 0, dataLength - LIIDATA_OFFSET);
                    return dataBuffer;
                }
                else//dont strip anything
                {
                    byte[] dummyBuffer = new byte[dataLength];
                    Array.Copy(allowRespBuffer, LIIDATA_OFFSET, dummyBuffer, 0, dataLength);
                    return dummyBuffer;
                }
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// This validates the CCN CRC
        /// </summary>
        /// <param name="inputData">data bytes</param>
        /// <param name="dMsgSize">data size</param>
        /// <param name="startIndex">start index</param>
        /// <returns>CRC</returns>
        public static UInt16 GetCCNCRC(byte[] inputData, UInt16 dMsgSize, UInt16 startIndex)
        {
            UInt16 accum = 0;
            for (int i = 0; i < dMsgSize; i++)
            {
                CcnCRC(ref accum, inputData[i + startIndex]);
            }
            return accum;
        }

        /// <summary>
        /// Calcualates the CCN CRC
        /// </summary>
        /// <param name="accum">accum</param>
        /// <param name="ch">bytes</param>
        public static void CcnCRC(ref UInt16 accum, byte ch)
        {
            UInt16[] crcv1 = new UInt16[16] { 0x0000, 0xC0C1, 0xC181, 0x0140, 0xC301, 0x03C0, 0x0280, 0xC241,
         0xC601, 0x06C0, 0x0780, 0xC741, 0x0500, 0xC5C1, 0xC481, 0x0440 };

            UInt16[] crcv2 = new UInt16[16] { 0X0000, 0XCC01, 0XD801, 0X1400, 0XF001, 0X3C00, 0X2800, 0XE401,
         0XA001, 0X6C00, 0X7800, 0XB401, 0X5000, 0X9C01, 0X8801, 0X4400 };
            UInt16 temp = (UInt16)(ch ^ accum);
            UInt16 crc1 = (UInt16)(crcv1[temp & 0x0F] ^ crcv2[(temp & 0xF0) >> 4]);
            // & binds tighter than ^, so this is ((accum >> 8) & 0xFF) ^ crc1: CRC-16/ARC.
            accum = (UInt16)((accum >> 8) & 0xFF ^ crc1);
        }

        /// <summary>
        /// Converts the given data to a write request
        /// </summary>
        /// <param name="DestAddr">address to be written</param>
        /// <param name="TableNum">table to be written</param>
        /// <param name="BlockNum">block to be written</param>
        /// <param name="data">data to be written</param>
        /// <returns>converted input data</returns>
        public static byte[] ConvertoWriteRequest(byte DestAddr, byte TableNum, byte BlockNum, byte[] data)
        {
            byte[] inputBytes = new byte[13 + data.Length];
            inputBytes[0] = DestAddr;
            inputBytes[1] = 0;
            inputBytes[2] = 239;
            inputBytes[3] = 0;
            // Data longer than 252 bytes overflows this byte.
            inputBytes[4] = (byte)(3 + data.Length); //+Length
            inputBytes[5] = 0;
            inputBytes[6] = 0;
            inputBytes[7] = 12;
            inputBytes[8] = 0;
            inputBytes[9] = TableNum;
            inputBytes[10] = BlockNum;
            int index = 11;
            for (int i = 0; i < data.Length; i++)
            {
                inputBytes[index] = data[i];
                index++;
            }
            // The checksum covers everything before it and is stored low byte first.
            byte[] crcBytes = BitConverter.GetBytes(GetCCNCRC(inputBytes, (byte)(11 + data.Length), 0));
            inputBytes[index] = crcBytes[0];
            index++;
            inputBytes[index] = crcBytes[1];
            return inputBytes;
        }


        /// <summary>
        /// Converts the given data to a read request
        /// </summary>
        /// <param name="DestAddr">address to be read</param>
        /// <param name="TableNum">table to be read</param>
        /// <param name="BlockNum">block to be read</param>
        /// <returns>converted input data</returns>
        public static byte[] ConvertoReadRequest(byte DestAddr, byte TableNum, byte BlockNum)
        {
            byte[] inputBytes = new byte[] { DestAddr, 0, 239, 0, 3, 0, 0, 11, 0, TableNum, BlockNum, 0, 0 };
            byte[] crcBytes = BitConverter.GetBytes(GetCCNCRC(inputBytes, 11, 0));
            inputBytes[11] = crcBytes[0];
            inputBytes[12] = crcBytes[1];
            return inputBytes;
        }
    }
}
