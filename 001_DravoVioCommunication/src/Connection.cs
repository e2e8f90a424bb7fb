/*
 * Declares the abstract transport contract: connect, disconnect, and read or write a data block
 * addressed by destination, table and block number, each returning a StatusCodes result.
 */
using DravoVio.Common;

namespace DravoVio.Communication
{
    public abstract class Connection
    {
        public abstract StatusCodes TryConnection();
        public abstract StatusCodes Connect(int iRetryCount = 0, int lRetryDelay = 50);
        public abstract StatusCodes DisConnect();
        public abstract StatusCodes ReadData(byte DestAddr, byte TableNum, byte BlockNum, ref byte[] arbyMsgBuf, ref byte iBufferSize, int iRetryCount, int lRetryDelay);
        public abstract StatusCodes WriteData(byte DestAddr, byte TableNum, byte BlockNum, ref byte[] arbyMsgBuf, byte iBufferSize);
        /// <summary>
        /// Unlike the other ReadData overload, the size is a short, so it can hold block lengths
        /// above 255.
        /// </summary>
        public abstract StatusCodes ReadData(byte DestAddr, byte TableNum, byte BlockNum, ref byte[] MsgBuffer, ref short BufferSize, int RetryCount, int RetryDelay);
    }
}
