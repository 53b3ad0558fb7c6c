/*
 * Packs a struct's fields marked with BitfieldLengthAttribute into one integer, lowest bits first,
 * in the order GetFields returns them, and skips fields without the attribute. ToByte drops any
 * bits beyond the eighth.
 */
using System;

namespace BMSTool.UI
{
    #region Bits Filed Define

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    sealed class BitfieldLengthAttribute : Attribute
    {
        uint length;

        public BitfieldLengthAttribute(uint length)
        {
            this.length = length;
        }

        public uint Length { get { return length; } }
    }

    static class PrimitiveConversion
    {
        public static Byte ToByte<T>(T t) where T : struct
        {
            Byte RetByte = 0;
            int shiftIndex = 0;

            foreach (var field in t.GetType().GetFields())
            {
                var attributes = field.GetCustomAttributes(typeof(BitfieldLengthAttribute), false);
                if (attributes.Length == 1)
                {
                    uint fieldLength = ((BitfieldLengthAttribute)attributes[0]).Length;
                    int andMask = 0;
                    // For fieldLength 3 this builds the mask 0b111, which drops the value's higher
                    // bits.
                    for (int i = 0; i < fieldLength; i++) andMask |= 1 << i;
                    // The cast unboxes, so marked fields must be uint. Example: fields of length 3
                    // and 2 holding 5 and 3 pack to 5 | (3 << 3) = 0x1D.
                    RetByte |= (Byte)(((uint)field.GetValue(t) & andMask) << shiftIndex);
                    shiftIndex += (int)fieldLength;
                }
            }

            return RetByte;
        }

        public static Int64 ToLong<T>(T t) where T : struct
        {
            long returnInt = 0;
            int shiftIndex = 0;
            foreach (var field in t.GetType().GetFields())
            {
                var attributes = field.GetCustomAttributes(typeof(BitfieldLengthAttribute), false);
                if (attributes.Length == 1)
                {
                    uint fieldLength = ((BitfieldLengthAttribute)attributes[0]).Length;
                    int andMask = 0;
                    for (int i = 0; i < fieldLength; i++)
                        andMask |= 1 << i;
                    // uint & int widens to long, so fields shifted up to bit 63 keep their bits
                    // here.
                    returnInt |= (((uint)field.GetValue(t) & andMask) << shiftIndex);
                    shiftIndex += (int)fieldLength;
                }
            }
            return returnInt;
        }
    }

    #endregion
}
