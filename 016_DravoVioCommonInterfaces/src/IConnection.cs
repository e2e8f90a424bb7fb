using System.Threading.Tasks;
using DravoVio.Common;

namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// A link to the controller that carries CCN table/block frames.
    /// </summary>
    public interface IConnection
    {
        bool DeviceConnected { get; set; }
        Task<StatusCodes> TryConnection();
        Task<StatusCodes> WriteData(byte DestAddr, byte TableNum, byte BlockNum, byte[] MsgBuffer, byte BufferSize);
        Task<CCNResponse> ReadData(byte DestAddr, byte TableNum, byte BlockNum, byte[] MsgBuffer, byte BufferSize, int RetryCount, int RetryDelay);
        Task<CCNResponse> ReadData(byte DestAddr, byte TableNum, byte BlockNum, byte[] MsgBuffer, short BufferSize, int RetryCount, int RetryDelay);
        Task<CCNResponse> WriteAndReadData(byte DestAddr, byte TableNum, byte BlockNum, byte[] arbyMsgBuf, byte iBufferSize);
    }

    /// <summary>
    /// The controller link over a TCP socket.
    /// </summary>
    public interface ITCPSocketConnection : IConnection
    {
    }

    /// <summary>
    /// The controller link over a serial line.
    /// </summary>
    public interface ISerialConnection : IConnection
    {
    }
}
