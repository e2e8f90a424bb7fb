/*
 * Tests that MLAttribute decodes and encodes a field at its offset within a device table block,
 * through the shared TableBlockCache. The constructor points ConnectionManager.GetConnection at a
 * FakeConnection. That fake serves the bytes each test puts in Blocks and records every device
 * read and write for the assertions. Reads come from the cache unless forced. Write(true) sends a
 * frame straight away, while Write(false) stages the bytes until CommitCache. Static state such as
 * the temperature unit is restored in finally blocks so later tests see Celsius again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DravoVio.CommEngine;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;
using DravoVio.Tests;
using Xunit;

namespace DravoVio.Data.Tests
{
    /// <summary>
    /// MLAttribute reads and writes through the shared TableBlockCache (TBCache.DataCache). Every
    /// test uses its own table/block so that the 3 s cache of one test does not serve another.
    /// </summary>
    public class AttributeCacheTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets an empty fake with
        /// no stored blocks, reads or writes.
        /// </summary>
        readonly FakeConnection link = new FakeConnection();

        public AttributeCacheTests()
        {
            // This is a static hook, so the assignment replaces the connection for all code that
            // asks ConnectionManager for one.
            ConnectionManager.GetConnection = link;
        }

        /// <summary>
        /// Builds an attribute whose system type, range, ECC source and flags are fixed, so each
        /// test varies only the ID, access, table, block, offset, length and format.
        /// </summary>
        static MLAttribute Attr(int id, Accessbility access, int table, int block, int offset, int length, int fmt)
            => new MLAttribute(id, SystemType.ML3Recip, 5101, 5199, access, AttrSRC.ECC, table, block, offset, length, fmt,
                               false, false, false, 0, "attr " + id);

        /// <summary>
        /// The bytes 0xA0, 0xA1 and so on differ from one another and from zero, so a decode or
        /// write that touches the wrong offset shows up in the asserted bytes.
        /// </summary>
        static byte[] Noise(int length) => Enumerable.Range(0, length).Select(i => (byte)(0xA0 + i)).ToArray();

        /// <summary>
        /// Field bytes for the word rows decode by hand: 0x66, 0x08 read little-endian is 0x0866,
        /// which is 2150, and divided by 100 gives 21.5. The pair 0x01, 0x2C read big-endian is
        /// 300.
        /// </summary>
        public static IEnumerable<object[]> Formats => new[]
        {
            // block, offset, field bytes, format ID, decoded value
            new object[] { 2, 30, BitConverter.GetBytes(-18.5f), 9, -18.5f },                 // float32 LE
            new object[] { 3, 10, new byte[] { 0x66, 0x08 }, 6, 21.5f },                      // LE hundredths
            new object[] { 4, 12, new byte[] { 0x01, 0x2C }, 2, 300 },                        // big-endian word
            new object[] { 5, 10, "ABCU1234567\0"u8.ToArray(), 11, "ABCU1234567" },           // text up to NUL
        };

        [Theory]
        [MemberData(nameof(Formats))]
        public async Task ReadDecodesTheFieldAtItsOffsetByFormat(int block, int offset, byte[] field, int fmt, object expected)
        {
            byte[] data = Noise(40);
            // The field is placed inside noise, so the decoded value can only come from the
            // attribute's offset and length.
            field.CopyTo(data, offset);
            link.Blocks[(15, (byte)block)] = data;
            var attr = Attr(1, Accessbility.READABLE, 15, block, offset, field.Length, fmt);

            Assert.Equal(StatusCodes.OK, await attr.Read(true));

            Assert.Equal(expected, attr.AttributeValue);
            // The forced read must reach the device exactly once, at address 0x30 with this test's
            // table and block.
            Assert.Equal(((byte)0x30, (byte)15, (byte)block), link.Reads.Single());
        }

        [Fact]
        public async Task TemperatureIsShownInFahrenheitWhenThatUnitIsSet()
        {
            byte[] data = new byte[8];
            BitConverter.GetBytes(5.0f).CopyTo(data, 4);
            link.Blocks[(7, 20)] = data;
            var attr = new MLAttribute(2, SystemType.ML3Recip, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 7, 20, 4, 4, 9,
                                       false, false, false, 0, "Return", -1, AttributeDataSourceType.TemperatureActual);
            // The unit is a static option, and the finally block resets it so that other tests are
            // not read in Fahrenheit.
            ApplicationOptions.TemperatureUnit = TemperatureUnits.Fahrenheit;
            try
            {
                await attr.Read(true);
            }
            finally
            {
                ApplicationOptions.TemperatureUnit = TemperatureUnits.Celsius;
            }
            // The block holds 5 °C, which gives 5 × 9 / 5 + 32 = 41 °F.
            Assert.Equal(41.0, Convert.ToDouble(attr.AttributeValue), 3);
        }

        [Fact]
        public async Task FieldBeyondTheBlockIsNotInitialised()
        {
            link.Blocks[(15, 6)] = new byte[20];
            var attr = Attr(1, Accessbility.READABLE, 15, 6, 30, 4, 9);

            // A 4-byte field at offset 30 needs 34 bytes, but the block has only 20, so the read
            // reports NOT_INITIALISED and leaves the value null.
            Assert.Equal(StatusCodes.NOT_INITIALISED, await attr.Read(true));
            Assert.Null(attr.AttributeValue);
        }

        [Fact]
        public async Task FreshBlockIsServedFromCacheForItsAddressUntilAForcedRead()
        {
            link.Blocks[(5, 1)] = Noise(30);
            var serial = Attr(29, Accessbility.READABLE, 5, 1, 0, 8, 11);
            var revision = Attr(27, Accessbility.READABLE, 5, 1, 8, 2, 4);

            await serial.Read(true);
            // An unforced read of the same table and block is answered from the cache entry filled
            // by the line above, so the device sees one read.
            await revision.Read();
            Assert.Single(link.Reads);

            // A forced read skips the cache even though the entry is still fresh.
            await revision.Read(true);
            Assert.Equal(2, link.Reads.Count);

            var other = new MLAttribute(27, SystemType.ML3Recip, 5101, 5199, Accessbility.READABLE, AttrSRC.ClsagiTable, 5, 1, 8, 2, 4,
                                        false, false, false, 0, "attr 27");
            await other.Read();
            // The same table, block and offset with a different AttrSRC goes to the device again,
            // this time at address 0x28, because the cache entry belongs to another address.
            Assert.Equal(((byte)0x28, (byte)5, (byte)1), link.Reads.Last());
        }

        [Fact]
        public async Task WriteIntoAReadBlockCommitsTheWholeBlockWithTheFieldReplaced()
        {
            byte[] parameters = Noise(25);
            link.Blocks[(18, 2)] = parameters;
            var param = Attr(105, Accessbility.BOTH, 18, 2, 12, 1, 3);
            await param.Read(true);

            param.AttributeValue = (byte)7;
            Assert.Equal(StatusCodes.SUCCESS, await param.Write(true));

            byte[] expected = (byte[])parameters.Clone();
            expected[12] = 7;
            var frame = link.Writes.Single();
            Assert.Equal(((byte)0x30, (byte)18, (byte)2), (frame.Addr, frame.Table, frame.Block));
            // The committed frame is the whole 25-byte block as read, with only byte 12 changed to
            // 7.
            Assert.Equal(expected, frame.Data);
        }

        [Fact]
        public async Task ContainerIdWrittenIntoAReadBlockKeepsTheBytesAfterIt()
        {
            byte[] data = Noise(20);
            link.Blocks[(18, 9)] = data;
            var id = Attr(5, Accessbility.BOTH, 18, 9, 0, 11, 11);
            await id.Read(true);

            id.AttributeValue = "ABCU1234567";
            Assert.Equal(StatusCodes.SUCCESS, await id.Write(true));

            byte[] expected = (byte[])data.Clone();
            "ABCU1234567"u8.ToArray().CopyTo(expected, 0);
            // The 11-byte ID overwrites bytes 0 to 10, and noise bytes 11 to 19 are still sent.
            Assert.Equal(expected, link.Writes.Single().Data);
        }

        [Fact]
        public async Task ValueWrittenIsReadBackAndSentWhenReadBeforeTheCommit()
        {
            // A block the app only writes; the device still answers a read of it.
            link.Blocks[(18, 3)] = new byte[20];
            var command = Attr(103, Accessbility.WRITABLE, 18, 3, 4, 1, 3);
            command.AttributeValue = (byte)1;
            // Write(false) stages the byte in the cache, and nothing is sent until CommitCache.
            Assert.Equal(StatusCodes.SUCCESS, await command.Write(false));

            // An unforced read returns the staged value rather than the zeros the device holds.
            Assert.Equal(StatusCodes.OK, await command.Read());
            Assert.Equal((byte)1, command.AttributeValue);
            Assert.Equal(StatusCodes.SUCCESS, await TBCache.DataCache.CommitCache());
            // The frame carries bytes 0 up to the end of the field, offset 4 plus length 1, which
            // is 5 bytes, with zeros before the staged value.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 1 }, link.Writes.Single().Data);
        }

        [Fact]
        public async Task AWriteStraightToTheDeviceReportsItsFailure()
        {
            link.WriteStatus = StatusCodes.ERR_COMM_FAILURE;
            // The fake's failure status is passed back unchanged by a write that does not go
            // through an attribute.
            Assert.Equal(StatusCodes.ERR_COMM_FAILURE, await new TableBlockCache().WriteData(0x30, 18, 11, 0, new byte[] { 1 }));
        }

        [Theory]
        [InlineData(1, 2, new byte[] { 0x01, 0x2C }, 300)]       // big-endian word
        [InlineData(2, 16, new byte[] { 0xD7, 0x00 }, 21.5f)]    // LE tenths
        [InlineData(4, 8, new byte[] { 0x66, 0x08 }, 21.5f)]     // LE signed hundredths
        public async Task ValueReadIsWrittenBackAsTheSameBytes(int block, int fmt, byte[] field, object expected)
        {
            byte[] data = Noise(20);
            field.CopyTo(data, 6);
            link.Blocks[(16, (byte)block)] = data;
            var attr = Attr(1, Accessbility.BOTH, 16, block, 6, field.Length, fmt);
            await attr.Read(true);
            Assert.Equal(expected, attr.AttributeValue);

            Assert.Equal(StatusCodes.SUCCESS, await attr.Write(true));
            // Re-encoding the decoded value must reproduce the same field bytes and keep the noise
            // around it, so the frame equals the block as read.
            Assert.Equal(data, link.Writes.Single().Data);
        }

        [Fact]
        public async Task FahrenheitTemperatureWrittenTwiceSendsTheSameCelsiusValue()
        {
            link.Blocks[(16, 3)] = new byte[8];
            var attr = new MLAttribute(2, SystemType.ML3Recip, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 16, 3, 4, 4, 9,
                                       false, false, false, 0, "Setpoint", -1, AttributeDataSourceType.TemperatureActual);
            await attr.Read(true);
            ApplicationOptions.TemperatureUnit = TemperatureUnits.Fahrenheit;
            try
            {
                attr.AttributeValue = 41.0f;
                await attr.Write(true);
                await attr.Write(true);
            }
            finally
            {
                ApplicationOptions.TemperatureUnit = TemperatureUnits.Celsius;
            }
            // The attribute keeps showing the Fahrenheit value after the writes, and each write
            // converts from that value again rather than from an already converted one.
            Assert.Equal(41.0f, attr.AttributeValue);
            Assert.Equal(2, link.Writes.Count);
            // 41 °F converts to (41 − 32) × 5 / 9 = 5 °C, and both frames must carry that value at
            // offset 4.
            Assert.All(link.Writes, w => Assert.Equal(5.0f, BitConverter.ToSingle(w.Data, 4), 3));
        }

        [Fact]
        public async Task SetpointIsWrittenAsSignedHundredthsAndReadOnlyRowsAreRefused()
        {
            var readRow = Attr(1, Accessbility.READABLE, 15, 7, 30, 4, 9);
            readRow.AttributeValue = -18.5f;
            // A read-only row refuses the write with INVALID_OPERATION and sends no frame.
            Assert.Equal(StatusCodes.INVALID_OPERATION, await readRow.Write(true));
            Assert.Empty(link.Writes);

            var writeRow = Attr(1, Accessbility.WRITABLE, 18, 1, 0, 2, 8);
            writeRow.AttributeValue = -18.5f;
            Assert.Equal(StatusCodes.SUCCESS, await writeRow.Write(true));

            var frame = link.Writes.Single();
            Assert.Equal(((byte)18, (byte)1), (frame.Table, frame.Block));
            // −18.5 in hundredths is −1850, which as a 16-bit word is 0xF8C6, sent low byte first.
            Assert.Equal(new byte[] { 0xC6, 0xF8 }, frame.Data);
        }
    }
}
