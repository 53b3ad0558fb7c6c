/*
 * Gathers the shared constants and wire layouts for device communication. It covers a test-file
 * type selector, the CAN protocol choice, and the DRS register map with its command codes. It also
 * holds Modbus function codes with packed request and reply frames, register-range descriptions,
 * and UDS service, sub-function and ISO-TP frame codes. None of these types has behaviour. Their
 * meaning lies only in the numbers other code compares or copies into frames.
 */
using System.Runtime.InteropServices;

namespace BMSTool
{
    /// <summary>
    /// 测试文件类型
    /// </summary>
    public enum XLS_CSV_FILE : int
    {
        XLS_FILE = 0x00,
        CSV_FILE = 0x01,
    }

    /// <summary>
    /// CAN协议类型
    /// </summary>
    public enum PROTOCAL_CAN : int
    {
        PROTOCAL_CAN_MELRERIA = 0x00,
    }

    /// <summary>
    /// DRS的寄存器内容
    /// </summary>
    public enum DRS_ADDR : int
    {
        SOFTWARE_VERSION = 0,
        HARDWARE_VERSION   =  1,
        SYSTEM_TIME     =  2,
        STORAGE_INTERVAL =  3,
        CLEAR_SD =  4,
        DEVICE_ID = 5,
        DEVICE_STATUS = 6,
        SD_CAPACITY = 7,
        IN_CAN_NUMBER = 10,
        /// <summary>
        /// Takes the value after IN_CAN_NUMBER, so it is 11; addresses 8 and 9 have no member.
        /// </summary>
        OUT_CAN_NUMBER,
    }

    public enum DRS_CMD : int
    {
        /// <summary>
        /// Each response code is its request code plus 2: READ 0x01 is answered with READ_RES 0x03,
        /// and WRITE 0x02 with WRITE_RES 0x04.
        /// </summary>
        READ = 0x01,
        WRITE = 0x02,
        READ_RES = 0x03,
        WRITE_RES = 0x04,
        ERROR_RES = 0x05,
    }

    /// <summary>
    /// 透传系统，从机MODBUS消息类型
    /// </summary>
    public enum MODBUS_CODE : int
    {
        /// <summary>
        /// These follow the Modbus function codes, where an error reply sets the top bit of the
        /// request code, e.g. 0x03 | 0x80 = 0x83 and 0x10 | 0x80 = 0x90.
        /// </summary>
        READ = 0x03,
        READ_RESP_ERR = 0x83,
        WRITE_ONE = 0x06,
        WRITE_ONE_RESP_ERR = 0x86,
        WRITE_ALL = 0x10,
        WRITE_ALL_RESP_ERR = 0x90,
    }

    /// <summary>
    /// Pack = 1 removes alignment padding, so this request marshals to exactly 6 bytes: address,
    /// function code, then two 16-bit fields, with no CRC field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MODBUS_MSG_READ_MSG_STRU
    {
        public byte addr;
        public byte cmdCode;
        public ushort startAddr;
        public ushort regNum;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MODBUS_MSG_READ_RESP_MSG_STRU
    {
        public byte addr;
        public byte cmdCode;
        public byte byteNum;
        public ushort regValue;
        public ushort crc;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MODBUS_MSG_SINGlE_WRITE_MSG_STRU
    {
        public byte addr;
        public byte cmdCode;
        public ushort regAddr;
        public ushort regValue;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MODBUS_MSG_SINGlE_WRITE_RESP_MSG_STRU
    {
        public byte addr;
        public byte cmdCode;
        public ushort regAddr;
        public ushort regValue;
        public ushort crc;
    }

    public struct UART_TX_MSG_INFO
    {
        public ushort startAddr;//主寄存器起始地址 
        public ushort endAddr;//主寄存器结束地址
        public ushort registerAmount;
    }

    /// <summary>
    /// 写多个主机寄存器的内容
    /// </summary>
    public struct WRITE_MULTI_REGISTER_MSG_INFO
    {
        public ushort startAddr;//主寄存器起始地址 
        public ushort registerAmount;//写寄存器的数量数
        /// <summary>
        /// Copying this struct copies only the array reference, so every copy shares the same
        /// register values; the array is null in a default instance.
        /// </summary>
        public ushort[] registerValue;
    }

    /// <summary>
    /// UDS服务码和NRC对应的ASCLL码能
    /// </summary>
    public enum UDS : int
    {
        NG_RESP_CODE = 0x7F,
		ONE_SESSION_CODE           = 0x10,
        /// <summary>
        /// A positive reply code is the request code plus 0x40, e.g. 0x10 gives 0x50, 0x31 gives
        /// 0x71 and 0x85 gives 0xC5.
        /// </summary>
        ONE_SESSION_RESP_CODE      = 0x50,
		/// <summary>
		/// Sub-function members reuse small values, so several names equal 0x01, 0x02 or 0x03, and
		/// converting such a number back to a name cannot say which one was meant.
		/// </summary>
		TWO_DEFAULT_SESSION_CODE   =  0x01,
        TWO_PROGRAM_SESSION_CODE   =  0x02,
        TWO_EXT_SESSION_CODE       =  0x03,
        ONE_RESET_CODE             = 0x11,
        ONE_RESET_RESP_CODE        = 0x51,
        TWO_HARD_RESET_CODE        =  0x01,
        TWO_KEY_RESET_CODE         =  0x02,
        TWO_SOFT_RESET_CODE        =  0x03,
        ONE_DELETE_DTC_CODE        = 0x14,
        ONE_REQUEST_CODE           = 0x19,
        TWO_REQUEST_ALL_DTC_CODE        = 0x0A,
        TWO_REQUEST_SINGLE_DTC_CODE     = 0x02,
        TWO_REQUEST_SNAPSHOT_CODE       = 0x04,
        TWO_REQUEST_EXTDATA_CODE        = 0x06,
        ONE_DID_CODE               = 0x22,
        ONE_COMMCTRL_CODE          = 0x28,
        ONE_COMMCTRL_RESP_CODE     = 0x68,
        TWO_DISABLE_SEND_COMMCTRL_CODE = 0x03,                //发送关闭
        THREE_DISABLE_RECV_COMMCTRL_CODE =  0x03,             //接收关闭
        DFT_VALUE                  = 0x55,
        ONE_ROUTINE_CTRL_CODE      = 0x31,
        ONE_ROUTINE_CTRL_RESP_CODE =  0x71,
        TWO_ROUTINE_CTRL_START_CODE =  0x01,

        ONE_DTC_CODE               = 0x85,
        ONE_DTC_RESP_CODE          = 0xC5,
        TWO_STOP_DTC_CODE          = 0x02,

        ONE_SEED_CODE              = 0x27,                       //申请种子码
        ONE_SEED_RECV_CODE         = 0x67,
        /// <summary>
        /// Seed requests use odd sub-functions and the matching key sends are one higher:
        /// 0x01/0x02, 0x07/0x08, 0x09/0x0A.
        /// </summary>
        TWO_REQUEST_SEED_L1_CODE   = 0x01,
        TWO_SEND_SEED_L1_CODE      = 0x02,
        TWO_REQUEST_SEED_CODE_SOLRALIN = 0x09,
        TWO_SEND_SEED_CODE_SOLRALIN    = 0x0A,
        TWO_REQUEST_SEED_CODE_ZD   = 0x07,
        TWO_SEND_SEED_CODE_ZD      = 0x08,

        ONE_WRITE_DATA_CODE        = 0x2E,
        ONE_WRITE_DATA_RESP_CODE   = 0x6E,
        ONE_INPUT_OUTPUT_CONTROL   = 0x2F,

        ONE_DOWNLOAD_CODE         = 0x34,
        ONE_DOWNLOAD_RESP_CODE    = 0x74,
        TWO_DADA_FORMAT_DOWNLOAD_CODE = 0x00,
        THREE_ADDR_SIZE_DOWNLOAD_CODE = 0x44,

        ONE_MULTI_FRAME_CODE      = 0x36,
        ONE_MULTI_FRAME_RESP_CODE = 0x76,

        ONE_END_DOWNLOAD_CODE     = 0x37,
        ONE_END_DOWNLOAD_RESP_CODE = 0x77,

        /// <summary>
        /// These are the frame types in the high nibble of the ISO-TP protocol byte; the low nibble
        /// carries the length or sequence number, so the first consecutive frame byte is 0x21.
        /// </summary>
        SINGLE_FRAME = 0x00,//单帧报文
        FIRST_FRAME  = 0x10,//多帧报文第一帧
        CONSECUTIVE_FRAME = 0x20,//多帧报文连续帧
        FLOW_CONTROL = 0x30,//多帧报文流控帧

        /// <summary>
        /// Appears after 0x7F in a negative reply and means the server has accepted the request and
        /// will send the final answer later.
        /// </summary>
        RESP_PENDING                 = 0x78,
    }
}
