using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace BMSTool
{
    /// <summary>Byte-order swaps; BIG_ENDIAN_TO_HOST_* is the same swap on a little-endian host.</summary>
    public class Reverse
    {
        public static UInt16 Reverse16(UInt16 v) { return (UInt16)((v >> 8) | (v << 8)); }
        public static UInt32 Reverse32(UInt32 v)
        {
            return (v >> 24) | ((v >> 8) & 0xFF00) | ((v << 8) & 0xFF0000) | (v << 24);
        }
        public static UInt64 Reverse64(UInt64 v)
        {
            return ((UInt64)Reverse32((UInt32)v) << 32) | Reverse32((UInt32)(v >> 32));
        }
        public static UInt16 BIG_ENDIAN_TO_HOST_16(UInt16 v) { return Reverse16(v); }
        public static UInt32 BIG_ENDIAN_TO_HOST_32(UInt32 v) { return Reverse32(v); }
    }

    /// <summary>Struct (or primitive) to native bytes and back, through Marshal.</summary>
    public class StructAndByteHandle
    {
        public static byte[] StructToBytes(object obj)
        {
            int size = Marshal.SizeOf(obj);
            byte[] bytes = new byte[size];
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(obj, p, false);
                Marshal.Copy(p, bytes, 0, size);
            }
            finally { Marshal.FreeHGlobal(p); }
            return bytes;
        }

        /// <summary>A short array is zero-padded, a long one cut to the struct size.</summary>
        public static object ByteToStruct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            byte[] buf = new byte[size];
            Array.Copy(bytes, buf, Math.Min(size, bytes.Length));
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(buf, 0, p, size);
                return Marshal.PtrToStructure(p, type);
            }
            finally { Marshal.FreeHGlobal(p); }
        }
    }

    public class CRC
    {
        /// <summary>Modbus CRC-16 (init 0xFFFF, poly 0xA001); the low byte goes first on the wire.</summary>
        public static UInt16 CRC_U16(byte[] buf, UInt32 len)
        {
            UInt16 crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (UInt16)((crc >> 1) ^ 0xA001) : (UInt16)(crc >> 1);
            }
            return crc;
        }

        /// <summary>XOR of the big-endian 16-bit words (an odd last byte is the high byte).</summary>
        public static UInt16 CRC_XOR_U16(byte[] buf, UInt32 len)
        {
            UInt16 crc = 0;
            for (int i = 0; i < len; i += 2)
                crc ^= (UInt16)((buf[i] << 8) | (i + 1 < len ? buf[i + 1] : 0));
            return crc;
        }

        /// <summary>XOR of the big-endian 32-bit words (a short tail is zero-padded).</summary>
        public static UInt32 CRC_XOR_U32(byte[] buf, UInt32 len)
        {
            UInt32 crc = 0;
            for (int i = 0; i < len; i++)
                crc ^= (UInt32)buf[i] << (8 * (3 - i % 4));
            return crc;
        }

        /// <summary>Puts the XOR of bytes 0..6 (big-endian order) into byte 7 of the 0x100/0x101 payload.</summary>
        public static UInt64 CanCheck(UInt64 data)
        {
            byte x = 0;
            for (int i = 0; i < 7; i++)
                x ^= (byte)(data >> (8 * (7 - i)));
            return (data & 0xFFFFFFFFFFFFFF00UL) | x;
        }

        private static UInt32[] crc32_table;
        public static void make_crc32_table()
        {
            crc32_table = new UInt32[256];
            for (UInt32 i = 0; i < 256; i++)
            {
                UInt32 c = i;
                for (int j = 0; j < 8; j++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                crc32_table[i] = c;
            }
        }

        /// <summary>Standard CRC-32 (IEEE, reflected, init and final XOR 0xFFFFFFFF).</summary>
        public static UInt32 GenerateCRCEx(byte[] buf, UInt32 len)
        {
            if (crc32_table == null) make_crc32_table();
            UInt32 crc = 0xFFFFFFFF;
            for (int i = 0; i < len; i++)
                crc = crc32_table[(crc ^ buf[i]) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFF;
        }

        /// <summary>CRC-32 of the whole array, big-endian.</summary>
        public static byte[] UDS_GetCRC32(byte[] buf)
        {
            UInt32 crc = GenerateCRCEx(buf, (UInt32)buf.Length);
            return new byte[] { (byte)(crc >> 24), (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc };
        }
    }

    public class CSharpArray
    {
        /// <summary>a with item appended; a null a counts as empty.</summary>
        public static T[] MergerArray<T>(T[] a, T item)
        {
            return MergerArray(a, new T[] { item });
        }

        public static T[] MergerArray<T>(T[] a, T[] b)
        {
            if (a == null) a = new T[0];
            if (b == null) b = new T[0];
            T[] r = new T[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }
    }

    public class LOCK_QUEUE
    {
        private static readonly object sync = new object();
        public static void ENQUEUE<T>(ref Queue<T> q, T item)
        {
            lock (sync) { q.Enqueue(item); }
        }
        public static T DEQUEUE<T>(ref Queue<T> q)
        {
            lock (sync) { return q.Dequeue(); }
        }
    }

    /// <summary>DATA_FUNC under its short name; ToByteArray writes big-endian.</summary>
    public class DT : DATA_FUNC
    {
        public static void ToByteArray(UInt64 value, ref byte[] buf, ref Int32 offset) { All_To_ByteArray(value, ref buf, ref offset); }
        public static void ToByteArray(UInt32 value, ref byte[] buf, ref Int32 offset) { All_To_ByteArray(value, ref buf, ref offset); }
        public static void ToByteArray(Int32 value, ref byte[] buf, ref Int32 offset) { All_To_ByteArray(value, ref buf, ref offset); }
        public static void ToByteArray(UInt16 value, ref byte[] buf, ref Int32 offset) { All_To_ByteArray(value, ref buf, ref offset); }
        public static void ToByteArray(Int16 value, ref byte[] buf, ref Int32 offset) { All_To_ByteArray(value, ref buf, ref offset); }
        public static void ToByteArray(Byte value, ref byte[] buf, ref Int32 offset) { All_To_ByteArray(value, ref buf, ref offset); }
    }

    public class DATE_TIME
    {
        /// <summary>1970-01-01 plus ms milliseconds (callers have already shifted the time zone).</summary>
        public static DateTime getDateTime(long ms)
        {
            return new DateTime(1970, 1, 1).AddMilliseconds(ms);
        }
    }

    /// <summary>A message box that worker threads may show: it runs on its own STA thread.</summary>
    public class MessageBoxMultiThread
    {
        public static void Show(string text, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Thread t = new Thread(() => MessageBox.Show(text, caption, button, image));
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }
    }

    public class App_UI
    {
        /// <summary>Lets the WPF dispatcher process pending work (WinForms DoEvents for WPF).</summary>
        public static void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                new DispatcherOperationCallback(f => { ((DispatcherFrame)f).Continue = false; return null; }), frame);
            Dispatcher.PushFrame(frame);
        }
    }
}
