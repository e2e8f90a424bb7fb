using System;
using System.Text;
using DravoVio.Common;
using Xunit;

namespace DravoVio.Common.Tests
{
    public class CCNHelperTests
    {
        [Fact]
        public void BlockReadFrameCarriesTableBlockAndCrc16Arc()
        {
            // CRC-16/ARC check value over "123456789".
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xBB3D, CCNHelper.GetCCNCRC(check, (ushort)check.Length, 0));

            byte[] frame = CCNHelper.ConvertoReadRequest(0x30, 5, 7);

            Assert.Equal(new byte[] { 0x30, 0, 0xEF, 0, 3, 0, 0, 11, 0, 5, 7 }, frame[..11]);
            ushort crc = CCNHelper.GetCCNCRC(frame, 11, 0);
            // The CRC over the first 11 bytes is appended low byte first, so the frame is 13 bytes
            // long.
            Assert.Equal(new[] { (byte)(crc & 0xFF), (byte)(crc >> 8) }, frame[11..]);
        }

        [Fact]
        public void ReplyPayloadComesBackOnlyWhenItsCrcHolds()
        {
            // A controller's reply: the header from the 0xEF byte on, the block's bytes, then the CRC.
            byte[] body = { 0xEF, 0, 0x30, 0, 6, 0, 0, 11, 0, 5, 7, 0x12, 0x34, 0x56 };
            // BitConverter gives machine order, low byte first on little-endian hosts, the order
            // the reply's CRC is checked in.
            byte[] crc = BitConverter.GetBytes(CCNHelper.GetCCNCRC(body, (ushort)body.Length, 0));
            byte[] reply = [.. body, crc[0], crc[1]];

            // Only the bytes after the 11-byte header come back, without the trailing CRC.
            Assert.Equal(new byte[] { 0x12, 0x34, 0x56 }, CCNHelper.ValidateResponse(reply));

            // Flipping one payload byte (0x34) breaks the CRC, so no payload is returned.
            reply[12] ^= 0xFF;
            Assert.Null(CCNHelper.ValidateResponse(reply));
        }
    }
}
