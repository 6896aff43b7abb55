using System;
using Xunit;

namespace PLM33PC.Tests
{
    public class ConvertByteTests
    {
        [Fact]
        public void GetSingle_ReadsMostSignificantByteFirst()
        {
            // 0x42C80000: sign 0, exponent 0x85 (2^6), mantissa 1.5625 -> 100.
            Assert.Equal(100f, ConvertByte.GetSingle(0x42, 0xC8, 0x00, 0x00));
        }

        [Fact]
        public void WholeNumbers_PutHighOrderFirst()
        {
            Assert.Equal((ushort)0x1234, ConvertByte.GetUInt16(0x12, 0x34));
            Assert.Equal(0x12345678u, ConvertByte.GetUInt32((ushort)0x1234, (ushort)0x5678));
            Assert.Equal(0x12345678u, ConvertByte.GetUInt32((byte)0x12, (byte)0x34, (byte)0x56, (byte)0x78));
        }

        [Fact]
        public void ParseDateTimeUInt32_AddsSecondsTo31December1999()
        {
            // 0x00015181 = 86401 seconds: one day and one second.
            Assert.Equal(new DateTime(2000, 1, 1, 0, 0, 1), ConvertByte.ParseDateTimeUInt32(0x00, 0x01, 0x51, 0x81));
        }

        [Fact]
        public void ParseDateTimeUInt32_AllOnesMeansNoDate()
        {
            Assert.Equal(new DateTime(1999, 12, 31), ConvertByte.ParseDateTimeUInt32(0xFF, 0xFF, 0xFF, 0xFF));
        }

        [Fact]
        public void Temperature_IsTenthsOfDegreeLowByteFirst()
        {
            // 21.5 -> 215 = 0x00D7.
            Assert.Equal(new byte[] { 0xD7, 0x00 }, ConvertByte.TemperatureFloatToByteArray(21.5f));
            Assert.Equal(21.5f, ConvertByte.TemperatureByteArrayToFloat(0x00, 0xD7));
        }

        [Fact]
        public void Temperature_NegativeRoundTrips()
        {
            // -12.3 -> -123 = 0xFF85.
            byte[] bytes = ConvertByte.TemperatureFloatToByteArray(-12.3f);
            Assert.Equal(new byte[] { 0x85, 0xFF }, bytes);
            Assert.Equal(-12.3f, ConvertByte.TemperatureByteArrayToFloat(bytes[1], bytes[0]));
        }

        [Fact]
        public void ByteArrayToString_SeparatesHexPairsWithSpaces()
        {
            Assert.Equal("0A 1B FF", ConvertByte.ByteArrayToString(new byte[] { 0x0A, 0x1B, 0xFF }));
        }
    }
}
