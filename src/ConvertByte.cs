using System;
using System.Linq;
using System.Text;

namespace PLM33PC
{
    /// <summary>
    /// Конвертер массива байт в int
    /// </summary>
    public static class ConvertByte
    {
        /// <summary>
        /// Конвертация 4 байт в float
        /// </summary>
        /// <param name="OrderValue4"></param>
        /// <param name="OrderValue3"></param>
        /// <param name="OrderValue2"></param>
        /// <param name="OrderValue1"></param>
        /// <returns></returns>
        public static float GetSingle(ushort OrderValue4, ushort OrderValue3, ushort OrderValue2, ushort OrderValue1)
        {
            float outVal = 0;
            try
            {
                // Each ushort is cast to byte, so only its low 8 bits survive. OrderValue4 lands
                // in byte 3 and OrderValue1 in byte 0.
                byte[] fltBytes = new byte[]{0,0,0,(byte)OrderValue4};
                fltBytes[2] = (byte)OrderValue3;
                fltBytes[1] = (byte)OrderValue2;
                fltBytes[0] = (byte)OrderValue1;
                // BitConverter reads in machine byte order, so on a little-endian host OrderValue4
                // carries the sign and high exponent bits.
                outVal = BitConverter.ToSingle(fltBytes, 0);
            }
            catch
            {
                // Any exception during conversion yields NaN instead of propagating to the caller.
                outVal = Single.NaN;
            }
            return outVal;
        }

        /// <summary>
        /// Конвертация двух байт в uInt16
        /// </summary>
        /// <param name="highOrderValue"></param>
        /// <param name="lowOrderValue"></param>
        /// <returns></returns>
        public static ushort GetUInt16(byte highOrderValue, byte lowOrderValue)
        {
            byte[] outBuff = new byte[2];

            // On a little-endian host, high 0x12 and low 0x34 give 0x1234, that is 4660.
            outBuff[1] = highOrderValue;
            outBuff[0] = lowOrderValue;

            return BitConverter.ToUInt16(outBuff, 0);
        }

        /// <summary>
        /// Перевод массива байт в строку
        /// </summary>
        /// <param name="ba"></param>
        /// <returns></returns>
        public static string ByteArrayToString(byte[] ba)
        {
            // Bytes {0x0A, 0xFF} become "0A FF". An empty array gives an empty string.
            return BitConverter.ToString(ba).Replace("-", " ");
        }

        /// <summary>
        /// Преообразование двух слов (High, Low) в 32 х битное число
        /// </summary>
        /// <param name="highOrderValue"></param>
        /// <param name="lowOrderValue"></param>
        /// <returns></returns>
        public static uint GetUInt32(ushort highOrderValue, ushort lowOrderValue)
        {
            // The low word's bytes come first, so on a little-endian host high 1 and low 2 give
            // 65538.
            return BitConverter.ToUInt32(BitConverter.GetBytes(lowOrderValue).Concat(BitConverter.GetBytes(highOrderValue)).ToArray(), 0);
        }

        /// <summary>
        /// Преообразование 4 байт в 32х битное число (int32)
        /// </summary>
        /// <param name="OrderValue4"></param>
        /// <param name="OrderValue3"></param>
        /// <param name="OrderValue2"></param>
        /// <param name="OrderValue1"></param>
        /// <returns></returns>
        public static uint GetUInt32(byte OrderValue4, byte OrderValue3, byte OrderValue2, byte OrderValue1)
        {
            // OrderValue1 goes to byte 0, so on a little-endian host it is the least significant
            // byte and OrderValue4 the most significant.
            byte[] outBuff = { 0, 0, 0, 0 };
            outBuff[3] = OrderValue4;
            outBuff[2] = OrderValue3;
            outBuff[1] = OrderValue2;
            outBuff[0] = OrderValue1;

            return BitConverter.ToUInt32(outBuff, 0);
        }

        /// <summary>
        /// Преобразование int32 в дату, начиная с 2000 года + столько секунд как забрали битов
        /// </summary>
        /// <param name="OrderValue4"></param>
        /// <param name="OrderValue3"></param>
        /// <param name="OrderValue2"></param>
        /// <param name="OrderValue1"></param>
        /// <returns></returns>
        public static DateTime ParseDateTimeUInt32(byte OrderValue4, byte OrderValue3, byte OrderValue2, byte OrderValue1)
        {
            DateTime dateMnf = new DateTime(2000, 1, 1);
            // Seconds are counted from 31 December 1999, one day before 2000-01-01. A value of 0
            // returns that date, and 86400 gives 2000-01-01.
            dateMnf = dateMnf.AddDays(-1);
            uint absoluteValue = GetUInt32(OrderValue4, OrderValue3, OrderValue2, OrderValue1);

            // UInt32.MaxValue adds nothing and returns the base date unchanged. Every other value
            // is added as whole seconds.
            if (absoluteValue < UInt32.MaxValue)
            {
                dateMnf = dateMnf.AddSeconds(absoluteValue);
            }
            return dateMnf;
        }

        /// <summary>
        /// Конвертация температуры из формата float в короткий массив из двух байт
        /// </summary>
        /// <param name="temperature"></param>
        /// <returns></returns>
        public static byte[] TemperatureFloatToByteArray(float temperature)
        {
            // The value is stored in tenths, so 21.5 becomes 215.
            temperature *= 10;
            // Convert.ToInt16 rounds halves to even, so 0.25 gives 2 tenths. It throws
            // OverflowException outside roughly -3276.8 to 3276.7. The two bytes follow machine
            // byte order.
            return BitConverter.GetBytes(Convert.ToInt16(temperature));
        }

        /// <summary>
        /// Конвертация байтового массива из двух байт в короткий формат вещественного числа без учёта целой части
        /// </summary>
        /// <param name="OrderValue2"></param>
        /// <param name="OrderValue1"></param>
        /// <returns></returns>
        public static float TemperatureByteArrayToFloat(byte OrderValue2, byte OrderValue1)
        {
            byte[] outBuff = new byte[2];
            outBuff[1] = OrderValue2;
            outBuff[0] = OrderValue1;

            // The bytes are read as a signed value in tenths. On a little-endian host, 0xFF and
            // 0x38 give -200, that is -20.0.
            return (BitConverter.ToInt16(outBuff,0)/10f);
        }


    }


    /// <summary>
    /// Класс прибора - настроки прибора 
    /// </summary>
    class DeviceSettings
    {
        /// <summary>
        /// Номинал первичного напряжения
        /// </summary>
        public int PrimaryU { get; set; }
        /// <summary>
        /// Номинал вторичного напряжения в вольтах
        /// </summary>
        public int SecondaryU { get; set; }
        /// <summary>
        /// Номинал первичного тока
        /// </summary>
        public int PrimaryI { get; set; }
        /// <summary>
        /// Номинал вторичного напряжения в амперах
        /// </summary>
        public int SecondaryI { get; set; }
        /// <summary>
        /// Тип соединения
        /// </summary>
        public int ConnectionType { get; set; }
        /// <summary>
        /// Частота усреднения измерений
        /// </summary>
        public int AverageFrequency { get; set; }
        /// <summary>
        /// ProfibusАдрес
        /// </summary>
        public int ProfibusAddress { get; set; }
        /// <summary>
        /// Количество усредненных показаний
        /// </summary>
        public int AverageValues { get; set; }
        /// <summary>
        /// Номинал первичного и-напряжения (для конвертации относительно в абсолютные величины).
        /// </summary>
        public int PrimarynU { get; set; }
        /// <summary>
        /// Номинал вторичного и-напряжения (для конвертации относительно в абсолютные величины).
        /// </summary>
        public int SecondarynU { get; set; }
        /// <summary>
        /// Тип подключения Profibus
        /// </summary>
        public int ProfibusType { get; set; }
        /// <summary>
        /// Усреднение измерений
        /// </summary>
        public int AverageFrequencyMeasurement { get; set; }
        /// <summary>
        /// Диапазон токов
        /// </summary>
        public int CurrentRange { get; set; }

        /// <summary>
        /// Сбросить настройки на новые параметры
        /// </summary>
        /// <param name="pu"></param>
        /// <param name="su"></param>
        /// <param name="pi"></param>
        /// <param name="si"></param>
        /// <param name="ct"></param>
        /// <param name="af"></param>
        /// <param name="pa"></param>
        /// <param name="av"></param>
        /// <param name="pnu"></param>
        /// <param name="snu"></param>
        /// <param name="pt"></param>
        /// <param name="afm"></param>
        /// <param name="currang"></param>
        public void ReSet(int pu, int su, int pi, int si, int ct, int af, int pa, int av, int pnu, int snu, int pt, int afm, int currang)
        {
            this.PrimaryU = pu;
            this.SecondaryU = su;
            this.PrimaryI = pi;
            this.SecondaryI = si;
            this.ConnectionType =ct;
            this.AverageFrequency = af;
            this.ProfibusAddress = pa;
            this.AverageValues = av;
            this.PrimarynU = pnu;
            this.SecondarynU = snu;
            this.ProfibusType = pt;
            this.AverageFrequencyMeasurement = afm;
            this.CurrentRange = currang;
            // The value assigned just above is always replaced. Positive input stores 0, and zero
            // or negative input stores 1.
            if (this.CurrentRange > 0)
            {this.CurrentRange = 0;}
            else
            {this.CurrentRange = 1;}
        }
    }

}
