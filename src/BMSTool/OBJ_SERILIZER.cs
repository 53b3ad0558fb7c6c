/*
 * Defines status enums for boot progress, connection, port, read mode and board readings. It also
 * gives the layout of a flash-readback record, reset-reason codes and a few UI settings types.
 * Each reading enum reserves its own not-received value, and these differ between enums (0xFF,
 * 0x03, 0x02, -40). So a raw value must be compared against the enum it belongs to.
 */
using System;

namespace BMSTool
{
    #region 系列化返回对象
    public enum BOOT_STATE : int
    {
        NOT_BOOT = 0x00,
        BOOTING = 0x01,
        END = 0x02,
        EXPORT_LOG = 0x03,
        LOG_ANALYZE = 0x04,
        TEST_FORM = 0x05,
        TEST_SUCCESS = 0x06,
        TEST_FAIL = 0x07,
        /// <summary>
        /// The two final results are negative, so they never collide with the progress states 0 to
        /// 7.
        /// </summary>
        BOOT_SUCCESS = -1,
        BOOT_FAULS = -2
    }

    public enum CONNECTION_STATUS
    {
        NO_CONNECTION,
        CAN_OPEN,
        CAN_CONNECTION,
        CAN_NORMAL
    }

    public enum COMM_PORT_TYPE : int
    {
        CAN_TYPE = 0x00,
        UART_TYPE = 0x01,
        OVER_CAN_PORT = CAN_TYPE,
        OVER_SERIAL_PORT = UART_TYPE,
    }

    // 10.0.17.C-12

    public enum READ_MODE : int
    {
        TIME_MODE = 0x00,
        INDEX_MODE = 0x01,
    }

    public enum BALANCE_STATUS : int        //10.0.17  C-6
	{
        NORMAL = 0x00,
        ERROR = 0x01,
        NO_RECV = 0xFF,
        
    }

    public enum BALANCE_WORK : int
    {
        /// <summary>
        /// Two value sets share this enum: INTRA_PERIOD and REST_STAGE are both 0, and INTER_PERIOD
        /// and WORK_STAGE are both 1. A value of 1 therefore cannot show which pair was meant, and
        /// 2 has no member.
        /// </summary>
        INTRA_PERIOD = 0x00,      //区间均衡
        INTER_PERIOD = 0x01,      //间均衡   
        REST_STAGE = 0x00,        //静置阶段
        WORK_STAGE = 0x01,        //工作阶段
        NO_RECV = 0x03,
    }

    public enum WARN_STATUS : int
    {
        NORMAL = 0x00,
        ERROR = 0x01,
        NO_RECV = 0x02,
    }

    public enum SWITCH_STATUS : int         //10.0.17
    {
        OFF = 0x00,
        ON = 0x01,
        NO_RECV = 0xFF,
    }

    public enum DISCONNECTION_STATUS : int  //10.0.17 C-6
    {
        NORMAL = 0x00,      //连线正常     
        DISCONNECTION = 0x01,   //连线断开
        NO_RECV = 0x02     //未检测
    }

    public enum TEMP_STATUS : int      //10.0.17  C-7
    {
        NO_RECV = -40,    //未检测
        HIGH = 85,        //过高
    }

    public enum UART_CONNECT_STATE : int
    {
        CLOSE = 0,
        CONNECT_BREAK = 1,      //串口打开，就连接状态断开          
        NORMAL = 2,            //串口就连接状态正常      
    }
    
    public enum READ_FLASH_DATA_STAGE: int
    {
        PROMPT_STAGE = 0x00,
        PREPARE_STAGE = 0x01,       //每页按键点击过后的状态
        INREAD_STAGE = 0x02,        //读取过程中
        SUCCEED_STAGE = 0x03,       //读取成功
        FAIL_STAGE = 0x04,          //读取失败
    }

    public enum FLASH_STATE : int
    {
        NOT_READ = 0x00,
        READ_BY_TIME = 0x01,
        READ_CUR_INDEX = 0x02,
        READ_BY_INDEX = 0x03,

    }

    /// <summary>
    /// No StructLayout is given, so marshaling uses sequential layout with natural alignment.
    /// dataLogo at offset 0 is followed by 3 padding bytes and currentIndex starts at offset 4.
    /// Marshal.SizeOf gives 36 bytes though the fields total 33.
    /// </summary>
    public struct RECEIVE_FLASH_COMMAND
    {
        public byte dataLogo;
        public UInt32 currentIndex;
        public UInt32 sysTime;              //当结构含有 非原子星变量时，占内存长度为最大占用长度
        public UInt32 swVersion;
        /// <summary>
        /// Raw value times 0.01, e.g. 3300 gives 33.00.
        /// </summary>
        public UInt16 maxSingleVol;         //0.01
        public UInt16 minSingleVol;         //0.01
        public byte maxSingleVolId;
        public byte minSingleVolId;
        public UInt16 maxBatTemp;           //-40偏移量
        public UInt16 minBatTemp;           //-40偏移量
        public byte maxBatTempId;
        public byte minBatTempId;
        public UInt16 environmentTemp;      //-40偏移量
        public UInt16 positiveTemp;         //-40偏移量
        public UInt16 negativeTemp;         //-40偏移量
        public UInt16 totalVol;             //0.1
    }

    public enum RESET_REASON : int            //大于等于0x08时使用LOCCEE寄存器判断具体原因
    {
        EXR = 0x00,
        FLASH = 0x01,
        LVD45 = 0x02,
        CMU_FHL = 0x03,
        CMU_OLR = 0x04,
        FMPLL = 0x05,
        CHKSTOP = 0x06,
        SOFT = 0x07,
        CORE = 0x08,
        JTAG = 0x09,
        POR = 0x0A,
        LVD27 = 0x0B,
        SWT = 0x0C,
        LVD12_PD1 = 0x0D,
        LVD12_PD0 = 0x0E,
    }
    #endregion

    namespace UI
    {
        public delegate void DelegateFunction(uint value);
        public struct LECU_STATE_SETTING
        {
            /// <summary>
            /// The attribute is only metadata for code that reads it; in memory each field is still
            /// a full 32-bit uint, while the four 2-bit widths total 8 bits.
            /// </summary>
            [BitfieldLength(2)]
            public uint Lecu1_State;//CF1故障安全
            [BitfieldLength(2)]
            public uint Lecu2_State;//CF2故障安全
            [BitfieldLength(2)]
            public uint Lecu3_State;//CF3故障安全
            [BitfieldLength(2)]
            public uint Lecu4_State;//CF4故障安全
        }

        public enum CURENT_WAY : int
        {
            /// <summary>
            /// Values start at 1, so default(CURENT_WAY), which is 0, matches no member.
            /// </summary>
            DIVERTER = 0x01,//分流
            HALL = 0x02,//霍尔
        }

        public enum UI_CANQUERY_NUMBER : int
        {
            NORMAL_REGISTER = 0,
            WARN_REGISTER = 1,
            WARN_RANK_REGISTER = 2,
            MOS_SWITCH_STATE = 3,
        }
    }
}
