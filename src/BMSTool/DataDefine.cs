/*
 * Declares the export-log state and three message layouts for log export and flash readback; two
 * of the layouts are packed so they marshal to exactly their fields' size.
 */
using System.Runtime.InteropServices;
using System.Windows;

namespace BMSTool
{
    /// <summary>
    /// 输出文件状态
    /// </summary>
    public enum EXPROT_LOG_STATE : int
    {
        NOT_EXPORT = 0x00,
        EXPOTRING = 0x01,
        /// <summary>
        /// STOP is an alias of NOT_EXPORT; both are 0 and compare equal.
        /// </summary>
        STOP = NOT_EXPORT,
    }       

    /// <summary>
    /// 导出日志报文
    /// </summary>
    public struct EXPORT_LOG_MSG
    {
        public byte boardId;
        public byte msgType;
        public ushort logType;
        public ushort msgCrc;
        public ushort msgLen;
        public ushort logIndex;
        public ushort CRC;
    }

    /// <summary>
    /// With Pack = 1 this marshals to 7 bytes; default alignment would pad after dataLogo and give
    /// 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RECEIVE_FLASH_MAIN_COMMAND
    {
        public byte dataLogo;
        public ushort canReadAmount;
        public ushort canReadBeginIndex;
        public ushort CRC;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RECEIVE_LAST_SAVE_INDEX_COMMAND
    {
        public byte dataLogo;
        public byte reserve;
        public ushort lastSaveIndex;
        public ushort CRC;
    }
}
