using System;
using System.Globalization;
using System.Linq;

namespace PLM33PC.Example
{
    /// <summary>
    /// Показывает, что библиотека делает из байт, заданных в hex в командной строке
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            byte[] bytes = args.Select(a => Convert.ToByte(a, 16)).ToArray();
            if (bytes.Length < 4)
            {
                Console.Error.WriteLine("Need at least four bytes in hex, e.g. 42 C8 00 00 07");
                return 1;
            }

            CultureInfo inv = CultureInfo.InvariantCulture;
            Console.WriteLine("Bytes:            " + ConvertByte.ByteArrayToString(bytes));
            Console.WriteLine("GetSingle:        " + ConvertByte.GetSingle(bytes[0], bytes[1], bytes[2], bytes[3]).ToString(inv));
            Console.WriteLine("GetUInt32(bytes): " + ConvertByte.GetUInt32(bytes[0], bytes[1], bytes[2], bytes[3]));
            ushort high = ConvertByte.GetUInt16(bytes[0], bytes[1]);
            ushort low = ConvertByte.GetUInt16(bytes[2], bytes[3]);
            Console.WriteLine("GetUInt32(words): " + ConvertByte.GetUInt32(high, low));
            Console.WriteLine("Date and time:    " + ConvertByte.ParseDateTimeUInt32(bytes[0], bytes[1], bytes[2], bytes[3]).ToString("yyyy-MM-dd HH:mm:ss", inv));
            float temperature = ConvertByte.TemperatureByteArrayToFloat(bytes[0], bytes[1]);
            Console.WriteLine("Temperature:      " + temperature.ToString(inv));
            Console.WriteLine("Written back:     " + ConvertByte.ByteArrayToString(ConvertByte.TemperatureFloatToByteArray(temperature)));
            Console.WriteLine("After four bytes: " + ConvertByte.ByteArrayToString(bytes.Slice(4)));
            return 0;
        }
    }
}
