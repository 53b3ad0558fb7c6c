/*
 * Represents one CAN frame with its ID, flags, length and payload. The payload is kept both as a
 * byte array and packed into a ulong. The byte-array constructors pack big-endian through
 * TransferData, then left-align so the first byte lands in the top byte of Data.
 */
using System;

namespace BMSTool
{
    public class CAN_MSG
    {
        public uint ID;
        public byte RemoteFlag;
        public byte ExternFlag;
        public byte DataLen;
        public ulong Data;
        public int Tick;
        public byte[] ByteData;

        public CAN_MSG ()
        {

        }

        public CAN_MSG (uint id,byte rmt,byte ext,byte len,ulong data)
        {
            ID = id;
            RemoteFlag = rmt;
            ExternFlag = ext;
            DataLen = len;
            Data = data;
            Tick = 0;
        }
        public CAN_MSG(uint id, byte rmt, byte ext, byte len, ulong data,int tick)
        {
            ID = id;
            RemoteFlag = rmt;
            ExternFlag = ext;
            DataLen = len;
            Data = data;
            Tick = tick;
        }


        public CAN_MSG(uint id, byte rmt, byte ext, byte len, byte[] data)
        {
            ID = id;
            RemoteFlag = rmt;
            ExternFlag = ext;
            DataLen = len;
            // Stores the caller's array reference, not a copy, so later changes to it show through
            // ByteData but not through Data.
            ByteData = data;
            Data = TransferData(ByteData,len);
            // Example with bytes {0x12, 0x34} and len 2: TransferData gives 0x1234, and the shift
            // by (8-2)*8 = 48 bits gives 0x1234000000000000.
            Data = Data << ((8 - len) * 8);
        }

        public CAN_MSG(uint id, byte rmt, byte ext, byte len, byte[] data,int tick)
        {
            ID = id;
            RemoteFlag = rmt;
            ExternFlag = ext;
            DataLen = len;
            ByteData = data;
            Data = TransferData(ByteData, len);
            Data = Data << ((8 - len) * 8);
            Tick = tick;
        }

        /// <summary>
        /// Takes Data and ByteData as given and does not check that they hold the same bytes.
        /// </summary>
        public CAN_MSG(uint id, byte rmt, byte ext, byte len, ulong data, byte[] array)
        {
            ID = id;
            RemoteFlag = rmt;
            ExternFlag = ext;
            DataLen = len;
            Data = data;
            Tick = 0;
            ByteData = array;
        }

        /// <summary>
        /// Packs the first arraySize bytes big-endian, first byte highest. Array must hold at least
        /// that many bytes, or indexing throws IndexOutOfRangeException.
        /// </summary>
        public ulong TransferData(byte[] Array,int arraySize)
        {
            ulong Value = 0;
            int shiftIndex = arraySize;
            for (int i=0;i<arraySize;i++)
            {
                shiftIndex--;
                Value = Value | (((ulong)Array[i])<<(shiftIndex*8));
            }

            return Value;

        }
    }
}
