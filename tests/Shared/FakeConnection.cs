// What the test projects that talk to the controller in-process share: the controller end of the CCN
// link, serving blocks by table and block and recording every frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.CommonInterfaces;

namespace DravoVio.Tests
{
    class FakeConnection : ITCPSocketConnection
    {
        /// <summary>
        /// Keyed by table and block only, so the same data is served whatever address is asked.
        /// </summary>
        public Dictionary<(byte, byte), byte[]> Blocks = new Dictionary<(byte, byte), byte[]>();
        /// <summary>
        /// Logs every read, including those that find no block.
        /// </summary>
        public List<(byte Addr, byte Table, byte Block)> Reads = new List<(byte, byte, byte)>();
        public List<(byte Addr, byte Table, byte Block, byte[] Data)> Writes = new List<(byte, byte, byte, byte[])>();

        public bool DeviceConnected { get; set; } = true;
        /// <summary>
        /// Returned by every write, and the write is recorded whatever this status is.
        /// </summary>
        public StatusCodes WriteStatus = StatusCodes.SUCCESS;
        public Task<StatusCodes> TryConnection() => Task.FromResult(StatusCodes.SUCCESS);

        public Task<StatusCodes> WriteData(byte addr, byte table, byte block, byte[] data, byte size)
        {
            // Keeps only the first size bytes (all of them if size is larger). Blocks is left
            // unchanged, so a later read still returns the block as it was first set.
            Writes.Add((addr, table, block, data.Take(size).ToArray()));
            return Task.FromResult(WriteStatus);
        }

        public Task<CCNResponse> ReadData(byte addr, byte table, byte block, byte[] buf, byte size, int retries, int delay)
        {
            Reads.Add((addr, table, block));
            // An unknown table and block pair reports CCN_NO_CONNECTION and carries no data.
            if (!Blocks.TryGetValue((table, block), out var data))
                return Task.FromResult(new CCNResponse { StatusCode = StatusCodes.CCN_NO_CONNECTION });
            // Hands out a copy, so a caller that changes the response leaves Blocks as set; buf,
            // size, retries and delay play no part.
            return Task.FromResult(new CCNResponse { StatusCode = StatusCodes.SUCCESS, ResponseData = (byte[])data.Clone(), BufferSize = (byte)data.Length });
        }

        /// <summary>
        /// The cast wraps values above 255 (300 becomes 44), but the byte overload ignores size
        /// anyway.
        /// </summary>
        public Task<CCNResponse> ReadData(byte addr, byte table, byte block, byte[] buf, short size, int retries, int delay)
            => ReadData(addr, table, block, buf, (byte)size, retries, delay);

        public Task<CCNResponse> WriteAndReadData(byte addr, byte table, byte block, byte[] buf, byte size)
            => throw new NotSupportedException();
    }
}
