/*
 * Static helpers that pack integers into a byte array most-significant byte first, render bytes as
 * ASCII hex text, and pick the smaller of two numbers.
 */
using System.Windows;
using System;
using BMSTool.UI;
using System.Windows.Controls;

namespace BMSTool
{
    /// <summary>
    /// 类名:DATA_FUNC 
    /// 日期:2016-3-30
    /// 描述:用于BMS系统中的数据函数
    /// </summary>
    public class DATA_FUNC
    {
        /// <summary>
        /// Writes the value big-endian starting at buf[offset] and advances offset past it, so
        /// consecutive calls append. A buffer that is too short throws IndexOutOfRangeException
        /// after the bytes that fit are written.
        /// </summary>
        public static void All_To_ByteArray(UInt64 value, ref byte[] buf, ref Int32 offset)
        {
            Int32 i, len = 8;
            for (i = 0; i < len; i++)
            {
                buf[offset++] = (Byte)((value >> (8 * (len - 1 - i))) & 0xFF);
            }
        }
        public static void All_To_ByteArray(UInt32 value, ref byte[] buf, ref Int32 offset)
        {
            Int32 i, len = 4;
            for (i = 0; i < len; i++)
            {
                buf[offset++] = (Byte)((value >> (8 * (len - 1 - i))) & 0xFF);
            }
        }
        /// <summary>
        /// Negative values come out in two's complement, since each shifted byte is masked to 8
        /// bits; -2 gives FF FF FF FE.
        /// </summary>
        public static void All_To_ByteArray(Int32 value, ref byte[] buf, ref Int32 offset)
        {
            Int32 i, len = 4;
            for (i = 0; i < len; i++)
            {
                buf[offset++] = (Byte)((value >> (8 * (len - 1 - i))) & 0xFF);
            }
        }
        /// <summary>
        /// Example: 0x1234 at offset 3 sets buf[3]=0x12 and buf[4]=0x34, and leaves offset at 5.
        /// </summary>
        public static void All_To_ByteArray(UInt16 value, ref byte[] buf, ref Int32 offset)
        {
            Int32 i, len = 2;
            for (i = 0; i < len; i++)
            {
                buf[offset++] = (Byte)((value >> (8 * (len - 1 - i))) & 0xFF);
            }
        }
        /// <summary>
        /// The Int16 is widened to Int32 with sign extension before shifting, and the mask keeps
        /// only the low byte, so -1 gives FF FF.
        /// </summary>
        public static void All_To_ByteArray(Int16 value, ref byte[] buf, ref Int32 offset)
        {
            Int32 i, len = 2;
            for (i = 0; i < len; i++)
            {
                buf[offset++] = (Byte)((value >> (8 * (len - 1 - i))) & 0xFF);
            }
        }
        public static void All_To_ByteArray(Byte value, ref byte[] buf, ref Int32 offset)
        {
            Int32 i, len = 1;
            for (i = 0; i < len; i++)
            {
                buf[offset++] = (Byte)((value >> (8 * (len - 1 - i))) & 0xFF);
            }
        }

        /// <summary>
        /// Each byte becomes two upper-case hex digit characters, high nibble first, so 0x3A yields
        /// '3' then 'A'. The output is twice the input length, and an empty array gives an empty
        /// array.
        /// </summary>
        public static Byte[] HexArray_To_AscArray(Byte[] hex)
        {
            Byte[] ascii = new Byte[2 * hex.Length];
            for (Int32 i = 0; i < hex.Length; i++)
            {
                Byte tmpH = (Byte)((hex[i] >> 4) & 0x0F);
                if (tmpH <= 9)
                {
                    ascii[2 * i] = (Byte)(tmpH + '0');
                }
                else
                {
                    ascii[2 * i] = (Byte)(tmpH - 10 + 'A');
                }
                Byte tmpL = (Byte)((hex[i]) & 0x0F);
                if (tmpL <= 9)
                {
                    ascii[2 * i + 1] = (Byte)(tmpL + '0');
                }
                else
                {
                    ascii[2 * i + 1] = (Byte)(tmpL - 10 + 'A');
                }
            }
            return ascii;
        }

        public static UInt32 MIN(UInt32 a, UInt32 b)
        {
            return (a < b) ? a : b;
        }

        public static Int32 MIN(Int32 a, Int32 b)
        {
            return (a < b) ? a : b;
        }
    }
}
