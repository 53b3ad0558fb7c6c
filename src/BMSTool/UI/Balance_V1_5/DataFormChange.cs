/*
 * Turns values into raw bytes: StructToBytes copies an object's marshaled unmanaged layout into a
 * new array through a temporary unmanaged buffer, and EXCHANGE_BYTE_POSITION swaps the two bytes
 * of a 16-bit value.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using System.Windows.Forms;

namespace BMSTool.UI.Balance_V1_5
{
    public class DataFormChange
    {
        #region 结构体转数组函数
        public static byte[] StructToBytes(object obj)
        {
              // Marshal.SizeOf gives the unmanaged size, which can differ from the managed one, so
              // the array length follows the marshaled layout.
              int length = Marshal.SizeOf(obj);      // 得到结构体的大小

            IntPtr buffer = Marshal.AllocHGlobal(length);     // 分配结构体大小的内存空间
            Marshal.StructureToPtr(obj, buffer, false);     // 将结构体拷到分配好的内存空间
            byte[] buf = new byte[length];   // 创建byte数组
            Marshal.Copy(buffer, buf, 0, length);            // 内存数据拷贝到byte数组里
            Marshal.FreeHGlobal(buffer);            // 释放内存空间
            return buf;
        }
        #endregion
        #region 字节高低位数据交换
        public static ushort EXCHANGE_BYTE_POSITION(ushort num)
        {
              ushort mark0;
              ushort mark1;
              // Example: 0x1234 gives mark0 0x0012 and mark1 0x3400, so the result is 0x3412.
              mark0 = (ushort)((0xff00 & num) >> 8);
              mark1 = (ushort)((0x00ff & num) << 8);
              num = (ushort)(mark0 | mark1);
             return num;
        }
        #endregion
    }
}
